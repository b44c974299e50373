/*
 * Checks two custom Windows Forms controls, a notification row and a hyperlink label, each hosted
 * in a shown form. The row test passes a notification through SetNotificationToDisplay twice,
 * first with a standard and then with a locked severity, to see the details button hidden and then
 * shown. It then clicks that button at a position inside the row. The hyperlink test sends mouse
 * clicks and moves at points on and beyond the text, then counts the raised events and checks the
 * current cursor.
 */
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PriroRio.Common;
using PriroRio.UpdateView.Controls;
using Xunit;

namespace PriroRio.UpdateView.Tests
{
    public class ControlTests
    {
        [Fact]
        public void NotificationRowShowsItsTitleAndDetailsButtonAndPassesItselfOnAClick()
        {
            using (Form form = new Form())
            {
                UsXtraNotificationControl row = new UsXtraNotificationControl();
                form.Controls.Add(row);
                form.Show();
                object clicked = null;
                // The callback only records its sender, so the last assertion shows that the row
                // passes itself to the callback, not the button.
                row.OnButtonClick = sender => clicked = sender;
                Notification notification = new Notification(null, UpdateNotificationType.General) { Title = "Restart", Severity = NotificationSeverity.Standard };

                row.SetNotificationToDisplay(notification, new TestEngine());
                Application.DoEvents();
                SimpleButton details = Ui.All<SimpleButton>(row).Single();
                Assert.Equal("Restart", row.Controls.Find("titleLabelControl", true).Single().Text);
                // With a standard-severity notification the details button stays hidden; the
                // locked severity set below reveals it.
                Assert.False(details.Visible);

                // The button that appears on a shown row lies inside it, where a click finds it.
                notification.Severity = NotificationSeverity.Locked;
                row.SetNotificationToDisplay(notification, new TestEngine());
                Application.DoEvents();
                Assert.True(details.Visible);
                // The click target is taken from a point ten pixels in from the parent's right
                // edge, at the row's mid-height, so the click lands only if the details button
                // really sits there.
                Assert.True(details.Parent.ClientRectangle.Contains(details.Bounds));
                ((Button)Ui.ControlAt(row, details.Parent.Right - 10, row.Height / 2)).PerformClick();
                Assert.Same(row, clicked);
            }
        }

        [Fact]
        public void HyperlinkRaisesItsClickOnlyOverItsTextWhereTheCursorIsAHand()
        {
            using (Form form = new Form())
            {
                HyperlinkControl link = new HyperlinkControl { Text = "Open", Width = 300, Height = 20 };
                form.Controls.Add(link);
                form.Show();
                int clicks = 0;
                link.ClickHyperlink += (sender, e) => clicks++;

                // With Width 300, x = 3 falls on the text "Open" and x = 290 lies beyond it. Of
                // the three clicks, the right-button click and the far click raise nothing, so the
                // count is one.
                Ui.Invoke(link, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 3, 10, 0));
                Ui.Invoke(link, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 3, 10, 0));
                Ui.Invoke(link, "OnMouseClick", new MouseEventArgs(MouseButtons.Left, 1, 290, 10, 0));
                Assert.Equal(1, clicks);
                Ui.Invoke(link, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 3, 10, 0));
                // Cursor.Current is the hand while the pointer is over the text, and something
                // else once it moves past it.
                Assert.Equal(Cursors.Hand, Cursor.Current);
                Ui.Invoke(link, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 290, 10, 0));
                Assert.NotEqual(Cursors.Hand, Cursor.Current);
            }
        }
    }
}
