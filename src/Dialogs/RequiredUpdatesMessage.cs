using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraEditors;
using PriroRio.Common;
using PriroRio.UpdateView.Properties;

namespace PriroRio.UpdateView.Dialogs
{
    /// <summary>
    /// Asks the user to confirm a change that also checks or unchecks the listed updates.
    /// </summary>
    public partial class RequiredUpdatesMessage : XtraForm
    {
        /// <summary>Space between the message and the list of updates.</summary>
        private const int MessageSpacing = 8;

        /// <summary>
        /// Initializes the dialog with its message, window caption and the affected updates.
        /// </summary>
        public RequiredUpdatesMessage(string message, string caption, List<UpdateBase> updates)
        {
            InitializeComponent();

            this.Text = caption;
            this.messageLabel.Text = message;
            this.okButton.Text = Resources.Control_okButton;
            this.cancelButton.Text = Resources.Control_cancelButton;

            this.updatesListBox.BeginUpdate();
            if (updates != null)
            {
                foreach (UpdateBase update in updates)
                {
                    this.updatesListBox.Items.Add(update.GetDisplayName() ?? string.Empty);
                }
            }
            this.updatesListBox.EndUpdate();

            // The list follows the message; the form grows or shrinks with it.
            int shift = this.messageLabel.Bottom + MessageSpacing - this.updatesListBox.Top;
            this.updatesListBox.Top += shift;
            this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + shift);
        }
    }
}
