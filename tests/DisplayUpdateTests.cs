/*
 * Checks three derived values of DisplayUpdate, the row object of the updates grid, against its
 * UpdateBase and a TestEngine. StatusIndicator is read after changing the update's state flags,
 * severity and Displayed flag. GetUpdateCheckboxBehavior is read while update, row and engine
 * flags are switched one at a time, which shows which condition takes precedence. The Severity
 * heading is read before and after SetGroupSeverity, and for placeholder rows built from a
 * severity and a group status.
 */
using System;
using PriroRio.Common;
using PriroRio.UpdateView.ListOfUpdatesViews.GridControl;
using Xunit;
using static PriroRio.UpdateView.Tests.Ui;
using Behavior = PriroRio.UpdateView.ListOfUpdatesViews.GridControl.DisplayUpdate.CheckboxBehavior;

namespace PriroRio.UpdateView.Tests
{
    public class DisplayUpdateTests
    {
        [Fact]
        public void StatusIndicatorNamesTheStateThenThePauseThenUrgencyThenNewness()
        {
            UpdateBase update = Ui.Update("u", UpdateSeverity.Other);
            DisplayUpdate row = new DisplayUpdate(update, false, true, true);
            // The lambda sets the state on the shared update and reads the same row, so each
            // assertion shows the row following later changes to its UpdateBase.
            Func<UpdateState, string> indicator = state =>
            {
                update.State = state;
                return row.StatusIndicator;
            };

            Assert.Equal(Text("UpdateState_Pending"), indicator(UpdateState.Idle));
            Assert.Equal(Text("UpdateState_ErrorDownloading"), indicator(UpdateState.Failed));
            // When a state flag and Download_Paused are both set, the installation-canceled text
            // wins over the pause; with Downloading, the pause text is shown instead.
            Assert.Equal(Text("UpdateState_InstallationCanceled"), indicator(UpdateState.Installation_Canceled | UpdateState.Download_Paused));
            Assert.Equal(Text("UpdateState_DownloadPaused"), indicator(UpdateState.Downloading | UpdateState.Download_Paused));
            // StartedRollback has no text of its own here, so the indicator falls back to newness:
            // an undisplayed Other update reads New, and raising its severity to Critical turns
            // that into Urgent.
            Assert.Equal(Text("UpdateIndicator_New"), indicator(UpdateState.StartedRollback));
            update.Severity = UpdateSeverity.Critical;
            Assert.Equal(Text("UpdateIndicator_Urgent"), indicator(UpdateState.StartedRollback));
            update.Severity = UpdateSeverity.Urgent;
            update.Displayed = true;
            // A fresh row is built after Displayed becomes true, and its empty indicator shows
            // that a displayed update is marked neither urgent nor new. The placeholder row, which
            // wraps no update, shows no indicator either.
            Assert.Equal(string.Empty, new DisplayUpdate(update, false, true, true).StatusIndicator);
            Assert.Equal(string.Empty, new DisplayUpdate(UpdateSeverity.Patch, PlaceholderGroupStatus.EmptyAndNonActive, "none").StatusIndicator);
        }

        [Fact]
        public void CheckboxBehaviorPutsTheLockFirstThenTheUpdateThenTheEngineThenTheAccessMode()
        {
            TestEngine engine = new TestEngine();
            UpdateBase critical = Ui.Update("critical", UpdateSeverity.Urgent);
            UpdateBase other = Ui.Update("other", UpdateSeverity.Other);
            DisplayUpdate criticalRow = new DisplayUpdate(critical, false, true, true);
            DisplayUpdate otherRow = new DisplayUpdate(other, false, true, true);

            // With the third constructor flag false, the row is SspLocked even while the update
            // cannot be downloaded and the engine is incomplete, so the lock is checked before
            // each condition tested below.
            other.CanBeDownloaded = false;
            engine.Incomplete = true;
            Assert.Equal(Behavior.SspLocked, new DisplayUpdate(other, false, false, true).GetUpdateCheckboxBehavior(engine));
            // With the lock off, an update that cannot be downloaded is NotAllowed, and so is a
            // row disabled by duplication. Only when both are clear does the incomplete engine
            // make the box Disabled.
            Assert.Equal(Behavior.NotAllowed, otherRow.GetUpdateCheckboxBehavior(engine));
            other.CanBeDownloaded = true;
            otherRow.DisabledDueToDuplication = true;
            Assert.Equal(Behavior.NotAllowed, otherRow.GetUpdateCheckboxBehavior(engine));
            otherRow.DisabledDueToDuplication = false;
            Assert.Equal(Behavior.Disabled, otherRow.GetUpdateCheckboxBehavior(engine));

            engine.Incomplete = false;
            engine.ReadyForInstall = true;
            // A ready engine still disables the box in DownloadAndSendNotification mode;
            // IncompatibilityPopup mode allows it.
            engine.DownloadMode = OptionsDownloadMode.DownloadAndSendNotification;
            Assert.Equal(Behavior.Disabled, otherRow.GetUpdateCheckboxBehavior(engine));
            engine.DownloadMode = OptionsDownloadMode.IncompatibilityPopup;
            Assert.Equal(Behavior.Allowed, otherRow.GetUpdateCheckboxBehavior(engine));

            // Critical access allows the Urgent row but not the Other one. Each view-only,
            // read-only and servicing mode in the loop refuses even the Urgent row.
            engine.Access = AccessMode.Critical;
            Assert.Equal(new[] { Behavior.Allowed, Behavior.NotAllowed },
                new[] { criticalRow.GetUpdateCheckboxBehavior(engine), otherRow.GetUpdateCheckboxBehavior(engine) });
            foreach (AccessMode mode in new[] { AccessMode.ViewOnly, AccessMode.ViewOnlyCritical, AccessMode.ReadOnly, AccessMode.Servicing })
            {
                engine.Access = mode;
                Assert.Equal(Behavior.NotAllowed, criticalRow.GetUpdateCheckboxBehavior(engine));
            }
        }

        [Fact]
        public void GroupHeadingShowsTheCountOrTheBareTitleOrTheStatus()
        {
            DisplayUpdate row = new DisplayUpdate(Ui.Update("u", UpdateSeverity.Recommended), false, true, true);
            // A row has no heading until SetGroupSeverity runs.
            Assert.Null(row.Severity);
            row.SetGroupSeverity(3);
            // A Recommended update falls in the Other section. With a count of 3, the heading is
            // the display format filled with that title and 3; passing false drops the count and
            // leaves the bare title.
            Assert.Equal(string.Format(Text("UpdateListSectionTitle_DisplayFormat"), Text("UpdateListSectionTitle_Other"), 3), row.Severity);
            row.SetGroupSeverity(0, false);
            Assert.Equal(Text("UpdateListSectionTitle_Other"), row.Severity);

            // A placeholder's heading puts its status text, here "none", where a count would go,
            // and an Urgent placeholder is titled with the Critical section.
            DisplayUpdate placeholder = new DisplayUpdate(UpdateSeverity.Urgent, PlaceholderGroupStatus.EmptyAndNonActive, "none");
            Assert.Equal(string.Format(Text("UpdateListSectionTitle_DisplayFormat"), Text("UpdateListSectionTitle_Critical"), "none"), placeholder.Severity);
            // Patch updates keep their own Patch section title.
            DisplayUpdate patch = new DisplayUpdate(Ui.Update("p", UpdateSeverity.Patch), false, true, true);
            patch.SetGroupSeverity(0, false);
            Assert.Equal(Text("UpdateListSectionTitle_Patch"), patch.Severity);
        }
    }
}
