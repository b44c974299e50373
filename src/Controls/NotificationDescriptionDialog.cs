using System;
using System.Drawing;
using DevExpress.XtraEditors;
using PriroRio.Common;
using PriroRio.UpdateView.Properties;

namespace PriroRio.UpdateView.Controls
{
    /// <summary>
    /// Shows the full title, description and link of one notification.
    /// </summary>
    public partial class NotificationDescriptionDialog : XtraForm
    {
        /// <summary>Vertical space between the stacked controls.</summary>
        private const int Spacing = 10;

        private readonly Notification notification;

        /// <summary>Initializes the dialog; the caption becomes the window title.</summary>
        public NotificationDescriptionDialog(Notification notification, string caption, IUpdateEngine engine)
        {
            InitializeComponent();
            this.notification = notification;

            this.Text = caption;
            this.closeButton.Text = Resources.Control_okButton;

            this.titleLabel.Text = ResourceUtils.GetNotificationTitle(notification, engine.Report, engine.RegistryUtils);
            this.descriptionLabel.Text = notification.Description;
            this.urlHyperlinkControl.Text = notification.Url;
            bool hasUrl = !string.IsNullOrEmpty(notification.Url);
            this.urlHyperlinkControl.Visible = hasUrl;

            // Stack the labels and fit the form height to them.
            this.descriptionLabel.Top = this.titleLabel.Bottom + Spacing;
            int bottom = this.descriptionLabel.Bottom;
            if (hasUrl)
            {
                this.urlHyperlinkControl.Top = bottom + Spacing;
                bottom = this.urlHyperlinkControl.Bottom;
            }
            this.ClientSize = new Size(this.ClientSize.Width, bottom + Spacing + this.closeButton.Height + 12);
        }

        /// <summary>Opens the notification's address.</summary>
        private void urlHyperlinkControl_ClickHyperlink(object sender, EventArgs e)
        {
            new UrlLauncher().LaunchUrl(this.notification.Url);
        }
    }
}
