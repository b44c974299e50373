// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// An owner-drawn label: optional &lt;b&gt; markup, word wrapping, an image left of the text and self-sizing.
    /// </summary>
    public class LabelControl : Control
    {
        private const int ImageIndent = 4;
        private readonly AppearanceObject appearance = new AppearanceObject();
        private bool allowHtmlString;
        private LabelAutoSizeMode autoSizeMode;
        private ImageAlignToText imageAlignToText;
        private bool useMnemonic = true;
        private bool adjusting;
        private Font boldBase;
        private Font boldFont;

        /// <summary>Creates an empty label.</summary>
        public LabelControl()
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            this.TabStop = false;
            this.ViewInfo = new LabelControlViewInfo(this);
            this.appearance.Changed += delegate { this.AdjustSize(); this.Invalidate(); };
        }

        /// <summary>Font, colour, image and alignment of the text.</summary>
        public AppearanceObject Appearance
        {
            get { return this.appearance; }
        }

        /// <summary>Shows &lt;b&gt;...&lt;/b&gt; in the text as bold instead of literally.</summary>
        public bool AllowHtmlString
        {
            get { return this.allowHtmlString; }
            set { this.allowHtmlString = value; this.AdjustSize(); this.Invalidate(); }
        }

        /// <summary>How the label sizes itself to its text.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return this.autoSizeMode; }
            set { this.autoSizeMode = value; this.AdjustSize(); this.Invalidate(); }
        }

        /// <summary>Where Appearance.Image sits relative to the text.</summary>
        public ImageAlignToText ImageAlignToText
        {
            get { return this.imageAlignToText; }
            set { this.imageAlignToText = value; this.AdjustSize(); this.Invalidate(); }
        }

        /// <summary>When true, a single '&amp;' is hidden and "&amp;&amp;" shows one ampersand.</summary>
        public bool UseMnemonic
        {
            get { return this.useMnemonic; }
            set { this.useMnemonic = value; this.AdjustSize(); this.Invalidate(); }
        }

        /// <summary>The control that supplies the style; only stored.</summary>
        public IComponent StyleController { get; set; }

        /// <summary>Geometry of the drawn text, for derived controls.</summary>
        protected LabelControlViewInfo ViewInfo { get; private set; }

        /// <summary>The size that fits the text on unwrapped lines, plus padding and image.</summary>
        public Size CalcBestSize()
        {
            return this.Measure(0);
        }

        /// <summary>
        /// With AutoSizeMode Vertical or None and a width asked, the text wrapped at that width; otherwise the best size.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (this.autoSizeMode != LabelAutoSizeMode.Default && proposedSize.Width > 0 && proposedSize.Width < int.MaxValue / 2)
            {
                return new Size(proposedSize.Width, this.Measure(proposedSize.Width).Height);
            }
            return this.CalcBestSize();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            TextLayout layout = this.Arrange(this.ClientSize);
            Image image = this.ShownImage;
            if (image != null)
            {
                e.Graphics.DrawImage(image, layout.ImageRect);
            }
            Color color = this.Enabled ? (this.appearance.ForeColor.IsEmpty ? this.ForeColor : this.appearance.ForeColor) : SystemColors.GrayText;
            foreach (Piece piece in layout.Pieces)
            {
                TextRenderer.DrawText(e.Graphics, piece.Text, piece.Font, piece.Bounds.Location, color, TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.NoClipping);
                if (piece.Font.Underline)
                {
                    // Drawn by hand: Mono's TextRenderer leaves the underline out.
                    FontFamily family = piece.Font.FontFamily;
                    float ascent = piece.Font.GetHeight(e.Graphics) * family.GetCellAscent(piece.Font.Style) / family.GetLineSpacing(piece.Font.Style);
                    int y = piece.Bounds.Top + (int)Math.Ceiling(ascent) + 1;
                    using (Pen pen = new Pen(color))
                    {
                        e.Graphics.DrawLine(pen, piece.Bounds.Left, y, piece.Bounds.Right - 1, y);
                    }
                }
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            this.AdjustSize();
            this.Invalidate();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            this.AdjustSize();
        }

        protected override void OnPaddingChanged(EventArgs e)
        {
            base.OnPaddingChanged(e);
            this.AdjustSize();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (this.autoSizeMode == LabelAutoSizeMode.Vertical)
            {
                this.AdjustSize();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.boldFont != null)
            {
                this.boldFont.Dispose();
                this.boldFont = null;
            }
            base.Dispose(disposing);
        }

        internal Rectangle CalcTextRect()
        {
            return this.Arrange(this.ClientSize).TextRect;
        }

        private Font TextFont
        {
            get { return this.appearance.FontOrNull ?? this.Font; }
        }

        private Image ShownImage
        {
            get { return this.imageAlignToText == ImageAlignToText.None ? null : this.appearance.Image; }
        }

        private void AdjustSize()
        {
            if (!this.adjusting && this.autoSizeMode != LabelAutoSizeMode.None)
            {
                this.adjusting = true;
                this.Size = this.autoSizeMode == LabelAutoSizeMode.Default ? this.CalcBestSize() : new Size(this.Width, this.Measure(this.Width).Height);
                this.adjusting = false;
            }
        }

        private Size Measure(int width)
        {
            Image image = this.ShownImage;
            int imageWidth = image != null ? image.Width + ImageIndent : 0;
            int wrap = width > 0 ? Math.Max(1, width - this.Padding.Horizontal - imageWidth) : 0;
            Size text = this.LayoutText(wrap, null, new List<int>());
            int height = Math.Max(text.Height, image != null ? image.Height : 0);
            return new Size(text.Width + imageWidth + this.Padding.Horizontal, height + this.Padding.Vertical);
        }

        private TextLayout Arrange(Size client)
        {
            TextLayout layout = new TextLayout();
            Rectangle area = new Rectangle(this.Padding.Left, this.Padding.Top,
                Math.Max(0, client.Width - this.Padding.Horizontal), Math.Max(0, client.Height - this.Padding.Vertical));
            Image image = this.ShownImage;
            if (image != null)
            {
                layout.ImageRect = new Rectangle(area.Left, area.Top + (area.Height - image.Height) / 2, image.Width, image.Height);
                area.X += image.Width + ImageIndent;
                area.Width = Math.Max(0, area.Width - image.Width - ImageIndent);
            }
            List<int> lineWidths = new List<int>();
            int wrap = this.autoSizeMode == LabelAutoSizeMode.Default ? 0 : Math.Max(1, area.Width);
            Size block = this.LayoutText(wrap, layout.Pieces, lineWidths);
            HorzAlignment h = this.appearance.TextOptions.HAlignment;
            bool middle = this.appearance.TextOptions.VAlignment == VertAlignment.Center || image != null;
            int top = area.Top + (middle ? (area.Height - block.Height) / 2 : 0);
            layout.TextRect = new Rectangle(area.Left, top, 0, block.Height);
            for (int i = 0; i < layout.Pieces.Count; i++)
            {
                Piece piece = layout.Pieces[i];
                int free = area.Width - lineWidths[piece.Line];
                piece.Bounds.Offset(area.Left + (h == HorzAlignment.Center ? free / 2 : h == HorzAlignment.Far ? free : 0), top);
                layout.Pieces[i] = piece;
                layout.TextRect = i == 0 ? piece.Bounds : Rectangle.Union(layout.TextRect, piece.Bounds);
            }
            return layout;
        }

        /// <summary>Places the words on lines (wrap 0 = only at line breaks); returns the block size.</summary>
        private Size LayoutText(int wrap, List<Piece> pieces, List<int> lineWidths)
        {
            const TextFormatFlags Flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix;
            Font regular = this.TextFont, font = regular;
            string text = (this.Text ?? string.Empty).Replace("\r\n", "\n");
            if (this.useMnemonic)
            {
                text = text.Replace("&&", "\u0001").Replace("&", string.Empty).Replace('\u0001', '&');
            }
            int x = 0, y = 0, width = 0, lineHeight = regular.Height, space = 0;
            Action newLine = delegate
            {
                lineWidths.Add(x);
                width = Math.Max(width, x);
                y += lineHeight;
                x = space = 0;
                lineHeight = regular.Height;
            };
            // Only <b> and </b> switch the font in this stub; any other tag, such as <i>, <u> or
            // <color=...>, splits at '<' into plain words and is drawn literally, whereas
            // DevExpress formats those tags when AllowHtmlString is on.
            string pattern = this.allowHtmlString ? @"<b>|</b>|\n|[ \t]+|[^ \t\n<]+|<" : @"\n|[ \t]+|[^ \t\n]+";
            foreach (Match match in Regex.Matches(text, pattern, RegexOptions.IgnoreCase))
            {
                string token = match.Value;
                if (token == "\n")
                {
                    newLine();
                }
                else if (this.allowHtmlString && (token.Equals("<b>", StringComparison.OrdinalIgnoreCase) || token.Equals("</b>", StringComparison.OrdinalIgnoreCase)))
                {
                    font = token.Length == 3 ? this.GetBold(regular) : regular;
                }
                else if (token[0] == ' ' || token[0] == '\t')
                {
                    space += token.Length * (TextRenderer.MeasureText("x x", font, Size.Empty, Flags).Width - TextRenderer.MeasureText("xx", font, Size.Empty, Flags).Width);
                }
                else
                {
                    Size size = TextRenderer.MeasureText(token, font, Size.Empty, Flags);
                    if (wrap > 0 && x > 0 && x + space + size.Width > wrap)
                    {
                        newLine();
                    }
                    x += x > 0 ? space : 0;
                    space = 0;
                    int height = Math.Max(size.Height, font.Height);
                    if (pieces != null)
                    {
                        pieces.Add(new Piece { Text = token, Font = font, Line = lineWidths.Count, Bounds = new Rectangle(x, y, size.Width, height) });
                    }
                    lineHeight = Math.Max(lineHeight, height);
                    x += size.Width;
                }
            }
            newLine();
            return new Size(width, y);
        }

        private Font GetBold(Font regular)
        {
            if (this.boldBase != regular || this.boldFont == null)
            {
                if (this.boldFont != null)
                {
                    this.boldFont.Dispose();
                }
                this.boldBase = regular;
                this.boldFont = new Font(regular, regular.Style | FontStyle.Bold);
            }
            return this.boldFont;
        }

        private struct Piece
        {
            public string Text;
            public Font Font;
            public int Line;
            public Rectangle Bounds;
        }

        private sealed class TextLayout
        {
            public readonly List<Piece> Pieces = new List<Piece>();
            public Rectangle ImageRect;
            public Rectangle TextRect;
        }
    }

    /// <summary>
    /// Geometry of a LabelControl as it is currently drawn.
    /// </summary>
    public class LabelControlViewInfo
    {
        private readonly LabelControl owner;

        internal LabelControlViewInfo(LabelControl owner)
        {
            this.owner = owner;
        }

        /// <summary>The rectangle, in client coordinates, covered by the drawn text.</summary>
        public Rectangle TextRect
        {
            get { return this.owner.CalcTextRect(); }
        }
    }
}
