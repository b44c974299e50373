/*
 * A DevExpress WinForms user control that shows the details of one update in a scrollable panel.
 * DisplayUpdate stores the update and calls RefreshData, which takes one of three paths: a null
 * update hides the panel, a placeholder shows category or no-updates text, and a real update fills
 * in the title, description, link, warning labels, check boxes, chained-update labels and
 * notification rows. Each notification row is mapped to its Notification, so that a button click
 * opens a dialog for the right one. The check box handlers write straight back to the shared
 * UpdateBase. Engine is read when a real update is refreshed and when a link is clicked, so it
 * needs to be assigned before either happens.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PriroRio.Common;
using PriroRio.UpdateView.Controls;
using PriroRio.UpdateView.Properties;
using PriroRio.UpdatePresentation;

namespace PriroRio.UpdateView.ListOfUpdatesViews.GridControl
{
    /// <summary>
    /// Displays the details of the selected update.
    /// </summary>
    public class UsXtraUpdateDescription : XtraUserControl
    {
        #region Member Variables
        
        /// <summary>
        /// Maps each notification row to the Notification it shows. RefreshData rebuilds it on
        /// every refresh, and notificationControl_OnButtonClick looks the clicked row up in it.
        /// </summary>
        private Dictionary<UsXtraNotificationControl, Notification> notifications = 
            new Dictionary<UsXtraNotificationControl, Notification>();
        /// <summary>
        /// The update currently shown, where null means nothing is selected. The check box and
        /// hyperlink handlers dereference it.
        /// </summary>
        private DisplayUpdate update;
        /// <summary>
        /// Created on the first hyperlink click and reused after that.
        /// </summary>
        private IUrlLauncher urlLauncher;
        /// <summary>
        /// Created on the first click of the download link and reused after that.
        /// </summary>
        private IHelpLauncher helpLauncher;
        
        private DevExpress.XtraEditors.LabelControl noUpdateSelectedLabelControl;
        private DevExpress.XtraEditors.GroupControl notificationsGroupControl;
        private DevExpress.XtraEditors.GroupControl chainedUpdatesGroupControl;
        private PriroRio.UpdateView.Controls.HyperlinkControl hyperlinkControl;
        private DevExpress.XtraEditors.CheckEdit doNotShowCheckEdit;
        private PriroRio.UpdateView.Controls.HyperlinkControl noUpdatesDownloadSoftwareHyperlinkControl;
        private DevExpress.XtraEditors.LabelControl descriptionLabelControl;
        private DevExpress.XtraEditors.LabelControl duplicatedLabelControl;
        private DevExpress.XtraEditors.LabelControl alreadyIncludedLabelControl;
        private DevExpress.XtraEditors.LabelControl titleLabelControl;
        private UsXtraScrollableControl usXtraScrollableControl;
        private DevExpress.XtraEditors.CheckEdit customizeCheckEdit;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null; 

        #endregion

        #region Properties

        public IUpdateEngine Engine { get; set; }

        #endregion

        #region Constructor
                
        public UsXtraUpdateDescription()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the label must already exist, and makes the
            // title bold at 10 points.
            titleLabelControl.Appearance.Font = ResourceUtils.CreateFont(10f, FontStyle.Bold);
            // The two check box texts are assigned after Localize, so they take precedence over
            // anything it sets on those controls.
            Localizer.Localize(this);
            doNotShowCheckEdit.Text = Properties.Resources.HideUpdateText;
            customizeCheckEdit.Text = Properties.Resources.CustomizeInstaller;
            // Stays hidden until ToggleControlStates is called with the NoUpdates status.
            noUpdatesDownloadSoftwareHyperlinkControl.Visible = false;
        }
        
        #endregion

        #region Public Methods

        /// <summary>
        /// Replaces the stored update. Passing null hides the scrollable panel.
        /// </summary>
        public void DisplayUpdate(DisplayUpdate update, bool displayingUpdates)
        {
            this.update = update;
            RefreshData(displayingUpdates);
        }

        /// <summary>
        /// Redraws the stored update. displayingUpdates only matters for a NoUpdates placeholder:
        /// true hides the whole panel, and false shows the no-updates message.
        /// </summary>
        public void RefreshData(bool displayingUpdates)
        {
            if (update == null)
            {
                usXtraScrollableControl.Visible = false;
                return;
            }

            // A placeholder stands for a group heading rather than an update, so
            // ToggleControlStates hides the per-update controls. The hide check box is hidden
            // again below, even for a placeholder whose status is All_Good.
            if (update.IsPlaceholder)
            {
                usXtraScrollableControl.Visible = true;
                ToggleControlStates(update.PlaceholderStatus);
                doNotShowCheckEdit.Visible = false;
                switch (update.PlaceholderStatus)
                {
                    case PlaceholderGroupStatus.NoUpdates:
                        if (displayingUpdates)
                        {
                            // Hiding the scrollable panel uncovers noUpdateSelectedLabelControl,
                            // which fills the same area underneath it.
                            usXtraScrollableControl.Visible = false;
                        }
                        else
                            DisplayNoUpdatesAvailable();
                        break;
                    case PlaceholderGroupStatus.ExpandCheckForMore:
                        DisplayExpandToCheckMessage();
                        break;
                    case PlaceholderGroupStatus.ShowMoreText:
                        // A grouped severity other than Bug, Minor or Major leaves both labels
                        // with whatever text they already held.
                        switch (UpdateSeverityBehavior.GetSeverityforGrouping(update.UpdateBase.Severity))
                        {
                            case UpdateSeverity.Bug:
                                titleLabelControl.Text = Properties.Resources.UpdateListSectionTitle_Critical;
                                descriptionLabelControl.Text = Properties.Resources.CategoryDescription_Critical;
                                break;
                            case UpdateSeverity.Minor:
                                titleLabelControl.Text = Properties.Resources.UpdateListSectionTitle_Patch;
                                descriptionLabelControl.Text = Properties.Resources.CategoryDescription_Patch;
                                break;
                            case UpdateSeverity.Major:
                                titleLabelControl.Text = Properties.Resources.UpdateListSectionTitle_Other;
                                descriptionLabelControl.Text = Properties.Resources.CategoryDescription_Upgrade;
                                break;
                        }
                        break;
                }
                return;
            }

            // From here on the update is a real one, and layout is suspended while the rows are
            // rebuilt.
            usXtraScrollableControl.Visible = true;
            usXtraScrollableControl.SuspendLayout();

            // clear previous data, disposing the removed notification rows
            while (notificationsGroupControl.Controls.Count > 0)
            {
                // Disposing a control removes it from its parent's Controls, so the count drops on
                // each pass and the loop ends. Calling Clear alone would not dispose the rows.
                notificationsGroupControl.Controls[0].Dispose();
            }

            // All_Good makes every detail control visible. The lines below then hide the ones this
            // update does not use.
            ToggleControlStates(PlaceholderGroupStatus.All_Good);
            titleLabelControl.Text = update.UpdateBase.GetDisplayName();
            descriptionLabelControl.Text = ResourceUtils.GetUpdateDisplayDescription(update.UpdateBase, Engine.Report, Engine.RegistryUtils);
            hyperlinkControl.Text = update.UpdateBase.GetUrl();
            alreadyIncludedLabelControl.Visible = update.UpdateBase.AlreadyIncluded;
            duplicatedLabelControl.Visible = update.DisabledDueToDuplication;
            if(update.DisabledDueToDuplication)
            {
                // For example, duplicate names "A" and "B" are joined as "A, B" and inserted into
                // the resource format string.
                duplicatedLabelControl.Text = string.Format(Properties.Resources.DisabledDueToDuplicationLabelText,
                    string.Join(", ", update.DuplicateUpdateNames));
            }

            doNotShowCheckEdit.Visible = update.CanHide;
            if (update.CanHide)
            {
                // Setting Checked raises CheckedChanged, which writes the same value back to
                // Hidden. The round trip leaves the data unchanged.
                this.doNotShowCheckEdit.Checked = update.UpdateBase.Hidden;
            }
            
            customizeCheckEdit.Visible = update.EnableCustomizeInstaller;
            if (update.EnableCustomizeInstaller)
            {
                // As with Hidden, this assignment triggers customizeCheckEdit_CheckedChanged,
                // which writes back the same ShowFeatureTree value.
                this.customizeCheckEdit.Checked = update.UpdateBase.ShowFeatureTree;
            }

            // display the chained updates
            if (update.UpdateBase.ChainedUpdates.Count > 0)
            {
                // Old labels are cleared and disposed only when there are new ones. When there are
                // none, the stale labels remain but the group is hidden.
                while (chainedUpdatesGroupControl.Controls.Count > 0)
                {
                    chainedUpdatesGroupControl.Controls[0].Dispose();
                }
                foreach (UpdateBase chainedUpdate in update.UpdateBase.ChainedUpdates)
                {
                    LabelControl chainedUpdateLabel = new LabelControl();
                    chainedUpdateLabel.Text = chainedUpdate.GetDisplayName();
                    // The designer's own Top-docked controls show that the last one added sits
                    // highest (the title, added last, is at the top). Later chained labels
                    // therefore stack above earlier ones.
                    chainedUpdateLabel.Dock = DockStyle.Top;

                    // the control must change autosize mode after the labeltext has been set
                    chainedUpdateLabel.AutoSizeMode = LabelAutoSizeMode.Vertical;
                    // 10 pixels of left padding indent the name, with 2 pixels above and below.
                    chainedUpdateLabel.Padding = new System.Windows.Forms.Padding(10, 2, 0, 2);

                    // add back to the group control
                    this.chainedUpdatesGroupControl.Controls.Add(chainedUpdateLabel);
                }
                chainedUpdatesGroupControl.Visible = true;
            }
            else
            {
                chainedUpdatesGroupControl.Visible = false;
            }

            // Cleared before the rebuild so the dictionary holds only rows that currently exist.
            this.notifications.Clear();

            if (update.UpdateBase.Notifications.Count > 0)
            {
                // display the notifications
                notificationsGroupControl.Controls.Clear();
                // Batches the layout of all the new rows into the single ResumeLayout after the
                // loop.
                notificationsGroupControl.SuspendLayout();
                foreach (Notification notification in update.UpdateBase.Notifications)
                {
                    UsXtraNotificationControl notificationControl = new UsXtraNotificationControl();
                    notificationControl.SetNotificationToDisplay(notification, this.Engine);
                    notificationControl.Dock = DockStyle.Bottom;

                    // bind the update the associated button click event
                    notificationControl.OnButtonClick += new UserNotificationClick(notificationControl_OnButtonClick);

                    this.notificationsGroupControl.Controls.Add(notificationControl);
                    // The indexer adds each new row as a key. The row was created just above, so
                    // it is a new entry.
                    this.notifications[notificationControl] = notification;
                }
                notificationsGroupControl.ResumeLayout();
                this.notificationsGroupControl.Visible = true;
            }
            else
            {
                this.notificationsGroupControl.Visible = false;
            }
            
            usXtraScrollableControl.ResumeLayout();

            // Run after layout resumes so the auto-sized group recomputes its height for the new
            // rows.
            this.notificationsGroupControl.PerformLayout();
            usXtraScrollableControl.Visible = true;
        }

        /// <summary>
        /// The title and description are shown for every status. The per-update controls are shown
        /// only for All_Good, and the download link only for NoUpdates. For example,
        /// ExpandCheckForMore leaves just the title and description visible.
        /// </summary>
        private void ToggleControlStates(PlaceholderGroupStatus status)
        {
            titleLabelControl.Visible = true;
            descriptionLabelControl.Visible = true;
            alreadyIncludedLabelControl.Visible = status == PlaceholderGroupStatus.All_Good;
            duplicatedLabelControl.Visible = status == PlaceholderGroupStatus.All_Good;
            notificationsGroupControl.Visible = status == PlaceholderGroupStatus.All_Good;
            chainedUpdatesGroupControl.Visible = status == PlaceholderGroupStatus.All_Good;
            doNotShowCheckEdit.Visible = status == PlaceholderGroupStatus.All_Good;
            customizeCheckEdit.Visible = status == PlaceholderGroupStatus.All_Good;
            hyperlinkControl.Visible = status == PlaceholderGroupStatus.All_Good;
            noUpdatesDownloadSoftwareHyperlinkControl.Visible = status == PlaceholderGroupStatus.NoUpdates;
        }

        /// <summary>
        /// RefreshData never re-enables this check box, so it stays disabled for every update shown
        /// afterwards.
        /// </summary>
        public void DisableInstallOptions()
        {
            customizeCheckEdit.Enabled = false;
        }

        /// <summary>
        /// Sets only the text. The download link becomes visible only through ToggleControlStates
        /// with NoUpdates.
        /// </summary>
        public void DisplayNoUpdatesAvailable()
        {
            titleLabelControl.Text = Properties.Resources.Control_noUpdatesLabel;
            descriptionLabelControl.Text = Properties.Resources.NoUpdatesMessage;
            noUpdatesDownloadSoftwareHyperlinkControl.Text = Properties.Resources.NoUpdatesMessageLink;
        }

        private void DisplayExpandToCheckMessage()
        {
            // Uses the update's Severity string itself as the heading.
            titleLabelControl.Text = update.Severity;
            descriptionLabelControl.Text = Properties.Resources.ExpandToCheck_Description;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// A sender that is not in the dictionary is ignored. The dialog takes the parent form's
        /// caption, and the using block disposes the dialog once its modal loop closes.
        /// </summary>
        private void notificationControl_OnButtonClick(object sender)
        {
            if (this.notifications.ContainsKey((UsXtraNotificationControl)sender))
            {
                Notification notification = this.notifications[(UsXtraNotificationControl)sender];
                using (NotificationDescriptionDialog notificationDialog = new NotificationDescriptionDialog(notification, this.ParentForm.Text, Engine))
                {
                    notificationDialog.ShowDialog();
                }
            }
        }

        private void doNotShowCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            // Writes into the shared UpdateBase. It also runs when RefreshData sets Checked.
            this.update.UpdateBase.Hidden = doNotShowCheckEdit.Checked;
        }
        
        private void hyperlinkControl_ClickHyperlink(object sender, System.EventArgs e)
        {
            if (this.urlLauncher == null)
            {
                this.urlLauncher = new PriroRio.Common.UrlLauncher();
            }
            // Opens the update's URL, which is the same value RefreshData put into the link text.
            this.urlLauncher.LaunchUrl(update.UpdateBase.GetUrl());
        }

        private void noUpdatesDownloadSoftwareHyperlinkControl_ClickHyperlink(object sender, EventArgs e)
        {
            if (helpLauncher == null)
            {
                // Needs Engine to be set, because the launcher is built from Engine.RegistryUtils.
                helpLauncher = new HelpLauncher(Engine.RegistryUtils);
            }
            helpLauncher.LaunchHelp(this, "US_NoUpdatesAvailablePage.html");
        }
        #endregion

        private void usXtraScrollableControl_Resize(object sender, EventArgs e)
        {
            // Re-lays out the notification rows so they fit the new width.
            this.notificationsGroupControl.PerformLayout();
        }

        private void customizeCheckEdit_CheckedChanged(object sender, EventArgs e)
        {
            this.update.UpdateBase.ShowFeatureTree = customizeCheckEdit.Checked;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The chained labels and notification rows are child controls, so base.Dispose
            // disposes them along with the rest of the child controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.noUpdateSelectedLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.usXtraScrollableControl = new UsXtraScrollableControl();
            this.customizeCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.notificationsGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.chainedUpdatesGroupControl = new DevExpress.XtraEditors.GroupControl();
            this.hyperlinkControl = new PriroRio.UpdateView.Controls.HyperlinkControl();
            this.doNotShowCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.noUpdatesDownloadSoftwareHyperlinkControl = new PriroRio.UpdateView.Controls.HyperlinkControl();
            this.descriptionLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.duplicatedLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.alreadyIncludedLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.titleLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.usXtraScrollableControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customizeCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.notificationsGroupControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chainedUpdatesGroupControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.doNotShowCheckEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // noUpdateSelectedLabelControl
            // 
            this.noUpdateSelectedLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.noUpdateSelectedLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.noUpdateSelectedLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.noUpdateSelectedLabelControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.noUpdateSelectedLabelControl.Location = new System.Drawing.Point(0, 0);
            this.noUpdateSelectedLabelControl.Name = "noUpdateSelectedLabelControl";
            this.noUpdateSelectedLabelControl.Size = new System.Drawing.Size(360, 222);
            this.noUpdateSelectedLabelControl.TabIndex = 13;
            this.noUpdateSelectedLabelControl.Text = "noUpdateSelectedLabelControl";
            // 
            // usXtraScrollableControl
            // 
            this.usXtraScrollableControl.Controls.Add(this.customizeCheckEdit);
            this.usXtraScrollableControl.Controls.Add(this.notificationsGroupControl);
            this.usXtraScrollableControl.Controls.Add(this.chainedUpdatesGroupControl);
            this.usXtraScrollableControl.Controls.Add(this.hyperlinkControl);
            this.usXtraScrollableControl.Controls.Add(this.doNotShowCheckEdit);
            this.usXtraScrollableControl.Controls.Add(this.noUpdatesDownloadSoftwareHyperlinkControl);
            this.usXtraScrollableControl.Controls.Add(this.descriptionLabelControl);
            this.usXtraScrollableControl.Controls.Add(this.duplicatedLabelControl);
            this.usXtraScrollableControl.Controls.Add(this.alreadyIncludedLabelControl);
            this.usXtraScrollableControl.Controls.Add(this.titleLabelControl);
            this.usXtraScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usXtraScrollableControl.Location = new System.Drawing.Point(0, 0);
            this.usXtraScrollableControl.Name = "usXtraScrollableControl";
            this.usXtraScrollableControl.Padding = new System.Windows.Forms.Padding(5);
            this.usXtraScrollableControl.Size = new System.Drawing.Size(360, 222);
            this.usXtraScrollableControl.TabIndex = 12;
            this.usXtraScrollableControl.Resize += new System.EventHandler(this.usXtraScrollableControl_Resize);
            // 
            // customizeCheckEdit
            // 
            this.customizeCheckEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.customizeCheckEdit.EditValue = true;
            this.customizeCheckEdit.Location = new System.Drawing.Point(5, 179);
            this.customizeCheckEdit.Name = "customizeCheckEdit";
            this.customizeCheckEdit.Properties.Caption = "[Customize Installer]";
            this.customizeCheckEdit.Size = new System.Drawing.Size(350, 19);
            this.customizeCheckEdit.TabIndex = 21;
            this.customizeCheckEdit.CheckedChanged += new System.EventHandler(this.customizeCheckEdit_CheckedChanged);
            // 
            // notificationsGroupControl
            // 
            this.notificationsGroupControl.AutoSize = true;
            this.notificationsGroupControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.notificationsGroupControl.Location = new System.Drawing.Point(5, 163);
            this.notificationsGroupControl.Name = "notificationsGroupControl";
            this.notificationsGroupControl.ShowCaption = false;
            this.notificationsGroupControl.Size = new System.Drawing.Size(350, 4);
            this.notificationsGroupControl.TabIndex = 10;
            this.notificationsGroupControl.Text = "Incompatibilities:";
            // 
            // chainedUpdatesGroupControl
            // 
            this.chainedUpdatesGroupControl.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.chainedUpdatesGroupControl.Appearance.Options.UseBackColor = true;
            this.chainedUpdatesGroupControl.AutoSize = true;
            this.chainedUpdatesGroupControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.chainedUpdatesGroupControl.Location = new System.Drawing.Point(5, 133);
            this.chainedUpdatesGroupControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.chainedUpdatesGroupControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.chainedUpdatesGroupControl.MinimumSize = new System.Drawing.Size(0, 30);
            this.chainedUpdatesGroupControl.Name = "chainedUpdatesGroupControl";
            this.chainedUpdatesGroupControl.Size = new System.Drawing.Size(350, 30);
            this.chainedUpdatesGroupControl.TabIndex = 9;
            this.chainedUpdatesGroupControl.Text = "Chained updates:";
            // 
            // hyperlinkControl
            // 
            this.hyperlinkControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.hyperlinkControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.hyperlinkControl.Location = new System.Drawing.Point(5, 105);
            this.hyperlinkControl.Name = "hyperlinkControl";
            this.hyperlinkControl.Padding = new System.Windows.Forms.Padding(0, 5, 0, 10);
            this.hyperlinkControl.Size = new System.Drawing.Size(350, 28);
            this.hyperlinkControl.TabIndex = 7;
            this.hyperlinkControl.Text = "[MORE_INFO_URL]";
            this.hyperlinkControl.UseMnemonic = false;
            this.hyperlinkControl.ClickHyperlink += new System.EventHandler(this.hyperlinkControl_ClickHyperlink);
            // 
            // doNotShowCheckEdit
            // 
            this.doNotShowCheckEdit.AutoSizeInLayoutControl = true;
            this.doNotShowCheckEdit.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.doNotShowCheckEdit.Location = new System.Drawing.Point(5, 198);
            this.doNotShowCheckEdit.Name = "doNotShowCheckEdit";
            this.doNotShowCheckEdit.Properties.Caption = "Do not show this update again";
            this.doNotShowCheckEdit.Size = new System.Drawing.Size(350, 19);
            this.doNotShowCheckEdit.TabIndex = 10;
            this.doNotShowCheckEdit.CheckedChanged += new System.EventHandler(this.doNotShowCheckEdit_CheckedChanged);
            // 
            // noUpdatesDownloadSoftwareHyperlinkControl
            // 
            this.noUpdatesDownloadSoftwareHyperlinkControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.noUpdatesDownloadSoftwareHyperlinkControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.noUpdatesDownloadSoftwareHyperlinkControl.Location = new System.Drawing.Point(5, 87);
            this.noUpdatesDownloadSoftwareHyperlinkControl.Name = "noUpdatesDownloadSoftwareHyperlinkControl";
            this.noUpdatesDownloadSoftwareHyperlinkControl.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.noUpdatesDownloadSoftwareHyperlinkControl.Size = new System.Drawing.Size(350, 18);
            this.noUpdatesDownloadSoftwareHyperlinkControl.TabIndex = 20;
            this.noUpdatesDownloadSoftwareHyperlinkControl.Text = "[NO_UPDATES_DOWNLOAD_SOFTWARE]";
            this.noUpdatesDownloadSoftwareHyperlinkControl.UseMnemonic = false;
            this.noUpdatesDownloadSoftwareHyperlinkControl.ClickHyperlink += new System.EventHandler(this.noUpdatesDownloadSoftwareHyperlinkControl_ClickHyperlink);
            // 
            // descriptionLabelControl
            // 
            this.descriptionLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.descriptionLabelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.descriptionLabelControl.Location = new System.Drawing.Point(5, 64);
            this.descriptionLabelControl.Name = "descriptionLabelControl";
            this.descriptionLabelControl.Padding = new System.Windows.Forms.Padding(2, 5, 0, 5);
            this.descriptionLabelControl.Size = new System.Drawing.Size(350, 23);
            this.descriptionLabelControl.TabIndex = 6;
            this.descriptionLabelControl.Text = "[UPDATE_DESCRIPTION]";
            this.descriptionLabelControl.UseMnemonic = false;
            // 
            // duplicatedLabelControl
            // 
            this.duplicatedLabelControl.Appearance.ForeColor = System.Drawing.Color.Red;
            this.duplicatedLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.duplicatedLabelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.duplicatedLabelControl.Location = new System.Drawing.Point(5, 41);
            this.duplicatedLabelControl.Name = "duplicatedLabelControl";
            this.duplicatedLabelControl.Padding = new System.Windows.Forms.Padding(2, 5, 0, 5);
            this.duplicatedLabelControl.Size = new System.Drawing.Size(350, 23);
            this.duplicatedLabelControl.TabIndex = 22;
            this.duplicatedLabelControl.Text = "[DUPLICATED]";
            this.duplicatedLabelControl.UseMnemonic = false;
            // 
            // alreadyIncludedLabelControl
            // 
            this.alreadyIncludedLabelControl.Appearance.ForeColor = System.Drawing.Color.Red;
            this.alreadyIncludedLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.alreadyIncludedLabelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.alreadyIncludedLabelControl.Location = new System.Drawing.Point(5, 18);
            this.alreadyIncludedLabelControl.Name = "alreadyIncludedLabelControl";
            this.alreadyIncludedLabelControl.Padding = new System.Windows.Forms.Padding(2, 5, 0, 5);
            this.alreadyIncludedLabelControl.Size = new System.Drawing.Size(350, 23);
            this.alreadyIncludedLabelControl.TabIndex = 5;
            this.alreadyIncludedLabelControl.Text = "[ALREADY_INCLUDED]";
            this.alreadyIncludedLabelControl.UseMnemonic = false;
            // 
            // titleLabelControl
            // 
            this.titleLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.titleLabelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleLabelControl.Location = new System.Drawing.Point(5, 5);
            this.titleLabelControl.Name = "titleLabelControl";
            this.titleLabelControl.Size = new System.Drawing.Size(350, 13);
            this.titleLabelControl.TabIndex = 4;
            this.titleLabelControl.Text = "[UPDATE_TITLE]";
            this.titleLabelControl.UseMnemonic = false;
            // 
            // UsXtraUpdateDescription
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.usXtraScrollableControl);
            this.Controls.Add(this.noUpdateSelectedLabelControl);
            this.LookAndFeel.SkinName = "Blue";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "UsXtraUpdateDescription";
            this.Size = new System.Drawing.Size(360, 222);
            this.usXtraScrollableControl.ResumeLayout(false);
            this.usXtraScrollableControl.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.customizeCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.notificationsGroupControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chainedUpdatesGroupControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.doNotShowCheckEdit.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
