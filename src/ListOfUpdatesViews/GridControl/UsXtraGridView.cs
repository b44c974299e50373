using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using PriroRio.Common;
using PriroRio.UpdateView.Properties;

namespace PriroRio.UpdateView.ListOfUpdatesViews.GridControl
{
    public partial class UsXtraGridView : DevExpress.XtraEditors.XtraUserControl
    {
        #region Constants
        /// <summary>
        /// Progress bar control height.
        /// </summary>
        private const int ProgressBarMaxHeight = 18;
        #endregion

        #region Members
        private List<DisplayUpdate> installingUpdates;
        private Dictionary<string, int> installingUpdatesLookup;
        private Dictionary<string, DisplayUpdate> displayUpdatesLookup;
        private UsXtraGridPage parentPage;
        private Dictionary<int, PlaceholderGroupStatus> placeholderGroupLookup;
        private System.Drawing.Font boldIndicatorFont;
        #endregion

        #region Properties
        /// <summary>
        /// The parent page of this control
        /// </summary>
        public UsXtraGridPage ParentPage
        {
            get { return parentPage; }
            set { parentPage = value; }
        }

        /// <summary>
        /// Full list of updates. Individual updates may or may not be visible, but all data is stored
        /// and processed from this list of display updates.
        /// </summary>
        public List<DisplayUpdate> DisplayUpdateItems { get; set; }

        /// <summary>
        /// Current data source of the control
        /// </summary>
        public List<DisplayUpdate> CurrentDataSource
        {
            get
            {
                return this.gridControl.DataSource as List<DisplayUpdate>;
            }
        }

        /// <summary>
        /// The various types of items in this control can check state rules
        /// </summary>
        /// <param name="update"></param>
        /// <returns></returns>
        public delegate bool CanChangeState(DisplayUpdate update);
        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor. Sets sorting and groupings, grid rules.
        /// </summary>
        public UsXtraGridView()
        {
            InitializeComponent();

            //Make the severity column header bold.
            this.colSeverity.AppearanceHeader.Options.UseFont = true;
            this.colSeverity.AppearanceHeader.Font = ResourceUtils.CreateFont(10, System.Drawing.FontStyle.Bold);
            // Group row font to be bold.
            gridView.Appearance.GroupRow.Options.UseFont = true;
            gridView.Appearance.GroupRow.Font = ResourceUtils.CreateFont(10, System.Drawing.FontStyle.Bold);

            // The progress column is visible in the designer but hidden at start. It is meant to
            // be shown only during download and install.
            this.ShowProgressColumn(false);

            placeholderGroupLookup = new Dictionary<int, PlaceholderGroupStatus>();
            displayUpdatesLookup = new Dictionary<string, DisplayUpdate>();
        }
        #endregion

        #region Grid Data Control Methods
        /// <summary>
        /// Displays the list of updates currently installing. Flattens the list of updates because there
        /// may be checked updates that are duplicated in chained updates of other updates.
        /// </summary>
        public void ShowInstallingSource()
        {
            RefreshInstallingUpdates();
            this.gridControl.DataSource = this.installingUpdates;
        }

        /// <summary>
        /// Displays the data source of the items in the display update list.
        /// </summary>
        public void ShowDisplaySource()
        {
            this.gridControl.DataSource = this.DisplayUpdateItems;
        }

        /// <summary>
        /// Adds an update to the display update source.
        /// </summary>
        /// <param name="update">The update to add</param>
        /// <param name="updateChecked">Whether the update is checked off for inclusion</param>
        /// <param name="userEntitledToUpdate">Whether the user is allowed to access this update</param>
        /// <param name="canHide">Whether the update is able to be hidden from display</param>
        public void AddUpdate(UpdateBase update, bool updateChecked, bool userEntitledToUpdate, bool canHide)
        {
            DisplayUpdate du = new DisplayUpdate(update, updateChecked, userEntitledToUpdate, canHide);
            SetHighestSeverityIcon(du);
            // The severity icon is computed before the update joins the list, so the first refresh
            // already shows it.
            this.DisplayUpdateItems.Add(du);
            // Add throws when an update id is already present, so each id can be added only once
            // between resets.
            displayUpdatesLookup.Add(update.Id, du);
        }

        /// <summary>
        /// Adds a placeholder display update denoting an empty severity group
        /// </summary>
        /// <param name="severity">The category severity of the display update</param>
        /// <param name="status">The status of the display update</param>
        public void AddEmptyGroup(UpdateSeverity severity, PlaceholderGroupStatus status)
        {
            // Any status other than the two empty ones leaves the message empty.
            string message = string.Empty;
            switch (status)
            {
                case PlaceholderGroupStatus.EmptyAndCheckable:
                    message = Resources.ExpandToCheck_Status;
                    break;
                case PlaceholderGroupStatus.EmptyAndNonActive:
                    message = Resources.UpdateListSectionTitle_Empty;
                    break;
            }
            DisplayUpdate du = new DisplayUpdate(severity, status, message);
            // Placeholders are not put in displayUpdatesLookup, so GetDisplayUpdate never returns
            // them.
            this.DisplayUpdateItems.Add(du);
        }

        /// <summary>
        /// Resets the control to an empty data grid.
        /// </summary>
        public void Reset()
        {
            // The data source is bound only when the list is first created. Later resets clear the
            // same list in place, so the grid stays bound to it.
            if(this.DisplayUpdateItems == null)
            {
                this.DisplayUpdateItems = new List<DisplayUpdate>();
                this.gridControl.DataSource = this.DisplayUpdateItems;
            }
            this.DisplayUpdateItems.Clear();
            displayUpdatesLookup.Clear();
        }

        /// <summary>
        /// Refreshes the display of updates in the grid.
        /// </summary>
        public void DisplayUpdates()
        {
            this.gridControl.RefreshDataSource();
            // The hosting page's inclusion pass runs before the focused row's details are shown.
            this.parentPage.DisableIncludedUpdates();
            this.UpdateColumnWidths();
            // This runs after the refresh so that the group row handles it stores match the
            // current grouping.
            this.PopulatePlaceholderLookup();

            //populate the update info with the currently-selected update (if any)
            DisplayUpdate update = GetUpdateForRow(gridView.FocusedRowHandle);
            DisplayUpdateInformation(update);
        }

        /// <summary>
        /// Maps each top-level severity group that contains a placeholder row to that placeholder's
        /// status. This must run after the data source is refreshed, because group row handles
        /// change whenever the grid regroups.
        /// </summary>
        private void PopulatePlaceholderLookup()
        {
            this.placeholderGroupLookup.Clear();
            for (int i = 0; i < this.CurrentDataSource.Count; i++)
            {
                if (CurrentDataSource[i].IsPlaceholder)
                {
                    int rowHandle = this.gridView.GetRowHandle(i);
                    int groupRowHandle = this.gridView.GetParentRowHandle(rowHandle);
                    // The data row's parent is the software-type group and its parent is the
                    // severity group, matching the grid's two grouping levels. The severity
                    // group's row handle is the key that CustomDrawGroupRow, GroupRowExpanding and
                    // GetUpdateForRow look up.
                    int categoryRowHandle = this.gridView.GetParentRowHandle(groupRowHandle);
                    // Only the first placeholder found in a severity group sets that group's
                    // status.
                    if (!placeholderGroupLookup.ContainsKey(categoryRowHandle))
                    {
                        placeholderGroupLookup[categoryRowHandle] = CurrentDataSource[i].PlaceholderStatus;
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes the grid row data and updates the viewable display rows.
        /// </summary>
        public void RefreshData()
        {
            //recalculate severity icons
            foreach (DisplayUpdate du in GetDisplayUpdates())
            {
                SetHighestSeverityIcon(du);
            }

            gridView.RefreshData();
        }

        /// <summary>
        /// Populates the installing update list based on the installed update list, also flattens it.
        /// </summary>
        private void RefreshInstallingUpdates()
        {
            // The lists are created on first use and cleared on every later call, so repeated
            // calls rebuild them from the current check states.
            if (installingUpdates == null)
            {
                installingUpdates = new List<DisplayUpdate>();
            }
            installingUpdates.Clear();
            if (installingUpdatesLookup == null)
            {
                installingUpdatesLookup = new Dictionary<string, int>();
            }
            installingUpdatesLookup.Clear();

            if (this.DisplayUpdateItems != null)
            {
                // Only checked updates that are not disabled by inclusion or duplication are
                // installed; this is the same filter GetCheckedUpdates uses.
                foreach (DisplayUpdate original in GetDisplayUpdates())
                {
                    if ((original.Checked) && (!original.DisabledDueToInclusion) && (!original.DisabledDueToDuplication) )
                    {
                        // A copy of the entry in DisplayUpdateItems, so clearing
                        // IncludeChainedUpdatesInDisplaySize and CanHide here leaves the full list
                        // as it was.
                        DisplayUpdate du = new DisplayUpdate(original.UpdateBase, original.Checked, !original.SspLocked, original.CanHide);
                        SetHighestSeverityIcon(du);
                        du.IncludeChainedUpdatesInDisplaySize = false;
                        du.CanHide = false;
                        this.installingUpdates.Add(du);
                        // The stored index points into installingUpdates, so both collections must
                        // be cleared and filled together.
                        installingUpdatesLookup.Add(du.UpdateBase.Id, installingUpdates.Count-1);

                        List<UpdateBase> chainedUpdates = new List<UpdateBase>();
                        original.UpdateBase.GetChainedUpdatesRecursive(ref chainedUpdates);
                        foreach (UpdateBase update in chainedUpdates)
                        {
                            DisplayUpdate chainedDU = new DisplayUpdate(update, true, true, false);
                            // A chained update already listed, whether checked directly or chained
                            // from an earlier update, is skipped, so each id appears only once in
                            // the installing list.
                            if (!this.installingUpdatesLookup.ContainsKey(chainedDU.UpdateBase.Id))
                            {
                                this.installingUpdates.Add(chainedDU);
                                installingUpdatesLookup.Add(chainedDU.UpdateBase.Id, installingUpdates.Count - 1);
                            }
                        }
                    }
                }
            }
        }
        #endregion

        #region Progress Bar Methods
        /// <summary>
        /// Shows or hides the progress bar column.
        /// </summary>
        /// <param name="show"></param>
        public void ShowProgressColumn(bool show)
        {
            this.colProgress.Visible = show;
        }

        /// <summary>
        /// Sets the current progress value for a given update, identified by the update's id.
        /// </summary>
        /// <param name="id"></param>
        /// <param name="max"></param>
        /// <param name="value"></param>
        public void SetCurrentProgressForItem(string id, int max, int value)
        {
            if (String.IsNullOrEmpty(id))
            {
                return;
            }

            // An index of -1 means the id is not among the installing updates, and the call then
            // changes nothing.
            int installingUpdatesIndex = -1;
            if (this.installingUpdatesLookup.ContainsKey(id))
            {
                installingUpdatesIndex = this.installingUpdatesLookup[id];
            }
            else
            {
                // A missing id is searched for by a linear scan, and a match is cached for later
                // calls. The scan does not stop at the first match, so a second entry with the
                // same id would make Add throw on the duplicate key.
                for (int i = 0; i < this.installingUpdates.Count; ++i)
                {
                    if (this.installingUpdates[i].UpdateBase.Id == id)
                    {
                        installingUpdatesIndex = i;
                        this.installingUpdatesLookup.Add(id, installingUpdatesIndex);
                    }
                }
            }

            if (installingUpdatesIndex != -1)
            {
                // Progress is stored as a percentage; a max of 0 stores -1, which makes the
                // progress column show the marquee bar instead of a filled one. A max of exactly
                // 100 uses the value as given. Any other max is scaled through a long so large
                // values cannot overflow, e.g. value 3,000 of max 12,000 gives 100 * 3000 / 12000
                // = 25.
                installingUpdates[installingUpdatesIndex].Progress = (max != 0) ? (max != 100) ? (int)(100L * value / max) : value : -1;
                gridView.RefreshData();
            }
        }
        #endregion

        #region Incompatibility Methods

        public void BringIncompatibilitiesToTop()
        {
            for (int i = 0; i < this.gridView.DataRowCount; i++)
            {
                // Data rows are walked by index 0..DataRowCount-1, which are used here as row
                // handles.
                DisplayUpdate du = GetUpdateForRow(i);
                var severity = GetHighestNotificationSeverityForUpdate(du.UpdateBase, UpdateNotificationType.Incompatible);
                // An incompatibility at Information level does not count, so only more severe ones
                // move focus. The loop stops at the first matching row.
                if (severity != null && severity != NotificationSeverity.Information)
                {
                    this.gridView.MakeRowVisible(i,false);
                    this.gridView.FocusedRowHandle = i;
                    break;
                }
            }
        }

        #endregion Incompatibility Methods

        #region Grid Icon Display Methods

        public void ExpandAllGroups()
        {
            this.gridView.ExpandAllGroups();
        }

        /// <summary>
        /// Sets the severity icon display for a display update, marking it as critical, highly recommended,
        /// or incompatible with the current configuration.
        /// </summary>
        /// <param name="displayUpdate"></param>
        private void SetHighestSeverityIcon(DisplayUpdate displayUpdate)
        {
            var severity = GetHighestNotificationSeverityForUpdate(displayUpdate.UpdateBase);

            // if update has no notification severity, clear the severity icon and tooltip
            if (!severity.HasValue)
            {
                displayUpdate.SeverityIcon = null;
                displayUpdate.SeverityIconTooltip = null;
                return;
            }

            // otherwise set its icon and tooltip based on its highest notification severity
            switch (severity.GetValueOrDefault())
            {
                case NotificationSeverity.Critical:
                case NotificationSeverity.SystemCritical:
                    displayUpdate.SeverityIcon = Resources.CriticalIcon;
                    displayUpdate.SeverityIconTooltip = Resources.CriticalIconTooltip;
                    break;
                case NotificationSeverity.Warning:
                    displayUpdate.SeverityIcon = Resources.WarningIcon;
                    displayUpdate.SeverityIconTooltip = Resources.WarningIconTooltip;
                    break;
                case NotificationSeverity.Alert:
                    displayUpdate.SeverityIcon = Resources.AlertIcon;
                    displayUpdate.SeverityIconTooltip = null;
                    break;
                default:
                    displayUpdate.SeverityIcon = null;
                    displayUpdate.SeverityIconTooltip = null;
                    break;
            }
        }

        /// <summary>
        /// Gets an update's highest severity among its notifications
        /// </summary>
        /// <param name="update">the target update</param>
        /// <param name="filterByType">restricts evaluation to only notifications of this type</param>
        /// <returns>the update's highest notification severity</returns>
        private NotificationSeverity? GetHighestNotificationSeverityForUpdate(UpdateBase update, UpdateNotificationType? filterByType = null)
        {
            NotificationSeverity? severity = null;
            if (update != null)
            {
                foreach (var notification in update.Notifications)
                {
                    // if only considering a specific type of notification and this isn't it, skip it
                    if (filterByType.HasValue && notification.NotificationType != filterByType.GetValueOrDefault())  continue;

                    // if this notification's severity is higher than the update's current maximum severity, update the maximum
                    if (severity == null)
                    {
                        severity = notification.Severity;
                    }
                    else if (severity.GetValueOrDefault() < notification.Severity)
                    {
                        severity = notification.Severity;
                    }
                }
            }
            return severity;
        }
        #endregion

        #region Check Methods
        /// <summary>
        /// Gets all the non-placeholder display updates in the DisplayUpdateItems list
        /// </summary>
        /// <returns></returns>
        public IEnumerable<DisplayUpdate> GetDisplayUpdates()
        {
            foreach (DisplayUpdate du in this.DisplayUpdateItems)
            {
                if (!du.IsPlaceholder)
                {
                    yield return du;
                }
            }
        }

        /// <summary>
        /// Returns the display update with the given ID. Returns null if not found.
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public DisplayUpdate GetDisplayUpdate(string id)
        {
            // A null id makes ContainsKey throw rather than return null.
            if (!displayUpdatesLookup.ContainsKey(id))
            {
                return null;
            }
            return displayUpdatesLookup[id];
        }

        /// <summary>
        /// Sets the check state of all updates.
        /// </summary>
        /// <param name="checkState"></param>
        public void ChangeCheckStates(bool checkState, CanChangeState changeStateAllowed)
        {
            foreach (DisplayUpdate du in GetDisplayUpdates())
            {
                if (changeStateAllowed(du))
                {
                    du.Checked = checkState;
                }
            }
            // The grid is redrawn once after all the check states have changed.
            DisplayUpdates();
        }

        public void ChangeCheckStates(bool checkState)
        {
            this.ChangeCheckStates(checkState, (DisplayUpdate x) => { return true; });
        }

        /// <summary>
        /// Returns true if any update in the download list is checked.
        /// </summary>
        /// <returns></returns>
        public bool IsAnyUpdateChecked()
        {
            foreach (DisplayUpdate du in GetDisplayUpdates())
            {
                if (du.Checked)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets all the checked updates.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<UpdateBase> GetCheckedUpdates(bool includeChainedUpdates)
        {
            // Without this check, GetDisplayUpdates would throw on a null list.
            if (this.DisplayUpdateItems == null)
            {
                yield break;
            }
            foreach (DisplayUpdate du in GetDisplayUpdates())
            {
                if ((du.Checked) && (!du.DisabledDueToInclusion) && (!du.DisabledDueToDuplication))
                {
                    yield return du.UpdateBase;
                    if (includeChainedUpdates)
                    {
                        // Only the direct chained updates are returned here, while
                        // RefreshInstallingUpdates expands them recursively.
                        foreach (UpdateBase update in du.UpdateBase.ChainedUpdates)
                        {
                            yield return update;
                        }
                    }
                }
            }
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Fits the column widths to their contents.
        /// </summary>
        private void UpdateColumnWidths()
        {
            this.gridView.BestFitColumns();
        }

        /// <summary>
        /// For ordering the column groups by correct level.
        /// </summary>
        /// <param name="columnLevel"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        private int GetPriority(int columnLevel, string text)
        {
            // Level 0 is the severity grouping and level 1 the software type, so the sections sort
            // in a fixed order rather than alphabetically. Severity captions are matched by prefix
            // and software-type captions exactly.
            switch (columnLevel)
            {
                case 0:
                    {
                        if (text.StartsWith(Resources.UpdateListSectionTitle_Urgent)) return 1;
                        else if (text.StartsWith(Resources.UpdateListSectionTitle_Critical)) return 2;
                        else if (text.StartsWith(Resources.UpdateListSectionTitle_Patch)) return 3;
                        else if (text.StartsWith(Resources.UpdateListSectionTitle_Other)) return 1000;
                    }
                    break;
                case 1:
                    {
                        if (text.Equals(Resources.Control_adeSection)) return 0;
                        else if (text.Equals(Resources.Control_applicationSection)) return 1;
                        else if (text.Equals(Resources.Control_driverSection)) return 4;
                        else if (text.Equals(Resources.Control_firmwareSection)) return 8;
                        else if (text.Equals(Resources.Control_moduleSection)) return 2;
                        else if (text.Equals(Resources.Control_referenceSection)) return 9;
                        else if (text.Equals(Resources.Control_runTimeSection)) return 5;
                        else if (text.Equals(Resources.Control_toolkitSection)) return 3;
                        else if (text.Equals(Resources.Control_utilitySection)) return 6;
                    }
                    break;
                default:
                    break;
            }
            return 100;
        }

        /// <summary>
        /// For ordering the column groups by correct level.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_CustomColumnSort(object sender, DevExpress.XtraGrid.Views.Base.CustomColumnSortEventArgs e)
        {
            // A null group value is compared as an empty string. A caption with no match gets
            // priority 100, which sorts after the known entries, except that Other at level 0
            // sorts last with 1000.
            int priority1 = GetPriority(e.Column.GroupIndex, (e.Value1 == null) ? string.Empty : e.Value1.ToString());
            int priority2 = GetPriority(e.Column.GroupIndex, (e.Value2 == null) ? string.Empty : e.Value2.ToString());

            e.Result = Comparer<int>.Default.Compare(priority1, priority2);
            e.Handled = true;
        }

        /// <summary>
        /// Colors the group name rows.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            e.Handled = false;
            int level = gridView.GetRowLevel(e.RowHandle);

            // Top-level (severity) rows get their color from placeholderGroupLookup. Empty groups
            // are also forced collapsed on every draw.
            if (level == 0)
            {
                if(placeholderGroupLookup.ContainsKey(e.RowHandle))
                {
                    switch(placeholderGroupLookup[e.RowHandle])
                    {
                        case PlaceholderGroupStatus.EmptyAndNonActive:
                            e.Appearance.ForeColor = System.Drawing.Color.Gray;
                            this.gridView.CollapseGroupRow(e.RowHandle);
                            break;
                        case PlaceholderGroupStatus.EmptyAndCheckable:
                            e.Appearance.ForeColor = System.Drawing.Color.Black;
                            this.gridView.CollapseGroupRow(e.RowHandle);
                            break;
                    }
                }
                else
                {
                    e.Appearance.ForeColor = System.Drawing.Color.Black;
                }
            }
            else
            {
                //Text in the update category should appear as blue. As there is no item to
                //signify update id. Hence the color is hardcoded to blue, including
                //highly recommended and critical
                e.Appearance.ForeColor = System.Drawing.Color.Blue;
                e.Appearance.Font = ResourceUtils.CreateFont(8.25f, System.Drawing.FontStyle.Regular);
            }
        }

        private void gridControl_Resize(object sender, EventArgs e)
        {
            UpdateColumnWidths();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);

            // Fitting the columns is skipped until a data source is bound.
            if (gridControl.DataSource != null)
            {
                gridView.BestFitColumns();
            }
        }

        /// <summary>
        /// Displays information about an update when its row is clicked.
        /// </summary>
        /// <param name="displayUpdate"></param>
        private void DisplayUpdateInformation(DisplayUpdate displayUpdate)
        {
            this.parentPage.DisplayUpdateInformation(displayUpdate);
        }

        /// <summary>
        /// Changes the update information view to the update corresponding to the clicked row.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // The layout is recalculated before the new row's details are shown, so that group
            // rows are drawn again.
            gridView.LayoutChanged();
            gridControl.Refresh();
            DisplayUpdate update = GetUpdateForRow(e.FocusedRowHandle);
            DisplayUpdateInformation(update);
        }

        /// <summary>
        /// Associates a repository control to the custom checkbox column based on what form of checkbox is appropriate.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (gridView.IsDataRow(e.RowHandle))
            {
                DisplayUpdate update = GetUpdateForRow(e.RowHandle);
                if (update != null && !update.IsPlaceholder)
                {
                    //Handle custom checkbox behavior
                    if (e.Column == this.colChecked)
                    {
                        switch (update.GetUpdateCheckboxBehavior(this.ParentPage.Presenter.ParentPresenter.Engine))
                        {
                            case DisplayUpdate.CheckboxBehavior.Allowed:
                            case DisplayUpdate.CheckboxBehavior.Disabled:
                                e.RepositoryItem = repositoryItemCheckEdit;
                                break;
                            case DisplayUpdate.CheckboxBehavior.NotAllowed:
                                e.RepositoryItem = includedUpdateRepositoryItemCheckEdit;
                                break;
                            case DisplayUpdate.CheckboxBehavior.SspLocked:
                                e.RepositoryItem = sspLockedRepositoryItemCheckEdit;
                                break;
                        }
                    }

                    //Handle progress column
                    if (e.Column == this.colProgress)
                    {
                        switch (update.UpdateBase.State)
                        {
                            case UpdateState.StartedDownloading:
                            case UpdateState.StartedInstalling:
                            case UpdateState.StartedUninstalling:
                            case UpdateState.StartedRollback:
                            {
                                // A negative Progress, set when max was 0, selects the marquee bar
                                // because the extent of progress is unknown.
                                if (update.Progress >= 0)
                                {
                                    e.RepositoryItem = this.repositoryItemProgressBar;
                                }
                                else
                                {
                                    e.RepositoryItem = this.repositoryItemMarqueeProgressBar;
                                }
                                break;
                            }

                            // Any state that is not in progress shows a text editor whose
                            // PasswordChar is a space, which leaves the cell blank.
                            default:
                                e.RepositoryItem = this.hiddenRepositoryItemProgressBar;
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Triggered to customize a cell appearance. Makes "New!" entries bold
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gridView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            //Disable checkboxes
            if (e.Column == this.colChecked)
            {
                DisplayUpdate update = GetUpdateForRow(e.RowHandle);
                if (update != null && !update.IsPlaceholder)
                {
                    if (update.GetUpdateCheckboxBehavior(this.ParentPage.Presenter.ParentPresenter.Engine) == DisplayUpdate.CheckboxBehavior.Disabled)
                    {
                        // Only the drawn state is changed, so the check box looks greyed while
                        // still showing its value.
                        DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo info = ((DevExpress.XtraEditors.ViewInfo.CheckEditViewInfo)((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo)e.Cell).ViewInfo);
                        info.CheckInfo.State = DevExpress.Utils.Drawing.ObjectState.Disabled;
                    }
                }
            }

            //Update category indicators
            else if (e.Column == this.colIndicator)
            {
                string indicator = e.CellValue as string;
                // The as-cast yields null for a non-string value, and Equals on null would throw.
                if (!indicator.Equals(string.Empty))
                {
                    if (indicator.Equals(Resources.UpdateIndicator_New))
                    {
                        e.Appearance.Font = this.boldIndicatorFont ?? (this.boldIndicatorFont = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold));
                    }
                    else if (indicator.Equals(Resources.UpdateIndicator_Urgent))
                    {
                        e.Appearance.Font = this.boldIndicatorFont ?? (this.boldIndicatorFont = new System.Drawing.Font(e.Appearance.Font, System.Drawing.FontStyle.Bold));
                        e.Appearance.ForeColor = System.Drawing.Color.Red;
                    }
                }
            }

            //Shrink height of progress bars
            else if (e.Column == this.colProgress)
            {
                DevExpress.XtraEditors.ViewInfo.BaseEditViewInfo info = ((DevExpress.XtraGrid.Views.Grid.ViewInfo.GridCellInfo)e.Cell).ViewInfo;
                System.Drawing.Rectangle r = info.Bounds;
                if (r.Height > UsXtraGridView.ProgressBarMaxHeight)
                {
                    // The bar is centred vertically in a taller cell, e.g. a 30-pixel cell gives Y
                    // + 6 and a height of 18.
                    r.Y = r.Y + (r.Height - UsXtraGridView.ProgressBarMaxHeight) / 2;
                    r.Height = UsXtraGridView.ProgressBarMaxHeight;
                    info.Bounds = r;
                    info.CalcViewInfo(e.Graphics);
                }
            }
        }

        private DisplayUpdate GetUpdateForRow(int rowHandle)
        {
            if (gridView.IsDataRow(rowHandle))
            {
                return gridView.GetRow(rowHandle) as DisplayUpdate;
            }
            else if (gridView.IsGroupRow(rowHandle))
            {
                if (this.placeholderGroupLookup.ContainsKey(rowHandle))
                {
                    // A placeholder group returns its placeholder row, which holds the empty-group
                    // message.
                    return gridView.GetRow(gridView.GetDataRowHandleByGroupRowHandle(rowHandle)) as DisplayUpdate;
                }
                else
                {
                    // The group is matched only when the first child's Severity equals the trimmed
                    // group caption. Any other group row, such as a software-type group, returns
                    // null.
                    string groupRowDisplayText = gridView.GetGroupRowDisplayText(rowHandle).Trim();
                    DisplayUpdate du = gridView.GetRow(gridView.GetDataRowHandleByGroupRowHandle(rowHandle)) as DisplayUpdate;
                    if (du!=null && du.Severity == groupRowDisplayText)
                    {
                        if (!du.IsPlaceholder)
                        {
                            // A severity group row holding real updates returns a temporary
                            // display update that carries the first update's UpdateBase and a
                            // HasContents status. This gives the hosting page something to show
                            // for the group header.
                            return new DisplayUpdate(du.UpdateBase.Severity, PlaceholderGroupStatus.HasContents, string.Empty) { UpdateBase = du.UpdateBase };
                        }
                        else
                        {
                            return du;
                        }
                    }
                }
            }
            return null;
        }

        private void ToggleCheckboxIfAllowed(int rowHandle)
        {
            DisplayUpdate update = GetUpdateForRow(rowHandle);
            if (update.GetUpdateCheckboxBehavior(this.ParentPage.Presenter.ParentPresenter.Engine) == DisplayUpdate.CheckboxBehavior.Allowed)
            {
                bool currentValue = (bool)gridView.GetRowCellValue(rowHandle, this.colChecked);
                gridView.SetRowCellValue(rowHandle, this.colChecked, !currentValue);
                gridView.LayoutChanged();
            }
        }

        private void GridView_MouseDown(object sender, MouseEventArgs e)
        {
            //If user clicks on a checkbox cell, just toggle the state of the checkbox instead
            //prevents very annoying requirement to hit the checkbox twice on HOVER
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = this.gridView.CalcHitInfo(e.Location);
            if (info.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.RowCell)
            {
                if (info.Column == this.colChecked)
                {
                    if (gridView.IsDataRow(info.RowHandle))
                    {
                        ToggleCheckboxIfAllowed(info.RowHandle);
                    }
                }
            }
        }

        private void GridView_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == ' ' && gridView.IsDataRow(gridView.FocusedRowHandle))
            {
                //check the entry
                ToggleCheckboxIfAllowed(gridView.FocusedRowHandle);
            }
        }

        private void gridView_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (e.Column == this.colChecked)
            {
                DisplayUpdate update = GetUpdateForRow(e.RowHandle);
                // Every change to the check column is reported to the hosting page, including ones
                // made in code.
                this.parentPage.ItemChecked(update.UpdateBase);
            }
        }

        private void GridToolTipController_GetActiveObjectInfo(object sender, DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            //Determine info about the mouse's current location
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = this.gridView.CalcHitInfo(e.ControlMousePosition);
            if (info.InRowCell)
            {
                // Display tooltip for conflict/alert icon
                if (info.Column == this.colIcon)
                {
                    // This assumes every row cell maps to an update. A null from GetUpdateForRow
                    // would throw here.
                    e.Info = new DevExpress.Utils.ToolTipControlInfo(this.gridView, GetUpdateForRow(info.RowHandle).SeverityIconTooltip);
                }
                // Display ssp lock update tooltip for ssp controlled checkbox
                else if (info.Column == this.colChecked && GetUpdateForRow(info.RowHandle).SspLocked)
                {
                    e.Info = new DevExpress.Utils.ToolTipControlInfo(this.gridView, Resources.SspIconTooltip);
                }
            }
        }

        private void gridView_GroupRowExpanding(object sender, DevExpress.XtraGrid.Views.Base.RowAllowEventArgs e)
        {
            // Expansion is refused for empty placeholder groups. For a checkable empty group, the
            // expand click instead starts a new search for all updates.
            e.Allow = true;
            if (this.placeholderGroupLookup.ContainsKey(e.RowHandle))
            {
                switch(this.placeholderGroupLookup[e.RowHandle])
                {
                    case PlaceholderGroupStatus.EmptyAndNonActive:
                        e.Allow = false;
                        break;
                    case PlaceholderGroupStatus.EmptyAndCheckable:
                        e.Allow = false;
                        this.ParentPage.Presenter.ParentPresenter.UpdateSearchType = OptionsUpdateSearchType.AllUpdates;
                        this.ParentPage.Presenter.ParentPresenter.CheckForUpdatesPressed();
                        break;
                }
            }
        }
        #endregion
    }
}
