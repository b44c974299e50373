using DevExpress.Utils;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ListControls;
using DevExpress.XtraEditors.Scroller;
using System.Windows.Forms;

namespace PriroRio.UpdateView
{
    /// <summary>
    /// Scrollable container that adds nothing to its DevExpress base.
    /// </summary>
    internal class UsXtraScrollableControl : XtraScrollableControl
    {
        public UsXtraScrollableControl()
            : base()
        {

        }
    }
}
