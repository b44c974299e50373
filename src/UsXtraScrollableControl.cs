/*
 * An internal subclass of XtraScrollableControl whose only code is a constructor calling the base
 * constructor.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace PriroRio.UpdateView
{
    internal class UsXtraScrollableControl : XtraScrollableControl
    {
        public UsXtraScrollableControl()
            : base()
        {

        }
    }
}
