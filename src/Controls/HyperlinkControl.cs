/*
 * Turns a DevExpress label into a clickable link. The constructor gives it an underlined, blue
 * appearance. Mouse moves and presses switch the cursor to a hand only while the pointer is over
 * the drawn text. A left click inside that same text rectangle raises ClickHyperlink.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace PriroRio.UpdateView.Controls
{
    public class HyperlinkControl : LabelControl
    {
        public HyperlinkControl()
        {
            AppearanceObject appearance = new AppearanceObject();

            appearance.Font = new Font(appearance.Font, FontStyle.Underline);
            appearance.ForeColor = Color.Blue;

            // Reflection writes the control Appearance's non-public parentAppearance field,
            // pointing it at the styled object above; if GetField finds no such field it returns
            // null and the next line throws.
            FieldInfo fi = typeof(AppearanceObject).GetField("parentAppearance", BindingFlags.Instance | BindingFlags.NonPublic);
            fi.SetValue(Appearance, appearance);
        }

        #region ClickHyperlink Event Definition

        [Category("Action"), Description("Occurs when the hyperlink is clicked.")]
        public event EventHandler ClickHyperlink;

        #endregion


        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);

            // Single left click
            if (e.Button == MouseButtons.Left)
            {
                // Only clicks inside ViewInfo.TextRect count, so clicks on padding or empty label
                // area raise nothing.
                if (ViewInfo.TextRect.Contains(e.Location))
                    OnClickHyperlink(e);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The cursor is set before the base handler runs, on both move and press, so it
            // matches the pointer position.
            UpdateCurrentCursor(e.Location);

            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            UpdateCurrentCursor(e.Location);

            base.OnMouseDown(e);
        }

        /// <summary>
        /// Being virtual, subclasses can intercept the event; the null check skips raising when
        /// nobody subscribed.
        /// </summary>
        protected virtual void OnClickHyperlink(EventArgs e)
        {
            if (ClickHyperlink != null)
                ClickHyperlink(this, e);
        }

        private void UpdateCurrentCursor(Point location)
        {
            Cursor.Current = ViewInfo.TextRect.Contains(location) ? Cursors.Hand : DefaultCursor;
        }
    }
}
