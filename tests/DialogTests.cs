/*
 * Exercises the message box dialog and the help launcher through their public entry points.
 * Handlers answer the dialogs that open and record what they show. The tests read the captions,
 * visibility, left positions and DialogResult values of the visible SimpleButtons. They send
 * Ctrl+C and hyperlink clicks straight to protected handlers, then compare the clipboard and the
 * captured opened address. The help test runs once with no help file, expecting a warning box,
 * then writes the file where the launcher looks and expects no box; a finally block deletes the
 * file again.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PriroRio.Common;
using PriroRio.UpdateView.Dialogs;
using Xunit;
using static PriroRio.UpdateView.Tests.Ui;

namespace PriroRio.UpdateView.Tests
{
    public class DialogTests
    {
        [Fact]
        public void MessageBoxReturnsTheClickedButtonAndTheCheckboxState()
        {
            // The handler ticks the dialog's only checkbox and presses the No caption, so the call
            // below must return both the pressed button and the ticked state.
            Ui.Answer<MessageBoxDialog>(dialog =>
            {
                Ui.All<CheckEdit>(dialog).Single().Checked = true;
                Ui.Click(dialog, Text("Control_noButton"));
            });

            AstDialogResult result = AstMessageBox.Show("Install the updates now?", "Updates", AstMessageBoxIcon.Question,
                AstMessageBoxButtons.YesNo, null, null, "Do not ask again", false, true, null);

            Assert.Equal(DialogResult.No, result.Result);
            Assert.True(result.CheckboxChecked);
        }

        /// <summary>
        /// The custom sets reuse the standard results: the view-incompatibilities button returns
        /// Yes and the proceed buttons return No. In the save/delete/continue set, continuing the
        /// download maps to Cancel.
        /// </summary>
        [Theory]
        [InlineData(AstMessageBoxButtons.OK, "Control_okButton:OK")]
        [InlineData(AstMessageBoxButtons.OKCancel, "Control_okButton:OK Control_cancelButton:Cancel")]
        [InlineData(AstMessageBoxButtons.YesNo, "Control_yesButton:Yes Control_noButton:No")]
        [InlineData(AstMessageBoxButtons.ViewIncompatibilitiesProceedWithInstallation, "Control_ViewIncompatibilitiesButton:Yes Control_ProceedWithInstallationButton:No")]
        [InlineData(AstMessageBoxButtons.ViewIncompatibilitiesProceedWithDownload, "Control_ViewIncompatibilitiesButton:Yes Control_ProceedWithDownloadButton:No")]
        [InlineData(AstMessageBoxButtons.SaveDeleteContinue, "Control_SaveAndExitButton:Yes Control_DeleteAndExitButton:No Control_ContinueDownloadingButton:Cancel")]
        [InlineData(AstMessageBoxButtons.ResumeDiscard, "Control_ResumeSessionButton:Yes Control_DiscardSessionButton:No")]
        public void EachButtonSetShowsItsCaptionsLeftToRightWithTheirResults(AstMessageBoxButtons buttons, string expected)
        {
            using (MessageBoxDialog dialog = new MessageBoxDialog("Title", "Message", AstMessageBoxIcon.Information, buttons, null, null, null, false, true))
            {
                dialog.Show();
                // Only visible buttons are kept, ordered by Left, so the string lists captions as
                // they read on screen, each followed by its DialogResult.
                string shown = string.Join(" ", Ui.All<SimpleButton>(dialog).Where(b => b.Visible).OrderBy(b => b.Left)
                    .Select(b => b.Text + ":" + b.DialogResult));
                // Each expected pair names a caption key and a result; "Control_yesButton:Yes"
                // becomes the Yes caption text followed by ":Yes", and the pairs are joined by
                // spaces in the same order.
                string wanted = string.Join(" ", expected.Split(' ').Select(pair => Text(pair.Split(':')[0]) + ":" + pair.Split(':')[1]));
                Assert.Equal(wanted, shown);
            }
        }

        [Fact]
        public void CtrlCCopiesTitleMessageLinkAndButtonsAndTheLinkOpensItsAddress()
        {
            string opened = Ui.CaptureOpenedUrls();
            using (MessageBoxDialog dialog = new MessageBoxDialog("Updates", "Restart now?", AstMessageBoxIcon.Warning,
                AstMessageBoxButtons.YesNo, "https://example.com/restart", "Why?", null, false, true))
            {
                dialog.Show();
                // Ctrl+C goes straight to the protected OnKeyDown, so no focus or real key input
                // is needed.
                Ui.Invoke(dialog, "OnKeyDown", new KeyEventArgs(Keys.Control | Keys.C));
                string nl = Environment.NewLine;
                // The copied text holds a [Window Title] block and a [Content] block, separated by
                // a blank line. The content block has the message followed by the link address,
                // not its "Why?" caption. After another blank line come the bracketed button
                // captions in order.
                Assert.Equal("[Window Title]" + nl + "Updates" + nl + nl + "[Content]" + nl + "Restart now?" + nl + "https://example.com/restart" + nl + nl
                    + "[" + Text("Control_yesButton") + "] [" + Text("Control_noButton") + "]", Clipboard.GetText());

                // Clicking the link label must open the same address that was passed to the
                // constructor.
                Ui.Invoke(dialog.Controls.Find("hyperlinkLabel", true).Single(), "OnClick", EventArgs.Empty);
                Assert.Equal("https://example.com/restart", Ui.OpenedUrl(opened));
            }
        }

        [Fact]
        public void HelpWarnsWhenTheHelpFileIsMissingAndOpensItWhenPresent()
        {
            // The launcher is expected to look for the help file in a Documentation folder under
            // the update service path, named by the HelpFileName text.
            string file = Path.Combine(UpdateConstants.GetUpdateServicePath(), "Documentation", Text("HelpFileName"));
            using (Form owner = new Form())
            {
                owner.Show();
                string warning = null;
                Ui.Answer<MessageBoxDialog>(dialog =>
                {
                    warning = dialog.Text + "|" + dialog.Controls.Find("messageLabel", true).Single().Text;
                    Ui.Click(dialog, Text("Control_okButton"));
                });
                // With no file at that path, LaunchHelp shows a warning box; the handler records
                // its title and message, then presses OK.
                new HelpLauncher(null).LaunchHelp(owner);
                Assert.Equal(Text("HelpDocumentNotFoundTitle") + "|" + Text("HelpDocumentNotFoundBody"), warning);

                // The folder may not exist yet, so it is created before the file is written.
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, "help");
                try
                {
                    warning = null;
                    // This handler records the title of any box that opens, so warning staying
                    // null shows that LaunchHelp found the file and warned of nothing.
                    using (Ui.Answer<MessageBoxDialog>(dialog => { warning = dialog.Text; dialog.Close(); }))
                    {
                        new HelpLauncher(null).LaunchHelp(owner);
                        // DoEvents pumps the pending window messages, so a box that appears
                        // through the message loop would still be seen before the block ends.
                        Application.DoEvents();
                    }

                    Assert.Null(warning);
                }
                finally
                {
                    // Deleting the file in finally keeps it from lingering into the first half of
                    // this test on a later run, which needs the file to be absent.
                    File.Delete(file);
                }
            }
        }
    }
}
