using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using PriroRio;
using PriroRio.Common;
using PriroRio.UpdateView.Dialogs;
using PriroRio.UpdatePresentation;

using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace PriroRio.UpdateView.ListOfUpdatesViews.GridControl
{
    public partial class UsXtraGridPage : DevExpress.XtraEditors.XtraUserControl, IListOfUpdatesPageView
    {

        #region Public Properties

        IListOfUpdatesPagePresenter presenter;
        public IListOfUpdatesPagePresenter Presenter
        {
            get => presenter;
            set
            {
                // A null assignment is ignored, so an existing presenter is never cleared.
                // Assigning a presenter also links it back to this view and hands its engine to
                // the description pane.
                if (value != null)
                {
                    presenter = value;
                    presenter.View = this;
                    usXtraUpdateDescription1.Engine = presenter.ParentPresenter.Engine;
                }
            }
        }

        public bool ListOfUpdatesVisible
        {
            get => Visible;
            set => Visible = value;
        }

        public bool ShowingAllUpdates { get; set; }

        #endregion

        #region Constructors

        public UsXtraGridPage()
        {
            InitializeComponent();
            // The grid needs a reference back to this page before any updates are added.
            this.usXtraGridView1.ParentPage = this;

            chainedUpdateItems = new List<LayoutControlItem>();
            notificationItems = new List<LayoutControlItem>();
            sectionCounts = new Dictionary<UpdateSeverity, int>();

            Localizer.Localize(this);
        }

        #endregion

        #region Public Methods

        public void StartUpdate()
        {
            // The list stays hidden until EndUpdate, and the counts and the displayingUpdates flag
            // are reset. Any AddUpdate calls made before StartUpdate would be lost by the Reset.
            ListOfUpdatesVisible = false; // Hide until the updates have been filtered/sorted.
            this.usXtraGridView1.Reset();
            this.sectionCounts.Clear();
            this.displayingUpdates = false;
        }

        public void EndUpdate()
        {
            // Headers have to be updated before ShowListOfUpdates, so the counts are final when
            // the groups are displayed and expanded.
            this.UpdateGroupSeverityHeaders();
            ShowListOfUpdates();
        }

        public void UpdateGroupSeverityHeaders(bool installing = false)
        {
            // While installing, the rows come from the installing source and each header count is
            // reset to 0 and hidden. Otherwise the displayed rows are used and the count is shown.
            foreach (DisplayUpdate update in installing ? usXtraGridView1.CurrentDataSource : usXtraGridView1.GetDisplayUpdates())
            {
                // Placeholder rows come from AddEmptyGroup and were never counted, so they are
                // skipped to avoid a missing key.
                if (!update.IsPlaceholder)
                {
                    if (installing)
                    {
                        update.SetGroupSeverity(0, false);
                        continue;
                    }

                    // The header count comes from sectionCounts, keyed by the grouping severity
                    // and not the raw one. This throws if a non-placeholder row's group got no
                    // AddUpdate call since StartUpdate cleared the counts.
                    update.SetGroupSeverity(this.sectionCounts[UpdateSeverityBehavior.GetSeverityforGrouping(update.UpdateBase.Severity)], true);
                }
            }

            this.usXtraGridView1.RefreshData();
        }

        private void ShowListOfUpdates()
        {
            this.listViewLayoutControlGroup.Visibility = LayoutVisibility.Always;
            this.usXtraGridView1.ShowDisplaySource();
            this.usXtraGridView1.DisplayUpdates();
            this.usXtraGridView1.ExpandAllGroups();
            ListOfUpdatesVisible = true;
        }

        public void ShowProgressColumn(bool show)
        {
            this.usXtraGridView1.ShowProgressColumn(show);
        }

        /// <summary>
        /// Sets the progress value of the specified update item.
        /// </summary>
        /// <param name="id">The update id.</param>
        /// <param name="max">The maximum progress value.</param>
        /// <param name="value">The current progress value.</param>
        public void SetCurrentProgressForItem(string id, int max, int value)
        {
            this.usXtraGridView1.SetCurrentProgressForItem(id, max, value);
        }

        public void ShowInstallingUpdates()
        {
            this.usXtraGridView1.ShowInstallingSource();
            this.usXtraGridView1.DisplayUpdates();
            this.UpdateGroupSeverityHeaders(true);
            this.usXtraGridView1.ExpandAllGroups();
        }

        public void DisplayUpdateInformation(DisplayUpdate update)
        {
            this.usXtraUpdateDescription1.DisplayUpdate(update, this.displayingUpdates);
        }

        public void DisableInstallOptions()
        {
            this.usXtraUpdateDescription1.DisableInstallOptions();
        }

        public void ItemChecked(UpdateBase update)
        {
            if (ignoreCheckEvent > 0)
                return;

            List<UpdateBase> updates = new List<UpdateBase>();
            updates.Add(update);
            this.Presenter.UpdateChecked(updates);
        }

        public void Clear()
        {
            this.usXtraGridView1.Reset();
        }

        public void AddUpdate(UpdateBase update, bool updateChecked, bool userEntitledToUpdate, bool canHide)
        {
            this.displayingUpdates = true;
            this.usXtraGridView1.AddUpdate(update, updateChecked, userEntitledToUpdate, canHide);

            // Counts are keyed by grouping severity so they match the lookup in
            // UpdateGroupSeverityHeaders. For example, three updates that map to one grouping
            // severity give that header 3.
            UpdateSeverity severity = UpdateSeverityBehavior.GetSeverityforGrouping(update.Severity);
            if (!this.sectionCounts.ContainsKey(severity))
            {
                this.sectionCounts[severity] = 0;
            }

            this.sectionCounts[severity] = this.sectionCounts[severity] + 1;
        }

        public void AddEmptyGroup(UpdateSeverity severity, PlaceholderGroupStatus status)
        {
            this.usXtraGridView1.AddEmptyGroup(severity, status);
        }

        public IEnumerable<UpdateBase> GetCheckedUpdates(bool includeChainedUpdates)
        {
            return usXtraGridView1.GetCheckedUpdates(includeChainedUpdates);
        }

        public bool IsAnyUpdateChecked()
        {
            return usXtraGridView1.IsAnyUpdateChecked();
        }

        public bool DisplayWarningMessages(IEnumerable<Notification> enumerable)
        {
            return false;
        }

        public void SelectAllCritical()
        {
            // The bulk change is made under the counter so it skips per-row enforcement. The total
            // size is recomputed once afterwards.
            this.ignoreCheckEvent++;
            try
            {
                this.usXtraGridView1.ChangeCheckStates(
                    true, displayUpdate => displayUpdate.UpdateBase.IsCritical());
                this.presenter.UpdateTotalSizeOfSelectedUpdates();
            }
            finally
            {
                this.ignoreCheckEvent--;
            }
        }

        public void SelectNone()
        {
            this.ignoreCheckEvent++;
            try
            {
                this.usXtraGridView1.ChangeCheckStates(false);
                this.presenter.UpdateTotalSizeOfSelectedUpdates();
            }
            finally
            {
                this.ignoreCheckEvent--;
            }
        }

        public void SaveUpdateList(IEnumerable<UpdateBase> updates)
        {
            this.saveFileDialog1.Filter = UpdateView.Properties.Resources.SaveFileDialogFilters;
            if (this.saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    // The extension comparison is case-sensitive. Anything other than ".pdf",
                    // including ".PDF", is written as plain text.
                    string extension = new FileInfo(this.saveFileDialog1.FileName).Extension;

                    switch (extension)
                    {
                        case ".pdf":
                            UpdateListWriter.WriteFile(this.saveFileDialog1.FileName,
                                updates, new PdfWriter(), Presenter.ParentPresenter.Engine);
                            break;
                        case ".txt":
                        default:
                            UpdateListWriter.WriteFile(this.saveFileDialog1.FileName,
                                updates, new PlaintextWriter(), Presenter.ParentPresenter.Engine);
                            break;
                    }
                }
                catch (IOException)
                {
                    AstMessageBox.Show(UpdateView.Properties.Resources.SaveErrorString,
                        UpdateView.Properties.Resources.SaveErrorTitle, 
                        AstMessageBoxIcon.Warning, AstMessageBoxButtons.OK);
                }
                catch
                {
                    AstMessageBox.Show(UpdateView.Properties.Resources.SaveGeneralError,
                        UpdateView.Properties.Resources.SaveErrorTitle,
                        AstMessageBoxIcon.Warning, AstMessageBoxButtons.OK);
                }
            }
        }

        public void AddSspExpiredWarningToUpdate(UpdateBase update, DateTime sspExpiration)
        {
            Notification notification = new Notification(Presenter.ParentPresenter.Engine.Config, UpdateNotificationType.Link);
            notification.Severity = NotificationSeverity.Warning;
            notification.Title = string.Format(UpdateView.Properties.Resources.SspServiceExpired,
                sspExpiration.ToShortDateString());
            notification.Url = UpdateView.Properties.Resources.SspServiceExpiredMoreInfoURL;
            update.Notifications.Add(notification);
        }

        public void AddSspNotFoundWarningToUpdate(UpdateBase update)
        {
            Notification notification = new Notification(Presenter.ParentPresenter.Engine.Config, UpdateNotificationType.Link);
            notification.Severity = NotificationSeverity.Warning;
            notification.Title = UpdateView.Properties.Resources.SspServiceNotFound;
            notification.Url = UpdateView.Properties.Resources.SspServiceNotFoundMoreInfoURL;
            update.Notifications.Add(notification);
        }

        public void AddIERequiredWarningToUpdate(UpdateBase update, int ieVersion)
        {
            Notification notification = new Notification(Presenter.ParentPresenter.Engine.Config, UpdateNotificationType.General);
            notification.Severity = NotificationSeverity.Critical;
            notification.Title = UpdateView.Properties.Resources.IEVersionRequired;
            update.Notifications.Add(notification);
        }

        public void AddFAT32WarningToUpdate(UpdateBase update)
        {
            Notification notification = new Notification(Presenter.ParentPresenter.Engine.Config, UpdateNotificationType.DriveError);
            notification.Severity = NotificationSeverity.Critical;
            notification.Title = UpdateView.Properties.Resources.FatWarning;
            update.Notifications.Add(notification);
        }

        public void DisableIncludedUpdates()
        {
            // All inclusion flags are cleared first so the second pass works from a clean state. A
            // row is disabled only by the checks made in this pass, never by leftovers from
            // earlier ones.
            foreach (DisplayUpdate displayUpdate in usXtraGridView1.GetDisplayUpdates())
            {
                displayUpdate.DisabledDueToInclusion = false;
            }

            bool refreshNeeded = false;

            foreach (DisplayUpdate displayUpdate in usXtraGridView1.GetDisplayUpdates())
            {
                if (DisableIfIncluded(displayUpdate))
                {
                    refreshNeeded = true;
                }

            }

            if (refreshNeeded)
            {
                usXtraGridView1.RefreshData();
            }
        }


        /// <summary>
        /// Checks whether an included update or any update that chains to it are checked.  If so,
        /// disable the given update.
        /// </summary>
        /// <param name="updateControl"> The display update control to check.</param>
        private bool DisableIfIncluded(DisplayUpdate updateControl)
        {
            List<DisplayUpdate> updates = new List<DisplayUpdate>();

            bool modified = false;

            // updates collects every included row that has been visited. If this row shows up
            // among them (it is reachable from its own inclusions), it is disabled only while it
            // is checked. Otherwise any checked included row disables it outright.
            if (ShouldDisableIfIncluded(updateControl, ref updates))
            {
                //only disable those that are checked
                if (updates.Contains(updateControl))
                {
                    updateControl.DisabledDueToInclusion = updateControl.Checked;
                }
                else
                {
                    updateControl.DisabledDueToInclusion = true;
                }
            }

            // AlreadyIncluded on the update is kept in step with the row flag. Only an actual
            // change reports a modification, which avoids needless grid refreshes.
            if (updateControl.UpdateBase.AlreadyIncluded != updateControl.DisabledDueToInclusion)
            {
                updateControl.UpdateBase.AlreadyIncluded = updateControl.DisabledDueToInclusion;
                modified = true;
            }

            return modified;
        }

        private bool ShouldDisableIfIncluded(DisplayUpdate updateControl, ref List<DisplayUpdate> processedUpdates)
        {
            foreach (UpdateBase includedUpdate in updateControl.UpdateBase.InclusiveUpdates.Values)
            {
                DisplayUpdate includedControl = GetControlForUpdate(includedUpdate);

                // The visited list ends the recursion when inclusion relationships form a cycle.
                if (includedControl != null && !processedUpdates.Contains(includedControl))
                {
                    processedUpdates.Add(includedControl);

                    if (includedControl.Checked || ShouldDisableIfIncluded(includedControl, ref processedUpdates))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public void DisableDuplicateUpdates()
        {
            bool refreshNeeded = false;

            // Duplicate flags and names are rebuilt from scratch each time, so unchecking an
            // update releases the duplicates it had disabled.
            foreach (DisplayUpdate displayUpdate in usXtraGridView1.GetDisplayUpdates())
            {
                displayUpdate.DisabledDueToDuplication = false;
                displayUpdate.DuplicateUpdateNames.Clear();
            }

            foreach (DisplayUpdate displayUpdate in usXtraGridView1.GetDisplayUpdates())
            {
                // Only rows that are effectively checked can disable their duplicates. Visit order
                // matters: once a row has been disabled as a duplicate earlier in the loop, it no
                // longer disables its own duplicates.
                if (displayUpdate.Checked && (!displayUpdate.DisabledDueToInclusion) && !displayUpdate.DisabledDueToDuplication)
                {
                    foreach (UpdateBase duplicateUpdate in displayUpdate.UpdateBase.DuplicateUpdates)
                    {
                        DisplayUpdate duplicateControl = GetControlForUpdate(duplicateUpdate);
                        if (duplicateControl != null)
                        {
                            duplicateControl.DisabledDueToDuplication = true;
                            duplicateControl.DuplicateUpdateNames.Add(displayUpdate.DisplayTitle);
                            refreshNeeded = true;
                        }
                    }
                }
            }

            if (refreshNeeded)
            {
                usXtraGridView1.RefreshData();
            }
        }

        private DisplayUpdate GetControlForUpdate(UpdateBase update)
        {
            return usXtraGridView1.GetDisplayUpdate(update.Id);
        }

        public void DisplayNoUpdatesAvailable()
        {
            this.usXtraUpdateDescription1.DisplayNoUpdatesAvailable();
        }

        public void DisplayView(bool showList, bool showInfo)
        {
        }

        public void EnforceRequiredUpdates(List<UpdateBase> updates)
        {
            // ignoreCheckEvent is a reentrancy counter rather than a flag. Nested calls such as
            // SetUpdateChecked increment and decrement it, and ItemChecked ignores events while it
            // is above zero. Without it, every programmatic check would start another round of
            // enforcement.
            this.ignoreCheckEvent++;
            try
            {
                // Snapshot taken before any enforcement. It is the restore point if a later update
                // in the list is cancelled. It excludes chained updates, so only rows the user
                // ticked directly are restored.
                var currentlyChecked = new List<UpdateBase>(this.GetCheckedUpdates(false));

                foreach (var update in updates)
                {
                    // Stops at the first update whose dependency check is refused or cancelled. At
                    // that point, updates in the passed list get their check state flipped back
                    // and every other row returns to its checked state from before the call. This
                    // undoes whatever earlier iterations had already changed.
                    if (!this.EnforceRequiredUpdates(update))
                    {
                        foreach (DisplayUpdate checkedUpdate in this.usXtraGridView1.GetDisplayUpdates())
                        {
                            if (updates.Contains(checkedUpdate.UpdateBase))
                            {
                                // The rows in the list were toggled by the user just before this
                                // call. Inverting them undoes that toggle, so this relies on each
                                // of them having changed exactly once.
                                SetUpdateChecked(checkedUpdate.UpdateBase, !checkedUpdate.Checked); // Invert
                            }
                            else
                            {
                                SetUpdateChecked(checkedUpdate.UpdateBase, currentlyChecked.Contains(checkedUpdate.UpdateBase)); // Restore
                            }
                        }
                        break;
                    }
                }
            }
            finally
            {
                this.ignoreCheckEvent--;
            }
        }

        /// <summary>
        /// Examines dependency relationships and updates checked states to reflect them. If the update has required updates,
        /// the UI will be updated to show those updates checked. If the update has disallowed updates, those updates will
        /// not be checked.
        /// </summary>
        /// <param name="update">The update whose dependencies should be enforced on checked update list.</param>
        /// <returns>True if updates should be installed; False if the operation should be cancelled.</returns>
        public bool EnforceRequiredUpdates(UpdateBase update)
        {
            if (this.IsUpdateChecked(update))
            {
                foreach (var requiredDependency in update.RequiredDependencies)
                {
                    // A required dependency whose smallest candidate needs SSP, with no serial
                    // number or an expired one, cancels the check outright. In that case nothing
                    // is collected and no dialog is shown.
                    if (requiredDependency.SmallestAntidependent.SspRequired)
                    {
                        var sspStatus = this.presenter.ParentPresenter.Engine.SerialNumberManager.GetSspStatusForUpdate(
                            requiredDependency.SmallestAntidependent);

                        if ((sspStatus == SerialNumberSSPStatus.NoSerialNumber) ||
                            (sspStatus == SerialNumberSSPStatus.Expired))
                        {
                            var message = string.Format(Properties.Resources.RequiredUpdateSSPExpiredMessage,
                                requiredDependency.SmallestAntidependent.GetDisplayName(), update.GetDisplayName());
                            AstMessageBox.Show(message, null,
                                AstMessageBoxIcon.Warning, AstMessageBoxButtons.OK);
                            return false;
                        }
                    }
                }

                List<UpdateBase> requiredUpdates = new List<UpdateBase>();
                List<UpdateBase> disallowedUpdates = new List<UpdateBase>();

                // Required updates are collected before disallowed ones because that collection
                // also adds disallowed updates found transitively. The later direct pass then
                // skips duplicates.
                this.CollectRequiredUpdates(
                    update.RequiredDependencies, ref requiredUpdates, ref disallowedUpdates);

                this.CollectDisallowedUpdates(
                    update.DisallowedDependencies, ref disallowedUpdates);

                // Show a warning message to the user if further updates need to be selected to
                // meet required dependencies. Cancel the operation if the user chooses to. Uncheck all newly checked
                // disallowed updates.
                var requiredMessage = string.Format(Properties.Resources.RequiredUpdatesMessage, update.GetDisplayName());

                // Both confirmation dialogs have to be accepted before any check state changes. A
                // cancel here leaves the grid untouched for this update.
                var requirementsMet = this.ShowRequiredUpdatesMessage(requiredMessage, requiredUpdates);
                if (!requirementsMet)
                {
                    return false;
                }

                var disallowedMessage = string.Format(Properties.Resources.DisallowedUpdatesMessage, update.GetDisplayName());

                requirementsMet = this.ShowRequiredUpdatesMessage(disallowedMessage, disallowedUpdates);
                if (!requirementsMet)
                {
                    return false;
                }

                // Enforce required update checked states to reflect our check.
                foreach (var requiredUpdate in requiredUpdates)
                {
                    this.SetUpdateChecked(requiredUpdate, true);
                }

                // Enforce disallowed update checked states to reflect our check.
                foreach (var disallowedUpdate in disallowedUpdates)
                {
                    this.SetUpdateChecked(disallowedUpdate, false);
                }
            }
            else
            {
                // Check to see if a checked update requires the disabled one - if so, bring it to our attention.
                List<UpdateBase> dependentUpdates = new List<UpdateBase>();
                // Unchecking an update collects the checked updates that end up with no satisfied
                // dependency. After confirmation they are unchecked as well.
                this.CollectDependentUpdates(update.DependentDependencies, ref dependentUpdates);

                // Display a warning message to the user that the resulting installation may not successfully
                // update the software.
                var dependentMessage = string.Format(Properties.Resources.DependentUpdatesMessage, update.GetDisplayName());

                var dependencyOverlook = this.ShowRequiredUpdatesMessage(dependentMessage, dependentUpdates);
                if (!dependencyOverlook)
                {
                    return false;
                }

                // Enforce dependent update checked states to reflect our check.
                foreach (var dependentUpdate in dependentUpdates)
                {
                    this.SetUpdateChecked(dependentUpdate, false);
                }
            }

            return true;
        }

        /// <summary>
        /// Collects all of the updates that are required (either directly or indirectly) due to a given set of 
        /// dependencies. Additionally collects all of the updates that are disallowed (either directly or indirectly) in
        /// the process.
        /// </summary>
        /// <param name="requiredDependencyClusters">The set of dependencies to collect updates from.</param>
        /// <param name="requiredUpdates">The set to collect required updates into.</param>
        /// <param name="disallowedUpdates">The set to collect disallowed updates into.</param>
        private void CollectRequiredUpdates(IEnumerable<DependencyCluster> requiredDependencyClusters,
            ref List<UpdateBase> requiredUpdates, ref List<UpdateBase> disallowedUpdates)
        {
            // Fetch the list of updates that could satisfy required dependencies.
            List<UpdateBase> updatesToConsider = new List<UpdateBase>();
            foreach (var requiredDependency in requiredDependencyClusters)
            {
                // Check to see if any of the updates that could satisfy this dependency are checked - if so, then there's no
                // need to grab a representative update to add to the list.
                bool dependencySatisfied = false;
                foreach (var antidependent in requiredDependency.GetAntidependents())
                {
                    // Any checked candidate satisfies the dependency. Only when none is checked is
                    // the smallest one pulled in.
                    if (this.IsUpdateChecked(antidependent))
                    {
                        dependencySatisfied = true;
                        break;
                    }
                }

                // If no updates are checked for this dependency, add the smallest one to the list of updates we need to
                // consider.
                if (!dependencySatisfied)
                {
                    updatesToConsider.Add(requiredDependency.SmallestAntidependent);
                }
            }

            // Now that we have a list of updates to consider, investigate their dependencies.
            foreach (var update in updatesToConsider)
            {
                // If we already considered the update, there's no need to explore its dependencies, as they will have been
                // already explored.
                if (requiredUpdates.Contains(update))
                    continue;

                // Add the update to the list of updates we need to consider.
                requiredUpdates.Add(update);

                // Enforce the requirements of this update.
                this.CollectRequiredUpdates(update.RequiredDependencies, ref requiredUpdates, ref disallowedUpdates);

                // Uncheck disallowed updates of this update.
                this.CollectDisallowedUpdates(update.DisallowedDependencies, ref disallowedUpdates);
            }
        }

        /// <summary>
        /// Collects all of the updates that are disallowed (either directly or indirectly) due to a given set of
        /// dependencies.
        /// </summary>
        /// <param name="disallowedDependencyClusters">The set of disallowed dependencies to collect updates from.</param>
        /// <param name="disallowedUpdates">The set to collect disallowed updates into.</param>
        private void CollectDisallowedUpdates(
            IEnumerable<DependencyCluster> disallowedDependencyClusters, ref List<UpdateBase> disallowedUpdates)
        {
            // Check and collect any disallowed updates.
            foreach (var disallowedDependency in disallowedDependencyClusters)
            {
                foreach (var disallowed in disallowedDependency.GetAntidependents())
                {
                    // Only checked updates need unchecking. The containment check also stops
                    // recursion when dependent chains loop back.
                    if (this.IsUpdateChecked(disallowed) && !disallowedUpdates.Contains(disallowed))
                    {
                        disallowedUpdates.Add(disallowed);

                        // Collect dependent updates of this update, because they need to be unchecked as well.
                        this.CollectDependentUpdates(disallowed.DependentDependencies, ref disallowedUpdates);
                    }
                }
            }
        }

        /// <summary>
        /// Collects all of the updates that depend on (either directly or indirectly) a given set of dependencies.
        /// </summary>
        /// <param name="dependentDependencyClusters">The set of dependent dependencies to collect updates from.</param>
        /// <param name="dependentUpdates">The set to collect dependent updates into.</param>
        private void CollectDependentUpdates(
            IEnumerable<DependencyCluster> dependentDependencyClusters, ref List<UpdateBase> dependentUpdates)
        {
            // Fetch the list of updates whose checked states are affected by our selection.
            List<UpdateBase> updatesToConsider = new List<UpdateBase>();
            foreach (var dependentDependency in dependentDependencyClusters)
            {
                // Only enact the dependency if the dependent is checked.
                if (!IsUpdateChecked(dependentDependency.Dependent))
                    continue;

                // Check to see if we need to do any further work to ensure that this dependency is accounted for (i.e. if one
                // of its antidependents is checked).
                bool partiallyFulfilled = false;
                foreach (var antidependent in dependentDependency.GetAntidependents())
                {
                    // A candidate already marked for unchecking does not count as fulfilling the
                    // dependency. This is what makes removal cascade along a chain.
                    var checkedPartialFill = this.IsUpdateChecked(antidependent);

                    if (checkedPartialFill && !dependentUpdates.Contains(antidependent))
                    {
                        partiallyFulfilled = true;
                        break;
                    }
                }

                // Since none of the updates that could satisfy this dependency are checked, the dependent
                // has to be considered as well.
                if (!partiallyFulfilled)
                {
                    updatesToConsider.Add(dependentDependency.Dependent);
                }
            }

            // Now that we have a list of updates to consider, investigate their dependencies.
            foreach (var update in updatesToConsider)
            {
                // If we already considered the update, there's no need to explore its dependencies, as they will have been
                // already explored.
                if (dependentUpdates.Contains(update))
                    continue;

                // Add the update to the list of updates we need to consider.
                dependentUpdates.Add(update);

                // If anything depends on this update, add it to the list of updates we need to consider.
                this.CollectDependentUpdates(update.DependentDependencies, ref dependentUpdates);
            }
        }

        /// <summary>
        /// Checks or unchecks a given update if it exists in the update pane.
        /// </summary>
        /// <param name="update">The update to check or uncheck</param>
        /// <param name="checkState">The check state to give the update.  If true, we check it, false, we uncheck it</param>
        public void SetUpdateChecked(UpdateBase update, bool checkState)
        {
            // In access modes that allow no changes, the check is ignored without notice. In
            // critical-only mode, only critical updates can be changed.
            switch (Presenter.ParentPresenter.Engine.GetAccessMode())
            {
                case AccessMode.NoUpdates:
                case AccessMode.InstallationMediaNationalInstruments:
                case AccessMode.InstallationMediaUser:
                case AccessMode.ViewOnly:
                    return;

                case AccessMode.CriticalOnly:
                    if (!update.IsCritical())
                        return;
                    break;

                case AccessMode.All:
                default:
                    break;
            }

            // The increment keeps the programmatic Checked change from coming back through
            // ItemChecked.
            ignoreCheckEvent++;
            try
            {
                bool refreshNeeded = false;
                DisplayUpdate displayUpdate = usXtraGridView1.GetDisplayUpdate(update.Id);

                // Updates that are not in the grid, or that already have the requested state,
                // cause no redisplay.
                if (displayUpdate != null && displayUpdate.Checked != checkState)
                {
                    displayUpdate.Checked = checkState;
                    refreshNeeded = true;
                }

                if (refreshNeeded)
                {
                    usXtraGridView1.DisplayUpdates();
                }
            }
            finally
            {
                ignoreCheckEvent--;
            }
        }

        /// <summary>
        /// Unchecks all updates.
        /// </summary>
        public void UncheckAllUpdates()
        {
            foreach (DisplayUpdate displayUpdate in usXtraGridView1.GetDisplayUpdates())
            {
                displayUpdate.Checked = false;
            }
            usXtraGridView1.DisplayUpdates();
        }

        /// <summary>
        /// Displays a pop up message to the user when required updates need to be chained to meet selected dependency
        /// requirements of the last chained/unchained update.
        /// </summary>
        /// <param name="message">Message to display to user.</param>
        /// <param name="requiredUpdates">Set of updates required to be checked to meet requirements of last chained/unchained update.
        /// If empty, no pop up will be displayed and the method will terminate.</param>
        /// <returns>True if the user wishes to continue checking/unchecking the update; false otherwise.</returns>
        public bool ShowRequiredUpdatesMessage(string message, List<UpdateBase> requiredUpdates)
        {
            // An empty list means nothing to confirm and is treated as acceptance without showing
            // a dialog.
            if (requiredUpdates.Count > 0)
            {
                // ParentForm supplies the caption and owner, so this is valid only while the page
                // sits on a form.
                using (RequiredUpdatesMessage requiredMessage = new RequiredUpdatesMessage(message, ParentForm.Text, requiredUpdates))
                {
                    DialogResult res = requiredMessage.ShowDialog(ParentForm);
                    return (res == DialogResult.OK);
                }
            }
            else
            {
                return true;
            }
        }

        private bool IsUpdateChecked(UpdateBase update)
        {
            if (null != update)
            {
                var checkedUpdate = usXtraGridView1.GetDisplayUpdate(update.Id);
                if (checkedUpdate != null)
                {
                    // An update counts as checked only when it is not also disabled by inclusion
                    // or duplication. A null update or an update without a row counts as
                    // unchecked.
                    return checkedUpdate.Checked && !checkedUpdate.DisabledDueToInclusion && !checkedUpdate.DisabledDueToDuplication;
                }
            }

            return false;
        }

        public bool DisplayNewNotificationsMessage(bool critical, OptionsDownloadMode downloadMode)
        {
            if (downloadMode == OptionsDownloadMode.IncompatibilityPopup)
            {
                DialogResult res = AstMessageBox.Show(
                    critical ? UpdateView.Properties.Resources.IncompatibilitiesPrompt_Critical :
                    UpdateView.Properties.Resources.IncompatibilitiesPrompt_Warning,
                    icon: critical ? AstMessageBoxIcon.Error : AstMessageBoxIcon.Warning,
                    buttons: AstMessageBoxButtons.ViewIncompatibilitiesProceedWithInstallation);
                return (res == DialogResult.No);
            }
            else  // DownloadOnly
            {
                DialogResult res = AstMessageBox.Show(
                    Properties.Resources.IncompatibilitiesPrompt_Save,
                    icon: critical ? AstMessageBoxIcon.Error : AstMessageBoxIcon.Warning,
                    buttons: AstMessageBoxButtons.ViewIncompatibilitiesProceedWithDownload);
                return (res == DialogResult.No);
            }
        }

        public bool RefreshShownUpdates()
        {
            // Get new update icon, text, description, and install status.
            usXtraGridView1.RefreshData();
            usXtraUpdateDescription1.RefreshData(displayingUpdates);

            return true;
        }

        public void BringIncompatibilitiesToTop()
        {
            usXtraGridView1.BringIncompatibilitiesToTop();
        }

        public void DisplayHiddenUpdateCount(int hiddenCount)
        {
            // A count of 0 hides the line, 1 uses the singular text, and any other value,
            // including negative ones, goes through the plural format.
            switch (hiddenCount)
            {
                case 0:
                    layoutControlItemUpdatesHidden.Visibility = LayoutVisibility.Never;
                    break;
                case 1:
                    updatesHiddenLabel.Text = UpdateView.Properties.Resources.SingleUpdateHidden;
                    layoutControlItemUpdatesHidden.Visibility = LayoutVisibility.Always;
                    break;
                default:
                    updatesHiddenLabel.Text = string.Format(UpdateView.Properties.Resources.MultipleUpdatesHidden, hiddenCount);
                    layoutControlItemUpdatesHidden.Visibility = LayoutVisibility.Always;
                    break;
            }
        }


        #endregion

        #region Private Fields

        private List<LayoutControlItem> chainedUpdateItems;
        private List<LayoutControlItem> notificationItems;

        /// <summary>
        /// Above zero while check states are changed programmatically. ItemChecked then does
        /// nothing.
        /// </summary>
        int ignoreCheckEvent = 0;

        // Number of added updates per grouping severity.
        Dictionary<UpdateSeverity, int> sectionCounts;

        // Whether there are any updates displayed at all.
        bool displayingUpdates;

        #endregion

    }
}
