// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>
    /// A data cell being painted.
    /// </summary>
    public class GridCellInfo
    {
        internal GridCellInfo(BaseEditViewInfo viewInfo)
        {
            this.ViewInfo = viewInfo;
        }

        /// <summary>The editor view info the cell is painted from (a CheckEditViewInfo for check items).</summary>
        public BaseEditViewInfo ViewInfo { get; }
    }

    /// <summary>
    /// What lies at a point of the grid.
    /// </summary>
    public class GridHitInfo
    {
        internal GridHitInfo(GridHitTest hitTest, GridColumn column, int rowHandle, bool inGroupButton)
        {
            this.HitTest = hitTest;
            this.Column = column;
            this.RowHandle = rowHandle;
            this.InGroupButton = inGroupButton;
        }

        /// <summary>The kind of element at the point.</summary>
        public GridHitTest HitTest { get; }

        /// <summary>The column of the cell at the point, or null.</summary>
        public GridColumn Column { get; }

        /// <summary>The row at the point (a data or group row handle), or an invalid handle.</summary>
        public int RowHandle { get; }

        /// <summary>True over a data cell.</summary>
        public bool InRowCell
        {
            get { return this.HitTest == GridHitTest.RowCell; }
        }

        /// <summary>True over a group row's expand button.</summary>
        internal bool InGroupButton { get; }
    }

    /// <summary>Kind of element at a point of the grid.</summary>
    public enum GridHitTest
    {
        /// <summary>Nothing (empty space), or a group row.</summary>
        None,
        /// <summary>A data cell.</summary>
        RowCell
    }
}
