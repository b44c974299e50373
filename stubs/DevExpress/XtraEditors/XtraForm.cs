// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A Form with look-and-feel settings and an appearance.
    /// </summary>
    public class XtraForm : Form
    {
        /// <summary>Creates the form.</summary>
        public XtraForm()
        {
            this.LookAndFeel = new LookAndFeelSettings();
            this.Appearance = new AppearanceObject();
            AppearanceBinding.Bind(this, this.Appearance);
        }

        /// <summary>Look-and-feel settings (only stored).</summary>
        public LookAndFeelSettings LookAndFeel { get; private set; }

        /// <summary>Appearance; a BackColor set here is copied to the form.</summary>
        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>
    /// A UserControl with look-and-feel settings and an appearance.
    /// </summary>
    public class XtraUserControl : UserControl
    {
        /// <summary>Creates the control.</summary>
        public XtraUserControl()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.LookAndFeel = new LookAndFeelSettings();
            this.Appearance = new AppearanceObject();
            AppearanceBinding.Bind(this, this.Appearance);
        }

        /// <summary>Look-and-feel settings (only stored).</summary>
        public LookAndFeelSettings LookAndFeel { get; private set; }

        /// <summary>Appearance; colours set here are copied to the control.</summary>
        public AppearanceObject Appearance { get; private set; }

        /// <summary>With AutoSize, the size that holds the docked children.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return AppearanceBinding.PreferredSize(this, this.Padding);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            AppearanceBinding.AutoFit(this, this.Padding);
        }
    }

    /// <summary>
    /// A container that scrolls when its children do not fit.
    /// </summary>
    public class XtraScrollableControl : Panel
    {
        /// <summary>Creates the container with automatic scrolling.</summary>
        public XtraScrollableControl()
        {
            this.AutoScroll = true;
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            int height = AppearanceBinding.PreferredSize(this, this.Padding).Height;
            if (this.AutoScrollMinSize.Height != height)
            {
                this.AutoScrollMinSize = new Size(0, height);
            }
        }
    }
}
