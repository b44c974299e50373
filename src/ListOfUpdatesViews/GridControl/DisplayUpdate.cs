using System;
using System.Collections.Generic;
using System.Drawing;
using PriroRio.Common;
using PriroRio.UpdatePresentation;
using PriroRio.UpdateView.Properties;

namespace PriroRio.UpdateView.ListOfUpdatesViews.GridControl
{
    /// <summary>
    /// A wrapper around an UpdateBase object that serves to extend the UpdateBase types for display.
    /// </summary>
    public class DisplayUpdate
    {
        protected readonly UpdateSeverity severity;
        protected readonly UpdateSoftwareType softwareType;
        protected bool updateChecked;
        protected bool includeChainedInSize;
        protected string customStatus;
        protected bool isNew;

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayUpdate"/> class.
        /// </summary>
        /// <param name="update">The UpdateBase object being wrapped.</param>
        /// <param name="updateChecked">The checked state of the update.</param>
        /// <param name="userEntitledToUpdate">if set to <c>true</c> [user entitled to update].</param>
        /// <param name="canHide">If true, this update can be hidden.</param>
        public DisplayUpdate(UpdateBase update, bool updateChecked, bool userEntitledToUpdate, bool canHide)
        {
            // UpdateBase is assigned before the size is worked out, because the
            // IncludeChainedUpdatesInDisplaySize setter reads it.
            UpdateBase = update;
            DisplayTitle = update.GetDisplayName();
            // The backing field is set directly rather than through the property, which would
            // format the size a second time; the next line then reads it through the getter.
            includeChainedInSize = true;
            DisplaySize = StringUtils.BytesToFormattedString(update.GetSizeForDisplay(IncludeChainedUpdatesInDisplaySize), false);
            severity = update.Severity;
            SspLocked = !userEntitledToUpdate;
            CanHide = canHide;
            this.updateChecked = updateChecked;
            EnableCustomizeInstaller = update.EnableFeatureTree;
            // A Distribution update takes the distribution's own type for its category, or
            // OtherThirdParty when it has no UpdateInfo, so the SoftwareType text never shows a
            // bare Distribution heading.
            if (update.SoftwareType == UpdateSoftwareType.Distribution)
            {
                if (update.UpdateInfo != null)
                {
                    softwareType = update.UpdateInfo.DistributionType;
                }
                else
                {
                    softwareType = UpdateSoftwareType.OtherThirdParty;
                }
            }
            else
            {
                softwareType = update.SoftwareType;
            }
            PlaceholderStatus = PlaceholderGroupStatus.None;
            // PlaceholderStatus is set before the severity heading is built. With count 0 and no
            // custom status, SetGroupSeverity leaves Severity null for a real update.
            SetGroupSeverity();
            // An update is marked new only if it had not been displayed before this wrapper was
            // created; the flag does not change later.
            isNew = !update.Displayed;
            DuplicateUpdateNames = new List<string>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DisplayUpdate"/> class for a placeholder.
        /// </summary>
        /// <param name="severity">The group severity.</param>
        /// <param name="status">The group status.</param>
        /// <param name="message">The status message to display.</param>
        public DisplayUpdate(UpdateSeverity severity, PlaceholderGroupStatus status, string message)
        {
            // The placeholder constructor leaves UpdateBase null. StatusIndicator returns early
            // for placeholders, but IncludeChainedUpdatesInDisplaySize and
            // GetUpdateCheckboxBehavior would fail on a placeholder.
            this.severity = severity;
            customStatus = message;
            // Passing PlaceholderGroupStatus.None here makes IsPlaceholder false even though there
            // is no UpdateBase.
            PlaceholderStatus = status;
            SetGroupSeverity();
            DuplicateUpdateNames = new List<string>();
        }

        /// <summary>
        /// The behavior of the update checkbox in relation to this update and supplied Update Engine.
        /// </summary>
        public enum CheckboxBehavior
        {
            Allowed,
            NotAllowed,
            Disabled,
            SspLocked
        }
        
        #region Public Accessors

        public int Progress
        {
            get;
            set;
        }

        public bool CanHide
        {
            get;
            set;
        }

        /// <summary>
        /// The severity icon to display
        /// </summary>
        public Bitmap SeverityIcon { get; set; }

        /// <summary>
        /// Tooltip for severity icon.
        /// </summary>
        public string SeverityIconTooltip { get; set; }

        /// <summary>
        /// The display title of the update
        /// </summary>
        public string DisplayTitle { get; set; }

        /// <summary>
        /// The display size of the update.
        /// </summary>
        public string DisplaySize { get; set; }

        /// <summary>
        /// Whether this update is disabled due to inclusion.
        /// </summary>
        public bool DisabledDueToInclusion { get; set; }

        /// <summary>
        /// Whether this update is disabled due to duplication.
        /// </summary>
        public bool DisabledDueToDuplication { get; set; }

        /// <summary>
        /// A list of updates names that are duplicates.
        /// </summary>
        public List<string> DuplicateUpdateNames { get; set; }

        /// <summary>
        /// If true, we must show the installer customize link for this update.
        /// </summary>
        public bool EnableCustomizeInstaller { get; set; }

        /// <summary>
        /// The checked state of the update.
        /// </summary>
        public bool Checked
        {
            get
            {
                return updateChecked;
            }

            set
            {
                // A locked update can never be checked; assigning true while SspLocked stores
                // false. The constructor writes the field directly, so a locked update can start
                // out checked.
                updateChecked = SspLocked ? false : value;
            }
        }

        /// <summary>
        /// The SSP Locked state of the update.
        /// </summary>
        public bool SspLocked { get; set; }

        /// <summary>
        /// The severity of the update, or null.
        /// </summary>
        public string Severity { get; protected set; } 

        #region Placeholder

        public bool IsPlaceholder
        {
            get { return PlaceholderStatus != PlaceholderGroupStatus.None; }
        }

        public PlaceholderGroupStatus PlaceholderStatus { get; set; }

        /// <summary>
        /// Sets the group heading. A positive count wins, giving the format with the count;
        /// otherwise includeStatus false gives the bare heading; otherwise a non-empty custom
        /// status is used. If none of these apply, Severity keeps its previous value.
        /// </summary>
        public void SetGroupSeverity(int count = 0, bool includeStatus = true)
        {
            string severityString = string.Empty;
            // Severities are first folded into grouping buckets, so Critical and Urgent share one
            // heading and any unlisted bucket falls under Other.
            UpdateSeverity severityGroup = UpdateSeverityBehavior.GetSeverityforGrouping(severity);
            switch (severityGroup)
            {
                case UpdateSeverity.Critical:
                case UpdateSeverity.Urgent:
                    severityString = Resources.UpdateListSectionTitle_Critical;
                    break;
                case UpdateSeverity.Patch:
                    severityString = Resources.UpdateListSectionTitle_Patch;
                    break;
                case UpdateSeverity.Other:
                case UpdateSeverity.Recommended:
                default:
                    severityString = Resources.UpdateListSectionTitle_Other;
                    break;
            }

            if (count > 0)
            {
                // For example, a Patch group of 3 gives the display format filled with the patch
                // heading and 3.
                Severity = string.Format(Resources.UpdateListSectionTitle_DisplayFormat, severityString, count);
            }
            else if (!includeStatus)
            {
                Severity = severityString;
            }
            else if (!string.IsNullOrEmpty(customStatus))
            {
                Severity = string.Format(Resources.UpdateListSectionTitle_DisplayFormat, severityString, customStatus);
            }
        }
        #endregion

        /// <summary>
        /// The type of update this is (driver, runtime, etc, etc, etc).
        /// </summary>
        public string SoftwareType
        {
            get
            {
                // OtherThirdParty and any value not listed share the Other section text.
                switch (softwareType)
                {
                    case UpdateSoftwareType.AdvisoryDocument:
                        return Resources.Control_adeSection;
                    case UpdateSoftwareType.ExtensionToolkit:
                        return Resources.Control_apiSection;
                    case UpdateSoftwareType.Application:
                        return Resources.Control_applicationSection;
                    case UpdateSoftwareType.Driver:
                        return Resources.Control_driverSection;
                    case UpdateSoftwareType.Firmware:
                        return Resources.Control_firmwareSection;
                    case UpdateSoftwareType.Module:
                        return Resources.Control_moduleSection;
                    case UpdateSoftwareType.OuterDocuments:
                        return Resources.Control_referenceSection;
                    case UpdateSoftwareType.Runtime:
                        return Resources.Control_runTimeSection;
                    case UpdateSoftwareType.Toolkit:
                        return Resources.Control_toolkitSection;
                    case UpdateSoftwareType.Utility:
                        return Resources.Control_utilitySection;
                    case UpdateSoftwareType.OtherThirdParty:
                    default:
                        return Resources.Control_otherSection;
                }
            }
        }

        /// <summary>
        /// A state indicator, or empty string if no state indicator is appropriate.
        /// </summary>
        public string StatusIndicator
        {
            get
            {
                if (IsPlaceholder)
                {
                    return string.Empty;
                }

                switch (UpdateBase.State)
                {
                    case UpdateState.Idle:
                    case UpdateState.Zip_Extracted:
                    case UpdateState.Download_Pending:
                    case UpdateState.Verified:
                    case UpdateState.Installation_Pending:
                        return Resources.UpdateState_Pending;

                    case UpdateState.Downloading:
                        return Resources.UpdateState_Downloading;

                    case UpdateState.Resuming:
                        return Resources.UpdateState_Resuming;

                    case UpdateState.Download_Timeout:
                    case UpdateState.Failed: // not sure here, but this appears commonly for failed downloads.
                        return Resources.UpdateState_ErrorDownloading;

                    case UpdateState.Download_Complete:
                        return Resources.UpdateState_DownloadComplete;

                    case UpdateState.Installing:
                        return Resources.UpdateState_Installing;

                    case UpdateState.Installation_Canceled:
                    // The canceled state combined with the pause bit is listed here so it reads as
                    // canceled; without this case it would reach the default branch and report as
                    // a paused download.
                    case UpdateState.Installation_Canceled | UpdateState.Download_Paused:
                        return Resources.UpdateState_InstallationCanceled;

                    case UpdateState.Verifying:
                        return Resources.UpdateState_Verifying;

                    case UpdateState.Extracting:
                        return Resources.UpdateState_Extracting;

                    case UpdateState.Fully_Installed:
                        return Resources.UpdateState_InstallationComplete;

                    case UpdateState.Installation_Failed:
                    case UpdateState.Installation_TimeOut:
                        return Resources.UpdateState_ErrorInstalling;

                    // Only exact State values match the cases above; a combined flag value such as
                    // a paused download falls through to here and is tested bit by bit.
                    default:
                        // check for paused download state first -- otherwise we report downloading
                        if ((UpdateBase.State & UpdateState.Download_Paused) == UpdateState.Download_Paused)
                        {
                            return Resources.UpdateState_DownloadPaused;
                        }

                        // check for urgent state -- note we really should use the group status...
                        if (UpdateBase.Severity.Equals(UpdateSeverity.Critical))
                        {
                            return Resources.UpdateIndicator_Urgent;
                        }

                        // check for new state
                        if (isNew)
                        {
                            return Resources.UpdateIndicator_New;
                        }

                        // none else - nothing to report.
                        return string.Empty;
                }
            }
        }

        /// <summary>
        /// The underlying Update object to which this object is a wrapper.
        /// </summary>
        public UpdateBase UpdateBase { get; set; }

        /// <summary>
        /// The indicator specifying if the Display Size includes size of chained updates.
        /// </summary>
        public bool IncludeChainedUpdatesInDisplaySize
        {
            get
            {
                return includeChainedInSize;
            }

            set
            {
                includeChainedInSize = value;
                // Setting the flag always reformats DisplaySize from UpdateBase, even when the
                // value has not changed.
                DisplaySize= StringUtils.BytesToFormattedString(UpdateBase.GetSizeForDisplay(includeChainedInSize), false);
            }
        }
        
        #endregion // public accessors

        /// <summary>
        /// Gets the expected behavior of the update checkbox when updating this update,
        /// given a particular engine that could be doing the updating.
        /// Presently a "per-engine" value because SSP may not be enabled, or the application's mode 
        /// may change.
        /// </summary>
        public CheckboxBehavior GetUpdateCheckboxBehavior(IUpdateEngine engine)
        {
            // The entitlement lock is checked first, so a locked update reports SspLocked even
            // when it also cannot be downloaded or the engine is busy.
            if (SspLocked)
            {
                return CheckboxBehavior.SspLocked;
            }

            // Per-update reasons come before engine-wide ones, so an update that could never be
            // ticked reads NotAllowed rather than Disabled.
            if (!UpdateBase.CanBeDownloaded || DisabledDueToInclusion || DisabledDueToDuplication)
            {
                return CheckboxBehavior.NotAllowed;
            }

            // The box is disabled while the engine still has incomplete updates, or when it is in
            // download-and-notify mode and updates are already waiting to install.
            if (engine.HasIncompleteUpdates() || 
                (engine.Options.DownloadMode == OptionsDownloadMode.DownloadAndSendNotification && 
                 engine.AreUpdatesReadyForInstall()))
            {
                return CheckboxBehavior.Disabled;
            }

            switch (engine.AccessMode.GetAccessMode())
            {
                // In Critical access mode only critical updates may be ticked; every other update
                // is blocked.
                case AccessMode.Critical:
                    // if it's critical allow, otherwise, we need to block it
                    if (UpdateBase.IsCritical())
                    {
                        return CheckboxBehavior.Allowed;
                    }
                    else
                    {
                        return CheckboxBehavior.NotAllowed;
                    }

                case AccessMode.ViewOnly:
                case AccessMode.ViewOnlyCritical:
                case AccessMode.ReadOnly:
                case AccessMode.Servicing:
                    return CheckboxBehavior.NotAllowed;

                // Access modes not listed above fall back to Allowed, so any new restrictive mode
                // has to be added to the cases above or it will permit ticking.
                default:
                    return CheckboxBehavior.Allowed;
            }
        }
    }
}
