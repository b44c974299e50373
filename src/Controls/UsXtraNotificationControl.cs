/*
 * Shows one notification as a row holding an icon, an HTML-capable title and a Details button.
 * SetNotificationToDisplay fills the title through ResourceUtils.GetNotificationTitle, picks the
 * icon from the severity and decides whether the button shows. A button click is passed, with this
 * control as its argument, to whatever UserNotificationClick delegate was assigned through
 * OnButtonClick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using PriroRio.Common;
using DevExpress.XtraEditors;
using PriroRio.UpdateView.Properties;
using PriroRio.UpdatePresentation;

namespace PriroRio.UpdateView.Controls
{
    public partial class UsXtraNotificationControl : XtraUserControl, IUserNotificationView, IView
    {
        /// <summary>
        /// Holds a single callback; assigning OnButtonClick replaces any earlier one rather than
        /// adding to it.
        /// </summary>
        private UserNotificationClick raiseClickDelegate;

        public UserNotificationClick OnButtonClick
        {
            set { raiseClickDelegate = value; }
            get { return raiseClickDelegate; }
        }

        public UsXtraNotificationControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Does nothing when no delegate has been assigned.
        /// </summary>
        private void actionButton_Click(object sender, EventArgs e)
        {
            if (raiseClickDelegate != null)
            {
                raiseClickDelegate(this);
            }
        }

        public void SetNotificationToDisplay(Notification notification, IUpdateEngine engine)
        {
            // engine is read for Report and RegistryUtils, so it must not be null.
            titleLabelControl.Text = ResourceUtils.GetNotificationTitle(notification, engine.Report, engine.RegistryUtils);
            actionButton.Text = Resources.UserNotification_Button_Details;
            // The button shows when there is a description to open; a null Description also
            // differs from string.Empty and shows it. The Locked case below forces it visible
            // regardless.
            actionButton.Visible = notification.Description != string.Empty;
            
            switch (notification.Severity)
            {
                case NotificationSeverity.PackagingOrDownload:
                case NotificationSeverity.Permission:              
                case NotificationSeverity.Versioning:             
                    titleLabelControl.Appearance.Image = Resources.AlertIcon;
                    break;

                case NotificationSeverity.Critical:
                    titleLabelControl.Appearance.Image = Resources.CriticalIcon;
                    break;

                case NotificationSeverity.DetailedUpdate:
                case NotificationSeverity.Member:
                    titleLabelControl.Appearance.Image = Resources.Urgent;
                    break;

                case NotificationSeverity.Locked:
                    titleLabelControl.Appearance.Image = Resources.LockIcon;
                    actionButton.Visible = true;
                    break;

                case NotificationSeverity.Standard:
                    titleLabelControl.Appearance.Image = Resources.WarningIcon;
                    break;

                // Any unlisted severity clears the image, so the warning icon set at design time
                // does not linger from earlier calls.
                default:
                    titleLabelControl.Appearance.Image = null;
                    break;
            }
        }
    }
}
