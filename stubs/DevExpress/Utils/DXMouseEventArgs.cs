// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Mouse event data raised by the grid; positions are in the grid control's client coordinates.
    /// </summary>
    public class DXMouseEventArgs : MouseEventArgs
    {
        /// <summary>Creates the event data.</summary>
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta)
        {
        }
    }
}
