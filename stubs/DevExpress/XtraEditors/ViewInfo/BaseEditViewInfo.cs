// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using System.Drawing;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.ViewInfo
{
    /// <summary>
    /// Where and how one grid cell's editor is drawn; the grid paints the cell from it after CustomDrawCell.
    /// </summary>
    public class BaseEditViewInfo
    {
        internal BaseEditViewInfo(RepositoryItem item)
        {
            this.Item = item;
        }

        /// <summary>The area the editor is drawn in, in grid client coordinates.</summary>
        public Rectangle Bounds { get; set; }

        internal RepositoryItem Item { get; }

        internal object EditValue { get; set; }

        /// <summary>The inner area left after the padding, computed by CalcViewInfo.</summary>
        internal Rectangle ContentBounds { get; private set; }

        /// <summary>Recomputes the inner layout from Bounds.</summary>
        public void CalcViewInfo(Graphics g)
        {
            Rectangle r = this.Bounds;
            r.Inflate(-2, -1);
            this.ContentBounds = r.Width > 0 && r.Height > 0 ? r : Rectangle.Empty;
        }
    }

    /// <summary>
    /// View info of a check box cell.
    /// </summary>
    public class CheckEditViewInfo : BaseEditViewInfo
    {
        internal CheckEditViewInfo(RepositoryItem item)
            : base(item)
        {
            this.CheckInfo = new CheckEditCheckInfo();
        }

        /// <summary>How the check box itself is drawn.</summary>
        public CheckEditCheckInfo CheckInfo { get; }
    }

    /// <summary>
    /// Drawing state of a check box.
    /// </summary>
    public class CheckEditCheckInfo
    {
        internal CheckEditCheckInfo()
        {
        }

        /// <summary>The state; Disabled draws the box greyed while still showing its value.</summary>
        public ObjectState State { get; set; }
    }
}
