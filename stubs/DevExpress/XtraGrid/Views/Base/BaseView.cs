// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A view that presents a grid control's data; GridView is the only kind.
    /// </summary>
    public class BaseView : Component
    {
    }

    /// <summary>When the filter panel is shown.</summary>
    public enum ShowFilterPanelMode
    {
        /// <summary>When a filter is set.</summary>
        Default,
        /// <summary>Never.</summary>
        Never
    }

    /// <summary>Handler of GridView.CustomDrawCell.</summary>
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>
    /// Data of GridView.CustomDrawCell, raised before a data cell is painted; changes to Appearance and to
    /// the cell's view info are honoured by the painting that follows.
    /// </summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        internal RowCellCustomDrawEventArgs(Graphics graphics, GridColumn column, int rowHandle, object cellValue, AppearanceObject appearance, object cell)
        {
            this.Graphics = graphics;
            this.Column = column;
            this.RowHandle = rowHandle;
            this.CellValue = cellValue;
            this.Appearance = appearance;
            this.Cell = cell;
        }

        /// <summary>The column of the cell.</summary>
        public GridColumn Column { get; private set; }

        /// <summary>The data row handle of the cell.</summary>
        public int RowHandle { get; private set; }

        /// <summary>The cell value.</summary>
        public object CellValue { get; private set; }

        /// <summary>This cell's own appearance; never has a null Font.</summary>
        public AppearanceObject Appearance { get; private set; }

        /// <summary>The cell (a GridCellInfo).</summary>
        public object Cell { get; private set; }

        /// <summary>The graphics being painted on.</summary>
        public Graphics Graphics { get; private set; }
    }

    /// <summary>Handler of GridView.CustomDrawGroupRow.</summary>
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    /// <summary>
    /// Data of GridView.CustomDrawGroupRow, raised before a group row is painted.
    /// </summary>
    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        internal RowObjectCustomDrawEventArgs(int rowHandle, AppearanceObject appearance)
        {
            this.RowHandle = rowHandle;
            this.Appearance = appearance;
        }

        /// <summary>True skips the default painting.</summary>
        public bool Handled { get; set; }

        /// <summary>The group row handle.</summary>
        public int RowHandle { get; private set; }

        /// <summary>This row's own appearance; never has a null Font.</summary>
        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>Handler of GridView.GroupRowExpanding.</summary>
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);

    /// <summary>
    /// Data of GridView.GroupRowExpanding; Allow = false keeps the row collapsed.
    /// </summary>
    public class RowAllowEventArgs : EventArgs
    {
        internal RowAllowEventArgs(int rowHandle)
        {
            this.RowHandle = rowHandle;
            this.Allow = true;
        }

        /// <summary>Whether the action may go ahead.</summary>
        public bool Allow { get; set; }

        /// <summary>The group row handle.</summary>
        public int RowHandle { get; private set; }
    }

    /// <summary>Handler of GridView.FocusedRowChanged.</summary>
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>
    /// Data of GridView.FocusedRowChanged.
    /// </summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
        internal FocusedRowChangedEventArgs(int focusedRowHandle)
        {
            this.FocusedRowHandle = focusedRowHandle;
        }

        /// <summary>The newly focused row handle.</summary>
        public int FocusedRowHandle { get; private set; }
    }

    /// <summary>Handler of GridView.CellValueChanged.</summary>
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>
    /// Data of GridView.CellValueChanged.
    /// </summary>
    public class CellValueChangedEventArgs : EventArgs
    {
        internal CellValueChangedEventArgs(int rowHandle, GridColumn column)
        {
            this.RowHandle = rowHandle;
            this.Column = column;
        }

        /// <summary>The column of the changed cell.</summary>
        public GridColumn Column { get; private set; }

        /// <summary>The data row handle of the changed cell.</summary>
        public int RowHandle { get; private set; }
    }

    /// <summary>Handler of GridView.CustomColumnSort.</summary>
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    /// <summary>
    /// Data of GridView.CustomColumnSort: compares two values of a custom-sorted column.
    /// </summary>
    public class CustomColumnSortEventArgs : EventArgs
    {
        internal CustomColumnSortEventArgs(GridColumn column, object value1, object value2)
        {
            this.Column = column;
            this.Value1 = value1;
            this.Value2 = value2;
        }

        /// <summary>The column being sorted.</summary>
        public GridColumn Column { get; private set; }

        /// <summary>The first value (may be null).</summary>
        public object Value1 { get; private set; }

        /// <summary>The second value (may be null).</summary>
        public object Value2 { get; private set; }

        /// <summary>Negative puts Value1 first, positive Value2, zero keeps list order.</summary>
        public int Result { get; set; }

        /// <summary>Set true for the grid to use Result.</summary>
        public bool Handled { get; set; }
    }
}
