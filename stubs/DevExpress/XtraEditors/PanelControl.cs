// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A panel with a one-pixel border in Appearance.BorderColor; children sit 2 px inside a border.
    /// </summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;

        /// <summary>Creates the panel.</summary>
        public PanelControl()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            this.LookAndFeel = new LookAndFeelSettings();
            this.Appearance = new AppearanceObject();
            AppearanceBinding.Bind(this, this.Appearance);
        }

        /// <summary>Appearance: BackColor and BorderColor.</summary>
        public AppearanceObject Appearance { get; private set; }

        /// <summary>Look-and-feel settings (only stored).</summary>
        public LookAndFeelSettings LookAndFeel { get; private set; }

        /// <summary>The border; NoBorder removes it and its 2-px inset.</summary>
        public new BorderStyles BorderStyle
        {
            get { return this.borderStyle; }
            set { this.borderStyle = value; this.PerformLayout(); this.Invalidate(); }
        }

        /// <summary>The client area minus padding and the border inset.</summary>
        public override Rectangle DisplayRectangle
        {
            get { return Deflate(base.DisplayRectangle, this.Insets); }
        }

        internal virtual Padding Insets
        {
            get { return this.borderStyle == BorderStyles.NoBorder ? Padding.Empty : new Padding(2); }
        }

        /// <summary>The size that holds the children.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return AppearanceBinding.PreferredSize(this, this.Padding + this.Insets);
        }

        /// <summary>Does nothing; present for the designer.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Does nothing; present for the designer.</summary>
        public void EndInit()
        {
        }

        private static Rectangle Deflate(Rectangle r, Padding p)
        {
            return new Rectangle(r.X + p.Left, r.Y + p.Top, System.Math.Max(0, r.Width - p.Horizontal), System.Math.Max(0, r.Height - p.Vertical));
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            AppearanceBinding.AutoFit(this, this.Padding + this.Insets);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.borderStyle != BorderStyles.NoBorder)
            {
                Color color = this.Appearance.BorderColor.IsEmpty ? SystemColors.ControlDark : this.Appearance.BorderColor;
                using (Pen pen = new Pen(color))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, this.Width - 1, this.Height - 1);
                }
            }
        }
    }

    /// <summary>
    /// A framed panel with a caption band (unless ShowCaption is false); with AutoSize its height follows its children.
    /// </summary>
    public class GroupControl : PanelControl
    {
        private bool showCaption = true;

        /// <summary>Creates the group.</summary>
        public GroupControl()
        {
        }

        /// <summary>Shows the Text in a band along the top.</summary>
        public bool ShowCaption
        {
            get { return this.showCaption; }
            set { this.showCaption = value; this.PerformLayout(); this.Invalidate(); }
        }

        internal override Padding Insets
        {
            get { return new Padding(2, this.showCaption ? this.CaptionHeight + 2 : 2, 2, 2); }
        }

        private int CaptionHeight
        {
            get { return this.Font.Height + 6; }
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (this.showCaption)
            {
                Rectangle band = new Rectangle(1, 1, this.Width - 2, this.CaptionHeight);
                e.Graphics.FillRectangle(SystemBrushes.Control, band);
                Rectangle text = new Rectangle(band.X + 4, band.Y, band.Width - 8, band.Height);
                TextRenderer.DrawText(e.Graphics, this.Text, this.Font, text, SystemColors.ControlText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
