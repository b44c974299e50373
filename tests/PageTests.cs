/*
 * Drives the update list page through a PageHost that exposes the page, its grid view, a test
 * presenter and a test engine. Updates are added either between StartUpdate and EndUpdate or
 * through Fill. The tests then read data and group rows, click or key-press checkboxes, answer the
 * dialogs raised while checking, and inspect details-pane controls found by name. Checking goes
 * from the page into the DisplayUpdate rows and into the UpdateBase links (chained, required,
 * disallowed, inclusive and duplicate updates). The presenter hears of clicks and key presses but
 * not of the bulk page calls tested here. Later tests cover install progress, warning
 * notifications, their tooltips, prompts and the hidden-update count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PriroRio.Common;
using PriroRio.UpdateView.Controls;
using PriroRio.UpdateView.Dialogs;
using PriroRio.UpdateView.ListOfUpdatesViews.GridControl;
using Xunit;
using static PriroRio.UpdateView.Tests.Ui;

namespace PriroRio.UpdateView.Tests
{
    public class PageTests
    {
        /// <summary>
        /// Builds an expected group heading: the display format filled with a section title and
        /// either a count or a status.
        /// </summary>
        private static string Heading(string section, object status)
        {
            return string.Format(Text("UpdateListSectionTitle_DisplayFormat"), Text(section), status);
        }

        [Fact]
        public void FilledPageGroupsBySeverityAndTypeAndExpandingAnEmptyCheckableGroupSearches()
        {
            using (PageHost host = new PageHost())
            {
                // Only this update is given a size, 2 * 1024 * 1024 bytes, which its row shows as
                // "2 MB"; the others were given none and show 1000 bytes.
                UpdateBase other = Ui.Update("other", UpdateSeverity.Recommended, UpdateSoftwareType.Driver, 2 * 1024 * 1024);
                UpdateBase driver = Ui.Update("driver", UpdateSeverity.Urgent, UpdateSoftwareType.Driver);
                UpdateBase app = Ui.Update("app", UpdateSeverity.Critical, UpdateSoftwareType.Application);
                // Updates are added out of order, with an empty Patch group among them, so the
                // asserted rows show that the grid orders by severity and type, not by insertion.
                host.Page.StartUpdate();
                host.Page.AddUpdate(other, false, true, true);
                host.Page.AddUpdate(driver, false, true, true);
                host.Page.AddEmptyGroup(UpdateSeverity.Patch, PlaceholderGroupStatus.EmptyAndCheckable);
                host.Page.AddUpdate(app, false, true, true);
                host.Page.EndUpdate();

                // Each data row is described by its severity group heading, its software-type
                // subgroup heading, its title and its size.
                string[] rows = Enumerable.Range(0, host.View.DataRowCount).Select(h =>
                    host.View.GetGroupRowDisplayText(host.SeverityGroup(h)).Trim() + " / " + host.View.GetGroupRowDisplayText(host.View.GetParentRowHandle(h)).Trim()
                    + " / " + host.Row(h).DisplayTitle + " / " + host.Row(h).DisplaySize).ToArray();
                // Critical and Urgent updates share the Critical section, counted as 2, with the
                // application subgroup before the driver one. The checkable empty Patch group
                // shows one blank row under the Other subgroup, with the expand-to-check status.
                // The Recommended driver lands in the Other section.
                Assert.Equal(new[]
                {
                    Heading("UpdateListSectionTitle_Critical", 2) + " / " + Text("Control_applicationSection") + " / Update app / 1000 bytes",
                    Heading("UpdateListSectionTitle_Critical", 2) + " / " + Text("Control_driverSection") + " / Update driver / 1000 bytes",
                    Heading("UpdateListSectionTitle_Patch", Text("ExpandToCheck_Status")) + " / " + Text("Control_otherSection") + " /  / ",
                    Heading("UpdateListSectionTitle_Other", 1) + " / " + Text("Control_driverSection") + " / Update other / 2 MB",
                }, rows);

                // Expanding the empty checkable Patch group with the Right key starts one search
                // for all updates.
                host.View.FocusedRowHandle = host.SeverityGroup(2);
                host.Press(Keys.Right);
                Assert.Equal(1, host.Presenter.Searches);
                Assert.Equal(OptionsUpdateSearchType.AllUpdates, host.Presenter.SearchType);

                // Collapsing and re-expanding a filled group must not search again, so the count
                // stays at 1.
                host.View.FocusedRowHandle = host.SeverityGroup(3);
                host.Press(Keys.Left);
                host.Press(Keys.Right);
                Assert.Equal(1, host.Presenter.Searches);
            }
        }

        [Fact]
        public void SoftwareTypeGroupsFollowTheirPriority()
        {
            // The expected grid order, from the highest to the lowest type priority.
            UpdateSoftwareType[] order =
            {
                UpdateSoftwareType.AdvisoryDocument, UpdateSoftwareType.Application, UpdateSoftwareType.Module, UpdateSoftwareType.Toolkit,
                UpdateSoftwareType.Driver, UpdateSoftwareType.Runtime, UpdateSoftwareType.Utility, UpdateSoftwareType.Firmware,
                UpdateSoftwareType.OuterDocuments
            };
            using (PageHost host = new PageHost())
            {
                // Filling in reverse order shows that the grid reorders rows by type priority;
                // each update's Id is its type name, compared in data-row order.
                host.Fill(order.Reverse().Select(type => Ui.Update(type.ToString(), UpdateSeverity.Other, type)).ToArray());
                Assert.Equal(order.Select(type => type.ToString()), Enumerable.Range(0, host.View.DataRowCount).Select(h => host.Row(h).UpdateBase.Id));
            }
        }

        [Fact]
        public void ClickAndSpaceToggleTheCheckWhereAllowedAndTellThePresenter()
        {
            using (PageHost host = new PageHost())
            {
                UpdateBase critical = Ui.Update("critical");
                UpdateBase other = Ui.Update("other", UpdateSeverity.Other);
                UpdateBase locked = Ui.Update("locked", UpdateSeverity.Other);
                UpdateBase chained = Ui.Update("chained", UpdateSeverity.Other);
                // chained is never added to the page; it is reachable only through other's
                // ChainedUpdates.
                other.ChainedUpdates.Add(chained);
                host.Page.StartUpdate();
                host.Page.AddUpdate(critical, false, true, true);
                host.Page.AddUpdate(other, false, true, true);
                // A false third argument makes this row SspLocked, as the DisplayUpdate tests
                // show, so clicks on it must not check it.
                host.Page.AddUpdate(locked, false, false, true);
                host.Page.EndUpdate();

                host.ClickCheck(other);
                Assert.True(host.Row(other).Checked);
                Assert.Equal(new[] { other }, host.Presenter.Changed);
                // Passing true adds the chained updates to the result, so other brings chained
                // along; passing false returns only the checked rows.
                Assert.Equal(new[] { other, chained }, host.Page.GetCheckedUpdates(true));
                Assert.Equal(new[] { other }, host.Page.GetCheckedUpdates(false));

                host.Focus(other);
                // The space key goes to the grid's OnKeyPress while other is focused, and it
                // toggles other back off.
                Ui.Invoke(host.View.GridControl, "OnKeyPress", new KeyPressEventArgs(' '));
                Assert.False(host.Page.IsAnyUpdateChecked());

                // Clicks on the locked row and, once the engine is incomplete, on critical change
                // nothing. The presenter log therefore holds just the two changes to other, from
                // the click and from the space key.
                host.ClickCheck(locked);
                host.Engine.Incomplete = true;
                host.ClickCheck(critical);
                Assert.False(host.Page.IsAnyUpdateChecked());
                Assert.Equal(new[] { other, other }, host.Presenter.Changed);
            }
        }

        [Fact]
        public void BulkChecksAndSetUpdateCheckedFollowTheAccessMode()
        {
            using (PageHost host = new PageHost())
            {
                UpdateBase critical = Ui.Update("critical");
                UpdateBase urgent = Ui.Update("urgent", UpdateSeverity.Urgent);
                UpdateBase other = Ui.Update("other", UpdateSeverity.Other);
                host.Fill(critical, urgent, other);

                // SelectAllCritical checks critical and urgent, the two rows of the Critical
                // section, and leaves other unchecked.
                host.Page.SelectAllCritical();
                Assert.Equal(new[] { critical, urgent }, host.Page.GetCheckedUpdates(false));
                host.Page.SelectNone();
                Assert.False(host.Page.IsAnyUpdateChecked());

                // SetUpdateChecked follows the engine's access mode: ViewOnly refuses critical,
                // CriticalOnly refuses other but accepts critical, and All accepts other.
                host.Engine.Access = AccessMode.ViewOnly;
                host.Page.SetUpdateChecked(critical, true);
                host.Engine.Access = AccessMode.CriticalOnly;
                host.Page.SetUpdateChecked(other, true);
                Assert.False(host.Page.IsAnyUpdateChecked());
                host.Page.SetUpdateChecked(critical, true);
                host.Engine.Access = AccessMode.All;
                host.Page.SetUpdateChecked(other, true);
                Assert.Equal(new[] { critical, other }, host.Page.GetCheckedUpdates(false));
                host.Page.UncheckAllUpdates();
                Assert.False(host.Page.IsAnyUpdateChecked());
                // None of these page calls reports to the presenter, unlike the clicks in the test
                // above.
                Assert.Empty(host.Presenter.Changed);
            }
        }

        /// <summary>
        /// Answers the next required-updates dialog, keeping the names it listed.
        /// </summary>
        private static List<string> AnswerRequired(DialogResult answer)
        {
            List<string> listed = new List<string>();
            Ui.Answer<RequiredUpdatesMessage>(dialog =>
            {
                // The dialog's single list box holds the names of the updates it asks about.
                listed.AddRange(Ui.All<ListBox>(dialog).Single().Items.Cast<string>());
                // DialogResult.OK presses OK; any other answer presses Cancel.
                Ui.Click(dialog, Text(answer == DialogResult.OK ? "Control_okButton" : "Control_cancelButton"));
            });
            return listed;
        }

        /// <summary>
        /// Links dependent to its required updates through one cluster. The cluster is added to the
        /// dependent's required list, but only to the first required update's dependent list, so
        /// any later required update does not learn of the dependent.
        /// </summary>
        private static void Requires(UpdateBase dependent, params UpdateBase[] required)
        {
            DependencyCluster cluster = new DependencyCluster(dependent, required);
            dependent.RequiredDependencies.Add(cluster);
            required[0].DependentDependencies.Add(cluster);
        }

        [Fact]
        public void CheckingAnUpdateChecksWhatItRequiresOnceConfirmed()
        {
            using (PageHost host = new PageHost())
            {
                UpdateBase driver = Ui.Update("driver");
                UpdateBase support = Ui.Update("support", UpdateSeverity.Other);
                Requires(driver, support);
                host.Fill(driver, support);

                // The OK handler is set before the click that raises the dialog. The dialog lists
                // support, and both updates end up checked.
                List<string> listed = AnswerRequired(DialogResult.OK);
                host.ClickCheck(driver);
                Assert.Equal(new[] { "Update support" }, listed);
                Assert.Equal(new[] { driver, support }, host.Page.GetCheckedUpdates(false));
            }
        }

        [Fact]
        public void CancelRestoresTheEarlierChecksAndDisallowedAndDependentUpdatesAreUnchecked()
        {
            using (PageHost host = new PageHost())
            {
                UpdateBase driver = Ui.Update("driver");
                UpdateBase support = Ui.Update("support", UpdateSeverity.Other);
                UpdateBase legacy = Ui.Update("legacy", UpdateSeverity.Other);
                UpdateBase tool = Ui.Update("tool", UpdateSeverity.Other);
                Requires(driver, support);
                // hidden is never added to the page; of the updates in this cluster, only support,
                // the first required one, learns that tool depends on it.
                Requires(tool, support, Ui.Update("hidden"));
                // legacy is disallowed by driver, so checking driver must uncheck legacy.
                driver.DisallowedDependencies.Add(new DependencyCluster(driver, new[] { legacy }));
                host.Fill(driver, support, legacy, tool);
                // legacy starts checked so that Cancel can be seen to leave it checked.
                host.Page.SetUpdateChecked(legacy, true);

                // Cancelling the dialog raised by checking driver leaves driver unchecked and
                // legacy still checked.
                AnswerRequired(DialogResult.Cancel);
                host.ClickCheck(driver);
                Assert.Equal(new[] { legacy }, host.Page.GetCheckedUpdates(false));

                // Confirming tool checks both tool and support. Since support is then already
                // checked, the dialog for driver lists only the disallowed legacy, which OK
                // unchecks.
                AnswerRequired(DialogResult.OK);
                host.ClickCheck(tool);
                List<string> disallowed = AnswerRequired(DialogResult.OK);
                host.ClickCheck(driver);
                Assert.Equal(new[] { "Update legacy" }, disallowed);
                Assert.Equal(new[] { driver, support, tool }, host.Page.GetCheckedUpdates(false));

                // Unchecking support lists both updates that depend on it, sorted here because
                // their order is not fixed. OK unchecks all of them, leaving nothing checked.
                List<string> dependents = AnswerRequired(DialogResult.OK);
                host.ClickCheck(support);
                Assert.Equal(new[] { "Update driver", "Update tool" }, dependents.OrderBy(name => name));
                Assert.False(host.Page.IsAnyUpdateChecked());
            }
        }

        [Fact]
        public void ARequiredUpdateNeedingAnExpiredServiceProgrammeWarnsAndCancels()
        {
            using (PageHost host = new PageHost())
            {
                UpdateBase driver = Ui.Update("driver");
                UpdateBase support = Ui.Update("support", UpdateSeverity.Other);
                // support needs the service programme, and the engine reports that programme as
                // expired.
                support.SspRequired = true;
                Requires(driver, support);
                host.Fill(driver, support);
                host.Engine.SspStatus = SerialNumberSSPStatus.Expired;

                string warning = null;
                Ui.Answer<MessageBoxDialog>(dialog =>
                {
                    warning = dialog.Controls.Find("messageLabel", true).Single().Text;
                    dialog.Close();
                });
                // Instead of the required-updates dialog, a message box names support and then
                // driver; closing it cancels the check, so nothing is checked.
                host.ClickCheck(driver);
                Assert.Equal(string.Format(Text("RequiredUpdateSSPExpiredMessage"), "Update support", "Update driver"), warning);
                Assert.False(host.Page.IsAnyUpdateChecked());
            }
        }

        [Fact]
        public void CheckedUpdatesDisableTheUpdatesTheyIncludeOrDuplicate()
        {
            using (PageHost host = new PageHost())
            {
                UpdateBase suite = Ui.Update("suite");
                UpdateBase part = Ui.Update("part");
                UpdateBase copy = Ui.Update("copy");
                UpdateBase piece = Ui.Update("piece");
                // part names suite as an update that includes it, piece names part, and copy is
                // marked as a duplicate of suite.
                part.InclusiveUpdates[suite.Id] = suite;
                piece.InclusiveUpdates[part.Id] = part;
                suite.DuplicateUpdates.Add(copy);
                host.Fill(suite, part, copy, piece);

                host.ClickCheck(suite);
                // With suite checked, the click on part changes nothing: part is disabled by
                // inclusion and marked as already included. piece is disabled too, although it
                // names only part.
                host.ClickCheck(part);
                Assert.True(host.Row(part).DisabledDueToInclusion);
                Assert.True(host.Row(piece).DisabledDueToInclusion);
                Assert.True(part.AlreadyIncluded);
                Assert.False(host.Row(part).Checked);
                // copy reports suite's title as the update it duplicates.
                Assert.Equal(new[] { "Update suite" }, host.Row(copy).DuplicateUpdateNames);

                // Focusing a disabled row changes the details pane: part shows the
                // already-included label, and copy shows the duplication text naming suite.
                host.Focus(part);
                Assert.True(host.Find<LabelControl>("alreadyIncludedLabelControl").Visible);
                host.Focus(copy);
                Assert.Equal(string.Format(Text("DisabledDueToDuplicationLabelText"), "Update suite"), host.Find<LabelControl>("duplicatedLabelControl").Text);

                // Unchecking suite lifts both the inclusion and the duplication.
                host.ClickCheck(suite);
                Assert.False(part.AlreadyIncluded);
                Assert.False(host.Row(copy).DisabledDueToDuplication);
            }
        }

        [Fact]
        public void InstallingShowsCheckedAndChainedUpdatesWithScaledProgress()
        {
            using (PageHost host = new PageHost())
            {
                UpdateBase editor = Ui.Update("editor");
                UpdateBase help = Ui.Update("help");
                UpdateBase skipped = Ui.Update("skipped");
                editor.ChainedUpdates.Add(help);
                host.Fill(editor, skipped);
                host.Page.SetUpdateChecked(editor, true);
                // Before installing, the editor row shows 2 KB; the installing view below shows
                // editor and help as separate rows of 1000 bytes each.
                Assert.Equal("2 KB", host.Row(editor).DisplaySize);

                // The installing view lists only the checked editor and its chained help, so
                // skipped drops out, and the editor's heading becomes the bare Critical title with
                // no count.
                host.Page.ShowInstallingUpdates();
                host.Page.ShowProgressColumn(true);
                Assert.Equal(new[] { editor, help }, Enumerable.Range(0, host.View.DataRowCount).Select(h => host.Row(h).UpdateBase));
                Assert.Equal(Text("UpdateListSectionTitle_Critical") + "|1000 bytes", host.Row(editor).Severity + "|" + host.Row(editor).DisplaySize);

                // Progress is the done amount over the total as a percentage: 3000 of 12000 gives
                // 25. A total of 0 gives -1 instead of dividing by zero, and 40 of 100 gives 40.
                host.Page.SetCurrentProgressForItem("editor", 12000, 3000);
                host.Page.SetCurrentProgressForItem("help", 0, 5);
                Assert.Equal(new[] { 25, -1 }, new[] { host.Row(editor).Progress, host.Row(help).Progress });
                host.Page.SetCurrentProgressForItem("editor", 100, 40);
                // A later call replaces the earlier value, taking the editor from 25 to 40.
                Assert.Equal(40, host.Row(editor).Progress);
            }
        }

        [Fact]
        public void DetailsPaneShowsTheFocusedUpdateAndWritesItsChoicesBack()
        {
            using (PageHost host = new PageHost())
            {
                string opened = Ui.CaptureOpenedUrls();
                UpdateBase editor = Ui.Update("editor");
                editor.Description = "A better editor.";
                // EnableFeatureTree lets the customize check box below set ShowFeatureTree on the
                // update.
                editor.EnableFeatureTree = true;
                editor.ChainedUpdates.Add(Ui.Update("help"));
                Notification notification = new Notification(null, UpdateNotificationType.General)
                {
                    Title = "Close the editor first.", Description = "The editor must not run.", Url = "https://example.com/close"
                };
                editor.Notifications.Add(notification);
                host.Fill(Ui.Update("first"), editor);

                host.Focus(editor);
                Assert.Equal("Update editor", host.Find<LabelControl>("titleLabelControl").Text);
                Assert.Equal("A better editor.", host.Find<LabelControl>("descriptionLabelControl").Text);
                Assert.Equal("Update help", Ui.All<LabelControl>(host.Find<GroupControl>("chainedUpdatesGroupControl")).Single().Text);

                HyperlinkControl link = host.Find<HyperlinkControl>("hyperlinkControl");
                // A left click near the start of the link text opens the update's own address.
                Ui.Invoke(link, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 3, link.Height / 2, 0));
                Assert.Equal("https://example.com/editor", Ui.OpenedUrl(opened));

                string details = null;
                Ui.Answer<NotificationDescriptionDialog>(dialog =>
                {
                    // The handler reads the dialog's title, description and link controls by name,
                    // clicks the link, then presses OK.
                    details = string.Join("|", new[] { "titleLabel", "descriptionLabel", "urlHyperlinkControl" }.Select(name => dialog.Controls[name].Text));
                    System.IO.File.Delete(opened);
                    Ui.Invoke(dialog.Controls["urlHyperlinkControl"], "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 3, 5, 0));
                    Ui.Click(dialog, Text("Control_okButton"));
                });
                // The Details button in the notifications group opens the notification dialog.
                // That dialog shows the notification's title, description and address, and its
                // link opens that address.
                Ui.Click(host.Find<GroupControl>("notificationsGroupControl"), Text("UserNotification_Button_Details"));
                Assert.Equal("Close the editor first.|The editor must not run.|https://example.com/close", details);
                Assert.Equal("https://example.com/close", Ui.OpenedUrl(opened));

                // Ticking the two boxes writes straight back to the UpdateBase: do-not-show sets
                // Hidden and customize sets ShowFeatureTree.
                host.Find<CheckEdit>("doNotShowCheckEdit").Checked = true;
                host.Find<CheckEdit>("customizeCheckEdit").Checked = true;
                Assert.True(editor.Hidden && editor.ShowFeatureTree);
                // DisableInstallOptions turns off the customize box.
                host.Page.DisableInstallOptions();
                Assert.False(host.Find<CheckEdit>("customizeCheckEdit").Enabled);
            }
        }

        [Fact]
        public void DetailsPaneDescribesCategoriesAndEmptyGroups()
        {
            using (PageHost host = new PageHost())
            {
                host.Page.StartUpdate();
                // A non-active empty Critical group and a checkable empty Patch group stand in for
                // sections with no updates.
                host.Page.AddEmptyGroup(UpdateSeverity.Critical, PlaceholderGroupStatus.EmptyAndNonActive);
                host.Page.AddEmptyGroup(UpdateSeverity.Patch, PlaceholderGroupStatus.EmptyAndCheckable);
                host.Page.EndUpdate();
                Func<string> shown = () => host.Find<LabelControl>("titleLabelControl").Text + "|" + host.Find<LabelControl>("descriptionLabelControl").Text;

                // The non-active empty group shows the no-updates title and message plus the
                // download link; the checkable one shows its expand-to-check heading and
                // description.
                host.View.FocusedRowHandle = host.SeverityGroup(0);
                Assert.Equal(Text("Control_noUpdatesLabel") + "|" + Text("NoUpdatesMessage"), shown());
                Assert.True(host.Find<HyperlinkControl>("noUpdatesDownloadSoftwareHyperlinkControl").Visible);
                host.View.FocusedRowHandle = host.SeverityGroup(1);
                Assert.Equal(Heading("UpdateListSectionTitle_Patch", Text("ExpandToCheck_Status")) + "|" + Text("ExpandToCheck_Description"), shown());

                // After Fill, group 0 is the filled Patch section, so the placeholders are gone
                // and the pane shows the category title and description.
                host.Fill(Ui.Update("patch", UpdateSeverity.Patch));
                host.View.FocusedRowHandle = host.SeverityGroup(0);
                Assert.Equal(Text("UpdateListSectionTitle_Patch") + "|" + Text("CategoryDescription_Patch"), shown());
            }
        }

        [Fact]
        public void WarningsAddNotificationsWithIconsAndTooltips()
        {
            using (PageHost host = new PageHost())
            {
                UpdateBase first = Ui.Update("first");
                UpdateBase second = Ui.Update("second");
                UpdateBase third = Ui.Update("third");
                host.Fill(first, second, third);
                DateTime expiry = new DateTime(2026, 3, 1);
                // Each warning call adds a notification to the update. The expired notice carries
                // the expiry as a short date in its title and the more-info text as its Url.
                host.Page.AddSspExpiredWarningToUpdate(first, expiry);
                host.Page.AddIERequiredWarningToUpdate(second, 11);
                // second receives the AddIERequiredWarningToUpdate notice first and the FAT32
                // notice second, and the FAT32 notice is Critical.
                host.Page.AddFAT32WarningToUpdate(second);
                host.Page.AddSspNotFoundWarningToUpdate(third);
                Assert.Equal(new[] { string.Format(Text("SspServiceExpired"), expiry.ToShortDateString()), Text("SspServiceExpiredMoreInfoURL") },
                    new[] { first.Notifications[0].Title, first.Notifications[0].Url });
                Assert.Equal(NotificationSeverity.Critical, second.Notifications[1].Severity);

                // After a refresh, the severity-icon tooltip follows the notifications: first,
                // with its expiry notice, reads as a warning, and second, holding a Critical
                // notice, reads as critical.
                host.Page.RefreshShownUpdates();
                Assert.Equal(new[] { Text("WarningIconTooltip"), Text("CriticalIconTooltip") },
                    new[] { host.Row(first).SeverityIconTooltip, host.Row(second).SeverityIconTooltip });
                Assert.NotNull(host.Row(first).SeverityIcon);

                // BringIncompatibilitiesToTop focuses third, whose incompatibility is a Warning,
                // and not second, whose incompatibility is only Information.
                Notification minor = new Notification(null, UpdateNotificationType.Incompatible) { Severity = NotificationSeverity.Information };
                Notification serious = new Notification(null, UpdateNotificationType.Incompatible) { Severity = NotificationSeverity.Warning };
                second.Notifications.Add(minor);
                third.Notifications.Add(serious);
                host.Page.BringIncompatibilitiesToTop();
                Assert.Equal(host.Handle(third), host.View.FocusedRowHandle);
            }
        }

        [Fact]
        public void TooltipsNameTheSeverityIconAndTheServiceProgrammeLock()
        {
            using (PageHost host = new PageHost())
            {
                UpdateBase warned = Ui.Update("warned");
                UpdateBase locked = Ui.Update("locked");
                host.Page.StartUpdate();
                host.Page.AddUpdate(warned, false, true, true);
                host.Page.AddUpdate(locked, false, false, true);
                host.Page.EndUpdate();
                host.Page.AddSspNotFoundWarningToUpdate(warned);
                host.Page.RefreshShownUpdates();

                DevExpress.XtraGrid.GridControl grid = (DevExpress.XtraGrid.GridControl)host.View.GridControl;
                List<string> tips = new List<string>();
                grid.ToolTipController.GetActiveObjectInfo += (sender, e) =>
                {
                    if (e.Info != null)
                    {
                        // The tooltip text is read through reflection from the non-public Text
                        // property of each active tooltip info.
                        tips.Add((string)typeof(DevExpress.Utils.ToolTipControlInfo).GetProperty("Text",
                            System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(e.Info));
                    }
                };
                // The grid is scanned every 3 pixels down and every 6 across, asking for a tooltip
                // only over cells of the severity-icon and check columns.
                for (int y = 0; y < grid.Height; y += 3)
                {
                    for (int x = 0; x < grid.Width; x += 6)
                    {
                        var hit = host.View.CalcHitInfo(new System.Drawing.Point(x, y));
                        if (hit.InRowCell && (hit.Column.FieldName == "SeverityIcon" || hit.Column.FieldName == "Checked"))
                        {
                            grid.ToolTipController.ShowFor(grid, new System.Drawing.Point(x, y));
                        }
                    }
                }

                // Compared as sorted distinct sets, the tooltips must be exactly the lock tooltip
                // from the locked row's checkbox and the warning tooltip from the warned row's
                // icon.
                Assert.Equal(new[] { Text("SspIconTooltip"), Text("WarningIconTooltip") }.OrderBy(t => t), tips.Where(t => t != null).Distinct().OrderBy(t => t));
            }
        }

        [Fact]
        public void PromptsAndTheHiddenCountSpeakForThePage()
        {
            using (PageHost host = new PageHost())
            {
                host.Fill(Ui.Update("one"));
                string prompt = null;
                Ui.Answer<MessageBoxDialog>(dialog =>
                {
                    // The handler records the message and whether an icon image is set, then
                    // presses Enter.
                    prompt = dialog.Controls.Find("messageLabel", true).Single().Text + "|"
                        + (((PictureBox)dialog.Controls.Find("iconBox", true).Single()).Image != null);
                    Ui.PressEnter(dialog);
                });
                // With true and IncompatibilityPopup, the prompt uses the critical text, and
                // pressing Enter returns true.
                Assert.True(host.Page.DisplayNewNotificationsMessage(true, OptionsDownloadMode.IncompatibilityPopup));
                Assert.Equal(Text("IncompatibilitiesPrompt_Critical") + "|True", prompt);

                // In DownloadAndSendNotification mode, Enter still returns true, while the
                // view-incompatibilities button returns false.
                Ui.Answer<MessageBoxDialog>(dialog => Ui.PressEnter(dialog));
                Assert.True(host.Page.DisplayNewNotificationsMessage(false, OptionsDownloadMode.DownloadAndSendNotification));
                Ui.Answer<MessageBoxDialog>(dialog => Ui.Click(dialog, Text("Control_ViewIncompatibilitiesButton")));
                Assert.False(host.Page.DisplayNewNotificationsMessage(false, OptionsDownloadMode.DownloadAndSendNotification));

                LabelControl hidden = host.Find<LabelControl>("updatesHiddenLabel");
                // A count of 3 uses the plural format with the number, 1 uses the singular text,
                // and 0 hides the label.
                host.Page.DisplayHiddenUpdateCount(3);
                Assert.Equal(string.Format(Text("MultipleUpdatesHidden"), 3), hidden.Text);
                host.Page.DisplayHiddenUpdateCount(1);
                Assert.Equal(Text("SingleUpdateHidden"), hidden.Text);
                Assert.True(hidden.Visible);
                host.Page.DisplayHiddenUpdateCount(0);
                Assert.False(hidden.Visible);
            }
        }
    }
}
