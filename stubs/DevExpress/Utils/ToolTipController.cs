// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Shows tooltips for a control, asking its GetActiveObjectInfo handlers what to show under the mouse.
    /// </summary>
    public class ToolTipController : Component
    {
        private ToolTip toolTip;
        private Control shownFor;
        private string shownText;

        /// <summary>Creates the controller and adds it to the container, which disposes it.</summary>
        public ToolTipController(IContainer container)
        {
            this.AutoPopDelay = 5000;
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>How long a tooltip stays up, in milliseconds.</summary>
        public int AutoPopDelay { get; set; }

        /// <summary>Kind of tooltip; every kind is shown as plain text here.</summary>
        public ToolTipType ToolTipType { get; set; }

        /// <summary>Raised to ask which object is under the mouse and what its tooltip says.</summary>
        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        /// <summary>
        /// Called by the control the controller is attached to when the mouse moves over it: asks the
        /// handlers for the tooltip at clientPosition and shows it, or hides the current one.
        /// </summary>
        public void ShowFor(Control control, Point clientPosition)
        {
            ToolTipControllerGetActiveObjectInfoEventArgs e = new ToolTipControllerGetActiveObjectInfoEventArgs(clientPosition);
            ToolTipControllerGetActiveObjectInfoEventHandler handler = this.GetActiveObjectInfo;
            if (handler != null)
            {
                handler(this, e);
            }
            string text = e.Info != null ? e.Info.Text : null;
            if (string.IsNullOrEmpty(text))
            {
                this.Hide();
                return;
            }
            if (control == this.shownFor && text == this.shownText)
            {
                return;
            }
            this.Hide();
            if (this.toolTip == null)
            {
                this.toolTip = new ToolTip();
            }
            this.shownFor = control;
            this.shownText = text;
            this.toolTip.Show(text, control, clientPosition.X + 12, clientPosition.Y + 18, this.AutoPopDelay);
        }

        private void Hide()
        {
            if (this.toolTip != null && this.shownFor != null && !this.shownFor.IsDisposed)
            {
                this.toolTip.Hide(this.shownFor);
            }
            this.shownFor = null;
            this.shownText = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.toolTip != null)
            {
                this.toolTip.Dispose();
                this.toolTip = null;
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// The object under the mouse and the tooltip text to show for it.
    /// </summary>
    public class ToolTipControlInfo
    {
        /// <summary>Creates the info for obj (not used here); a null text shows nothing.</summary>
        public ToolTipControlInfo(object obj, string text)
        {
            this.Text = text;
        }

        internal string Text { get; private set; }
    }

    /// <summary>Handler of ToolTipController.GetActiveObjectInfo.</summary>
    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>
    /// Data of ToolTipController.GetActiveObjectInfo.
    /// </summary>
    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        internal ToolTipControllerGetActiveObjectInfoEventArgs(Point controlMousePosition)
        {
            this.ControlMousePosition = controlMousePosition;
        }

        /// <summary>The mouse position in the control's client coordinates.</summary>
        public Point ControlMousePosition { get; private set; }

        /// <summary>What to show; leave null to show nothing.</summary>
        public ToolTipControlInfo Info { get; set; }
    }
}
