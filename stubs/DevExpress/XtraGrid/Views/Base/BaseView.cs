// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view that presents a grid control's data; GridView is the only kind.</summary>
    public class BaseView : Component
    {
    }

    /// <summary>When the filter panel is shown (it never is here).</summary>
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
    /// Data of GridView.CustomDrawCell, raised before a data cell is painted; the painting that follows honours
    /// changes to Appearance and to the cell's view info.
    /// </summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        internal RowCellCustomDrawEventArgs()
        {
        }

        /// <summary>The column of the cell.</summary>
        public GridColumn Column { get; internal set; }

        /// <summary>The data row handle of the cell.</summary>
        public int RowHandle { get; internal set; }

        public object CellValue { get; internal set; }

        /// <summary>This cell's own appearance; its Font is never null.</summary>
        public AppearanceObject Appearance { get; internal set; }

        /// <summary>The cell (a GridCellInfo).</summary>
        public object Cell { get; internal set; }

        /// <summary>The graphics being painted on.</summary>
        public Graphics Graphics { get; internal set; }
    }

    /// <summary>Handler of GridView.CustomDrawGroupRow.</summary>
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    /// <summary>Data of GridView.CustomDrawGroupRow, raised before a group row is painted.</summary>
    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        internal RowObjectCustomDrawEventArgs()
        {
        }

        /// <summary>True skips the default painting.</summary>
        public bool Handled { get; set; }

        /// <summary>The group row handle.</summary>
        public int RowHandle { get; internal set; }

        /// <summary>This row's own appearance; its Font is never null.</summary>
        public AppearanceObject Appearance { get; internal set; }
    }

    /// <summary>Handler of GridView.GroupRowExpanding.</summary>
    public delegate void RowAllowEventHandler(object sender, RowAllowEventArgs e);

    /// <summary>Data of GridView.GroupRowExpanding; Allow = false keeps the row collapsed.</summary>
    public class RowAllowEventArgs : EventArgs
    {
        internal RowAllowEventArgs()
        {
        }

        /// <summary>Whether the action may go ahead (true to start with).</summary>
        public bool Allow { get; set; } = true;

        /// <summary>The group row handle.</summary>
        public int RowHandle { get; internal set; }
    }

    /// <summary>Handler of GridView.FocusedRowChanged.</summary>
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>Data of GridView.FocusedRowChanged.</summary>
    public class FocusedRowChangedEventArgs : EventArgs
    {
        internal FocusedRowChangedEventArgs()
        {
        }

        /// <summary>The newly focused row handle.</summary>
        public int FocusedRowHandle { get; internal set; }
    }

    /// <summary>Handler of GridView.CellValueChanged.</summary>
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    /// <summary>Data of GridView.CellValueChanged.</summary>
    public class CellValueChangedEventArgs : EventArgs
    {
        internal CellValueChangedEventArgs()
        {
        }

        /// <summary>The column of the changed cell.</summary>
        public GridColumn Column { get; internal set; }

        /// <summary>The data row handle of the changed cell.</summary>
        public int RowHandle { get; internal set; }
    }

    /// <summary>Handler of GridView.CustomColumnSort.</summary>
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    /// <summary>Data of GridView.CustomColumnSort: compares two values of a custom-sorted column.</summary>
    public class CustomColumnSortEventArgs : EventArgs
    {
        internal CustomColumnSortEventArgs()
        {
        }

        /// <summary>The column being sorted.</summary>
        public GridColumn Column { get; internal set; }

        /// <summary>The first value (may be null).</summary>
        public object Value1 { get; internal set; }

        /// <summary>The second value (may be null).</summary>
        public object Value2 { get; internal set; }

        /// <summary>Negative puts Value1 first, positive Value2; zero falls back to comparing the values.</summary>
        public int Result { get; set; }

        /// <summary>Set true for the grid to use Result.</summary>
        public bool Handled { get; set; }
    }
}
