/*
 * Drives the update list export: saving a text list through the page's save dialog and checking
 * its exact layout, a failing save that shows a warning, and writing a PDF that is read back with
 * PdfPig. Each dialog answer is queued with Ui.Answer before the blocking call, because the dialog
 * runs its own modal loop and the timer acts inside it.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PriroRio.Common;
using PriroRio.UpdateView.Dialogs;
using UglyToad.PdfPig;
using Xunit;
using static PriroRio.UpdateView.Tests.Ui;

namespace PriroRio.UpdateView.Tests
{
    public class UpdateListTests
    {
        /// <summary>
        /// Builds two updates that cover a size, a long description, a URL, notifications with and
        /// without description and link, and a downloaded update with no URL.
        /// </summary>
        private static UpdateBase[] Updates()
        {
            // This is 3 MB in bytes, expected as "3 MB" in the output.
            UpdateBase editor = Ui.Update("editor", size: 3 * 1024 * 1024);
            // The description is longer than 80 characters, so the writer must wrap it.
            editor.Description = "A better editor with a description long enough to wrap at the end of a line of eighty characters.";
            editor.Notifications.Add(new Notification(null, UpdateNotificationType.Incompatible)
            {
                Title = "Close the editor first.", Description = "The editor must not run.", Url = "https://example.com/close"
            });
            editor.Notifications.Add(new Notification(null, UpdateNotificationType.General) { Title = "Restart afterwards." });
            UpdateBase driver = Ui.Update("driver");
            driver.Downloaded = true;
            // With no URL, the driver's entry shows the Downloaded text followed by a blank line.
            driver.Url = null;
            return new[] { editor, driver };
        }

        /// <summary>
        /// Answers the save dialog with a file name.
        /// </summary>
        private static void AnswerSave(string file)
        {
            Ui.Answer<Form>(dialog =>
            {
                // Picks the file-name box: an exact ComboBox, not a subclass, with the editable
                // DropDown style.
                Ui.All<ComboBox>(dialog).Single(box => box.GetType() == typeof(ComboBox) && box.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                Ui.Click(dialog, "Save");
            });
        }

        [Fact]
        public void SaveUpdateListWritesTheChosenFileAndWarnsWhenItCannot()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".txt");
            using (PageHost host = new PageHost())
            {
                AnswerSave(file);
                host.Page.SaveUpdateList(Updates());
                string nl = Environment.NewLine;
                // The title sits over an 80-wide '=' rule. Each update gives its name, size or
                // download state, description wrapped at 80 columns, and URL, with notifications
                // as indented bullets carrying their description and link. Entries are separated
                // by 80-wide '-' rules.
                Assert.Equal(Text("UpdateServiceDialogTitle") + nl + new string('=', 80) + nl
                    + "Update editor" + nl + string.Format(Text("DownloadSize"), "3 MB") + nl
                    + "A better editor with a description long enough to wrap at the end of a line of" + nl + "eighty characters." + nl
                    + "https://example.com/editor" + nl
                    + "    * Close the editor first." + nl
                    + "        The editor must not run." + nl
                    + "        " + Text("NotificationDescriptionUrlText") + " https://example.com/close" + nl
                    + "    * Restart afterwards." + nl
                    + new string('-', 80) + nl
                    + "Update driver" + nl + Text("Downloaded") + nl + nl
                    + new string('-', 80) + nl + new string('=', 80) + nl, File.ReadAllText(file));

                string warning = null;
                // A path under the file just written cannot be created, because that file is not a
                // folder, so the save fails.
                AnswerSave(Path.Combine(file, "list.txt"));
                // Records the warning dialog's title and message joined by '|', then closes it.
                Ui.Answer<MessageBoxDialog>(dialog =>
                {
                    warning = dialog.Text + "|" + dialog.Controls.Find("messageLabel", true).Single().Text;
                    dialog.Close();
                });
                host.Page.SaveUpdateList(Updates());
                Assert.Equal(Text("SaveErrorTitle") + "|" + Text("SaveErrorString"), warning);
            }

            File.Delete(file);
        }

        [Fact]
        public void PdfWriterWritesEveryPartAndStartsNewPagesWhenFull()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".pdf");
            // Twelve copies of the two updates give enough text to fill more than one page.
            UpdateBase[] updates = Enumerable.Range(0, 12).SelectMany(i => Updates()).ToArray();
            UpdateListWriter.WriteFile(file, updates, new PdfWriter(), new TestEngine());
            using (PdfDocument document = PdfDocument.Open(file))
            {
                // Words are joined with single spaces, so line breaks and layout do not affect the
                // comparisons.
                string first = string.Join(" ", document.GetPage(1).GetWords().Select(word => word.Text));
                Assert.Contains(Text("UpdateServiceDialogTitle"), first);
                Assert.Contains("Update editor " + string.Format(Text("DownloadSize"), "3 MB") + " A better editor", first);
                // In the PDF, notifications are marked with '-' rather than the text writer's '*'.
                Assert.Contains("https://example.com/editor - Close the editor first. The editor must not run. "
                    + Text("NotificationDescriptionUrlText") + " https://example.com/close - Restart afterwards. Update driver " + Text("Downloaded"), first);
                string all = string.Join(" ", document.GetPages().SelectMany(page => page.GetWords()).Select(word => word.Text));
                Assert.True(document.NumberOfPages > 1);
                // Splitting on "Update driver" gives one more part than there are occurrences, so
                // this counts twelve driver entries across all pages.
                Assert.Equal(12, all.Split(new[] { "Update driver" }, StringSplitOptions.None).Length - 1);
            }

            File.Delete(file);
        }
    }
}
