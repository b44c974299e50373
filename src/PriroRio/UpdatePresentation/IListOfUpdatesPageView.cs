/*
 * Sets out what the presenter of the list-of-updates page can ask of the page: fill the list with
 * updates and empty group rows, read and change which updates are checked, show progress per
 * update, and attach warnings to single updates. Only signatures are given here, and each page
 * decides how to carry them out.
 */
using System;
using System.Collections.Generic;
using PriroRio.Common;

namespace PriroRio.UpdatePresentation
{
    /// <summary>
    /// The list-of-updates page as its presenter sees it.
    /// </summary>
    public interface IListOfUpdatesPageView
    {
        bool ListOfUpdatesVisible { get; set; }

        bool ShowingAllUpdates { get; set; }

        void StartUpdate();

        void EndUpdate();

        void Clear();

        void AddUpdate(UpdateBase update, bool updateChecked, bool userEntitledToUpdate, bool canHide);

        /// <summary>
        /// Adds a placeholder row for a severity bucket, whose status says what the row shows in
        /// place of updates.
        /// </summary>
        void AddEmptyGroup(UpdateSeverity severity, PlaceholderGroupStatus status);

        IEnumerable<UpdateBase> GetCheckedUpdates(bool includeChainedUpdates);

        bool IsAnyUpdateChecked();

        void SelectAllCritical();

        void SelectNone();

        void UncheckAllUpdates();

        void SetUpdateChecked(UpdateBase update, bool checkState);

        void EnforceRequiredUpdates(List<UpdateBase> updates);

        void DisableIncludedUpdates();

        void DisableDuplicateUpdates();

        void ShowProgressColumn(bool show);

        /// <summary>
        /// Progress is given as value out of max for the row whose update has this id.
        /// </summary>
        void SetCurrentProgressForItem(string id, int max, int value);

        void ShowInstallingUpdates();

        void DisableInstallOptions();

        void SaveUpdateList(IEnumerable<UpdateBase> updates);

        void AddSspExpiredWarningToUpdate(UpdateBase update, DateTime sspExpiration);

        void AddSspNotFoundWarningToUpdate(UpdateBase update);

        void AddIERequiredWarningToUpdate(UpdateBase update, int ieVersion);

        void AddFAT32WarningToUpdate(UpdateBase update);

        void DisplayNoUpdatesAvailable();

        bool DisplayNewNotificationsMessage(bool critical, OptionsDownloadMode downloadMode);

        bool RefreshShownUpdates();

        void BringIncompatibilitiesToTop();

        void DisplayHiddenUpdateCount(int hiddenCount);
    }
}
