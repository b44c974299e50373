// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// Settings of an in-grid editor; the grid draws each cell through the item chosen for it.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        /// <summary>The item's name.</summary>
        public string Name { get; set; }

        /// <summary>Begins initialization (nothing to defer).</summary>
        public void BeginInit()
        {
        }

        /// <summary>Ends initialization.</summary>
        public void EndInit()
        {
        }

        /// <summary>Creates the view info the grid fills for one cell.</summary>
        internal virtual BaseEditViewInfo CreateViewInfo()
        {
            return new BaseEditViewInfo(this);
        }

        /// <summary>Draws the cell: background, then the content.</summary>
        internal void Draw(Graphics g, BaseEditViewInfo info, AppearanceObject appearance)
        {
            if (!appearance.BackColor.IsEmpty)
            {
                using (SolidBrush back = new SolidBrush(appearance.BackColor))
                {
                    g.FillRectangle(back, info.Bounds);
                }
            }
            if (info.ContentBounds.Width > 0 && info.ContentBounds.Height > 0)
            {
                this.DrawContent(g, info, appearance);
            }
        }

        /// <summary>Draws the value as one line of text.</summary>
        internal virtual void DrawContent(Graphics g, BaseEditViewInfo info, AppearanceObject appearance)
        {
            DrawText(g, this.GetDisplayText(info.EditValue), info.ContentBounds, appearance, false);
        }

        /// <summary>The text shown for a value.</summary>
        internal virtual string GetDisplayText(object value)
        {
            return value == null ? string.Empty : value.ToString();
        }

        /// <summary>Width the value needs, for BestFitColumns.</summary>
        internal virtual int GetBestWidth(Graphics g, object value, Font font)
        {
            string text = this.GetDisplayText(value);
            return text.Length == 0 ? 0 : (int)Math.Ceiling(g.MeasureString(text, font).Width) + 8;
        }

        /// <summary>Height the value needs at the given width when rows grow to fit (0: no need).</summary>
        internal virtual int GetBestHeight(Graphics g, object value, Font font, int width)
        {
            return 0;
        }

        /// <summary>Draws text with the appearance's font, colour and alignment.</summary>
        internal static void DrawText(Graphics g, string text, Rectangle r, AppearanceObject appearance, bool wrap)
        {
            if (string.IsNullOrEmpty(text))
            {
                return;
            }
            Color fore = appearance.ForeColor.IsEmpty ? SystemColors.WindowText : appearance.ForeColor;
            using (StringFormat format = CreateFormat(appearance, wrap))
            using (SolidBrush brush = new SolidBrush(fore))
            {
                g.DrawString(text, appearance.Font, brush, r, format);
            }
        }

        /// <summary>The string format for an appearance: wrapped text defaults to the top, one line to the middle.</summary>
        internal static StringFormat CreateFormat(AppearanceObject appearance, bool wrap)
        {
            StringFormat format = new StringFormat();
            HorzAlignment h = appearance.Options.UseTextOptions ? appearance.TextOptions.HAlignment : HorzAlignment.Default;
            VertAlignment v = appearance.Options.UseTextOptions ? appearance.TextOptions.VAlignment : VertAlignment.Default;
            format.Alignment = h == HorzAlignment.Center ? StringAlignment.Center : h == HorzAlignment.Far ? StringAlignment.Far : StringAlignment.Near;
            format.LineAlignment = v == VertAlignment.Center || !wrap ? StringAlignment.Center : StringAlignment.Near;
            format.Trimming = StringTrimming.EllipsisCharacter;
            if (!wrap)
            {
                format.FormatFlags |= StringFormatFlags.NoWrap;
            }
            return format;
        }

        /// <summary>Draws an image centred in r, shrunk (keeping its shape) when larger.</summary>
        internal static void DrawImage(Graphics g, Image image, Rectangle r, bool squeeze)
        {
            Size size = image.Size;
            if (squeeze && (size.Width > r.Width || size.Height > r.Height))
            {
                float scale = Math.Min((float)r.Width / size.Width, (float)r.Height / size.Height);
                size = new Size(Math.Max(1, (int)(size.Width * scale)), Math.Max(1, (int)(size.Height * scale)));
            }
            g.DrawImage(image, r.X + (r.Width - size.Width) / 2, r.Y + (r.Height - size.Height) / 2, size.Width, size.Height);
        }
    }

    /// <summary>
    /// A check box bound to a bool value.
    /// </summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        /// <summary>Whether the editor sizes itself to its content (not used by the grid).</summary>
        public bool AutoHeight { get; set; }

        /// <summary>Standard box, or the three pictures (nothing where none is set).</summary>
        public CheckStyles CheckStyle { get; set; }

        /// <summary>Picture for a true value with the UserDefined style (drawn as is, also when disabled).</summary>
        public Image PictureChecked { get; set; }

        /// <summary>Picture for a null value with the UserDefined style.</summary>
        public Image PictureGrayed { get; set; }

        /// <summary>Picture for a false value with the UserDefined style.</summary>
        public Image PictureUnchecked { get; set; }

        /// <summary>Whether the value can be edited (the grid never edits in place).</summary>
        public bool ReadOnly { get; set; }

        internal override BaseEditViewInfo CreateViewInfo()
        {
            return new CheckEditViewInfo(this);
        }

        internal override void DrawContent(Graphics g, BaseEditViewInfo info, AppearanceObject appearance)
        {
            CheckEditViewInfo check = info as CheckEditViewInfo;
            bool disabled = check != null && check.CheckInfo.State == ObjectState.Disabled;
            Rectangle r = info.ContentBounds;
            if (this.CheckStyle == CheckStyles.UserDefined)
            {
                Image picture = info.EditValue is bool ? ((bool)info.EditValue ? this.PictureChecked : this.PictureUnchecked) : this.PictureGrayed;
                if (picture != null)
                {
                    DrawImage(g, picture, r, true);
                }
                return;
            }
            int size = Math.Min(14, Math.Min(r.Width, r.Height));
            Rectangle box = new Rectangle(r.X + (r.Width - size) / 2, r.Y + (r.Height - size) / 2, size - 1, size - 1);
            using (SolidBrush fill = new SolidBrush(disabled ? SystemColors.Control : SystemColors.Window))
            using (Pen border = new Pen(disabled ? SystemColors.ControlDark : Color.FromArgb(64, 64, 64)))
            {
                g.FillRectangle(fill, box);
                g.DrawRectangle(border, box);
            }
            if (info.EditValue is bool && (bool)info.EditValue)
            {
                using (Pen mark = new Pen(disabled ? SystemColors.GrayText : Color.Black, 2f))
                {
                    g.DrawLines(mark, new[]
                    {
                        new PointF(box.X + box.Width * 0.22f, box.Y + box.Height * 0.5f),
                        new PointF(box.X + box.Width * 0.42f, box.Y + box.Height * 0.72f),
                        new PointF(box.X + box.Width * 0.8f, box.Y + box.Height * 0.25f)
                    });
                }
            }
        }
    }

    /// <summary>
    /// Multi-line text; with RowAutoHeight the grid grows rows to the wrapped text.
    /// </summary>
    public class RepositoryItemMemoEdit : RepositoryItem
    {
        internal override void DrawContent(Graphics g, BaseEditViewInfo info, AppearanceObject appearance)
        {
            DrawText(g, this.GetDisplayText(info.EditValue), info.ContentBounds, appearance, true);
        }

        internal override int GetBestHeight(Graphics g, object value, Font font, int width)
        {
            string text = this.GetDisplayText(value);
            if (text.Length == 0 || width <= 4)
            {
                return 0;
            }
            return (int)Math.Ceiling(g.MeasureString(text, font, width - 4).Height) + 4;
        }
    }

    /// <summary>
    /// Shows an Image value.
    /// </summary>
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        /// <summary>Image shown while loading (unused by the grid).</summary>
        public Image InitialImage { get; set; }

        /// <summary>Text shown for a null value.</summary>
        public string NullText { get; set; }

        /// <summary>How the image fits the cell.</summary>
        public PictureSizeMode SizeMode { get; set; }

        internal override int GetBestWidth(Graphics g, object value, Font font)
        {
            Image image = value as Image;
            return image == null ? 0 : image.Width + 4;
        }

        internal override void DrawContent(Graphics g, BaseEditViewInfo info, AppearanceObject appearance)
        {
            Image image = info.EditValue as Image;
            if (image != null)
            {
                DrawImage(g, image, info.ContentBounds, this.SizeMode == PictureSizeMode.Squeeze);
            }
            else
            {
                DrawText(g, this.NullText, info.ContentBounds, appearance, false);
            }
        }
    }

    /// <summary>
    /// A progress bar for an int value between 0 and 100.
    /// </summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
        private const int Minimum = 0;
        private const int Maximum = 100;

        /// <summary>Border of the bar.</summary>
        public BorderStyles BorderStyle { get; set; }

        /// <summary>Solid fill or separate blocks.</summary>
        public ProgressViewStyle ProgressViewStyle { get; set; }

        /// <summary>Whether the value can be edited (the grid never edits in place).</summary>
        public bool ReadOnly { get; set; }

        /// <summary>Whether the percentage is written on the bar.</summary>
        public bool ShowTitle { get; set; }

        internal override void DrawContent(Graphics g, BaseEditViewInfo info, AppearanceObject appearance)
        {
            Rectangle r = info.ContentBounds;
            int value = info.EditValue is int ? Math.Max(Minimum, Math.Min(Maximum, (int)info.EditValue)) : Minimum;
            Rectangle inner = DrawTrack(g, r, this.BorderStyle);
            int filled = inner.Width * (value - Minimum) / (Maximum - Minimum);
            DrawBlocks(g, new Rectangle(inner.X, inner.Y, filled, inner.Height), inner, this.ProgressViewStyle == ProgressViewStyle.Broken);
            if (this.ShowTitle)
            {
                DrawText(g, value + "%", r, CenteredAppearance(appearance), false);
            }
        }

        /// <summary>Draws the empty track and returns the area inside it.</summary>
        internal static Rectangle DrawTrack(Graphics g, Rectangle r, BorderStyles border)
        {
            g.FillRectangle(SystemBrushes.Window, r);
            if (border != BorderStyles.NoBorder)
            {
                g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
            }
            return Rectangle.Inflate(r, -2, -2);
        }

        /// <summary>Fills part (clipped to the track) as blocks or one bar.</summary>
        internal static void DrawBlocks(Graphics g, Rectangle part, Rectangle track, bool broken)
        {
            part.Intersect(track);
            if (part.Width <= 0 || part.Height <= 0)
            {
                return;
            }
            using (SolidBrush brush = new SolidBrush(Color.FromArgb(86, 170, 86)))
            {
                if (!broken)
                {
                    g.FillRectangle(brush, part);
                    return;
                }
                for (int x = part.X; x < part.Right; x += 9)
                {
                    Rectangle block = new Rectangle(x, part.Y, Math.Min(7, part.Right - x), part.Height);
                    g.FillRectangle(brush, block);
                }
            }
        }

        /// <summary>A copy of the appearance with centred text.</summary>
        internal static AppearanceObject CenteredAppearance(AppearanceObject appearance)
        {
            AppearanceObject copy = appearance.Clone();
            copy.Options.UseTextOptions = true;
            copy.TextOptions.HAlignment = HorzAlignment.Center;
            copy.TextOptions.VAlignment = VertAlignment.Center;
            return copy;
        }
    }

    /// <summary>
    /// A progress bar of unknown extent: a run of blocks moving along the track.
    /// </summary>
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        /// <summary>Border of the bar.</summary>
        public BorderStyles BorderStyle { get; set; }

        /// <summary>Solid run or separate blocks.</summary>
        public ProgressViewStyle ProgressViewStyle { get; set; }

        /// <summary>Whether the value can be edited (the grid never edits in place).</summary>
        public bool ReadOnly { get; set; }

        internal override void DrawContent(Graphics g, BaseEditViewInfo info, AppearanceObject appearance)
        {
            Rectangle inner = RepositoryItemProgressBar.DrawTrack(g, info.ContentBounds, this.BorderStyle);
            if (inner.Width <= 0)
            {
                return;
            }
            int run = Math.Max(10, inner.Width / 3);
            int x = inner.X - run + (int)((Environment.TickCount & int.MaxValue) / 15 % (inner.Width + run));
            RepositoryItemProgressBar.DrawBlocks(g, new Rectangle(x, inner.Y, run, inner.Height), inner, this.ProgressViewStyle == ProgressViewStyle.Broken);
        }
    }

    /// <summary>
    /// One line of text; a PasswordChar replaces every character (a space leaves the cell blank).
    /// </summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        /// <summary>Whether the editor sizes itself to its content (not used by the grid).</summary>
        public bool AutoHeight { get; set; }

        /// <summary>Character shown instead of each character of the text; '\0' shows the text.</summary>
        public char PasswordChar { get; set; }

        /// <summary>Whether the value can be edited (the grid never edits in place).</summary>
        public bool ReadOnly { get; set; }

        internal override string GetDisplayText(object value)
        {
            string text = base.GetDisplayText(value);
            return this.PasswordChar == '\0' ? text : new string(this.PasswordChar, text.Length);
        }
    }
}
