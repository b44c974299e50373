// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// A grouped, read-only table view of a grid control's list. Data rows have handles 0..DataRowCount-1 in
    /// display order; group rows have handles -1, -2, ... numbered in display order (as if all were expanded).
    /// </summary>
    public partial class GridView : BaseView, ISupportInitialize
    {
        internal const int InvalidRowHandle = int.MinValue;

        private static readonly RepositoryItemTextEdit DefaultItem = new RepositoryItemTextEdit();

        private readonly List<GroupNode> groups = new List<GroupNode>();
        private readonly List<GroupNode> rootGroups = new List<GroupNode>();
        private readonly HashSet<int> collapsed = new HashSet<int>();
        private GridControl gridControl;
        private IList list;
        private int[] handleToList = new int[0];
        private int[] listToHandle = new int[0];
        private GroupNode[] dataParent = new GroupNode[0];
        private int focusedRowHandle = InvalidRowHandle;
        private int groupCount;
        private int initCount;

        /// <summary>Creates an empty view.</summary>
        public GridView()
        {
            this.Columns = new GridItemCollection<GridColumn>(column =>
            {
                column.View = this;
                this.LayoutChanged();
            });
            this.SortInfo = new GridItemCollection<GridColumnSortInfo>(info => this.RefreshData());
        }

        /// <summary>Raised before a data cell is painted.</summary>
        public event RowCellCustomDrawEventHandler CustomDrawCell;

        /// <summary>Raised before a group row is painted.</summary>
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;

        /// <summary>Raised to choose the repository item that paints a data cell.</summary>
        public event CustomRowCellEditEventHandler CustomRowCellEdit;

        /// <summary>Raised before the user expands a group row; Allow = false keeps it collapsed.</summary>
        public event RowAllowEventHandler GroupRowExpanding;

        /// <summary>Raised when FocusedRowHandle changes.</summary>
        public event FocusedRowChangedEventHandler FocusedRowChanged;

        /// <summary>Raised by SetRowCellValue, inside the call.</summary>
        public event CellValueChangedEventHandler CellValueChanged;

        /// <summary>Raised to compare two values of a column whose SortMode is Custom.</summary>
        public event CustomColumnSortEventHandler CustomColumnSort;

        /// <summary>Raised for characters typed while the grid control has focus.</summary>
        public event KeyPressEventHandler KeyPress;

        /// <summary>Raised for mouse presses on the grid; the args are in grid client coordinates.</summary>
        public event MouseEventHandler MouseDown;

        /// <summary>Appearances of the view's elements.</summary>
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        /// <summary>Border around the view (none is drawn).</summary>
        public BorderStyles BorderStyle { get; set; }

        /// <summary>The columns.</summary>
        public GridItemCollection<GridColumn> Columns { get; }

        /// <summary>How the focused row is outlined.</summary>
        public DrawFocusRectStyle FocusRectStyle { get; set; }

        /// <summary>The grid control that shows the view.</summary>
        public GridControl GridControl
        {
            get { return this.gridControl; }
            set
            {
                this.gridControl = value;
                if (value != null && value.MainView == null)
                {
                    value.MainView = this;
                }
                this.RefreshData();
            }
        }

        /// <summary>How many of the first SortInfo columns group the rows.</summary>
        public int GroupCount
        {
            get { return this.groupCount; }
            set
            {
                this.groupCount = Math.Max(0, value);
                this.RefreshData();
            }
        }

        /// <summary>Group row text: {0} caption, {1} value text, {2} summary (always empty); [#image] adds nothing.</summary>
        public string GroupFormat { get; set; } = "{0}: [#image]{1} {2}";

        /// <summary>The view's name.</summary>
        public string Name { get; set; }

        /// <summary>Behaviour options.</summary>
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

        /// <summary>Selection options.</summary>
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();

        /// <summary>Display options.</summary>
        public GridOptionsView OptionsView { get; } = new GridOptionsView();

        /// <summary>The sort order; its first GroupCount entries are the grouped columns.</summary>
        public GridItemCollection<GridColumnSortInfo> SortInfo { get; }

        /// <summary>The focused row (data or group handle); setting it raises FocusedRowChanged when it changes.</summary>
        public int FocusedRowHandle
        {
            get { return this.focusedRowHandle; }
            set
            {
                int handle = this.IsDataRow(value) || this.IsGroupRow(value) ? value : InvalidRowHandle;
                if (handle == this.focusedRowHandle)
                {
                    return;
                }
                this.focusedRowHandle = handle;
                this.Invalidate();
                this.FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs { FocusedRowHandle = handle });
            }
        }

        /// <summary>Number of data rows (every list item, expanded or not).</summary>
        public int DataRowCount
        {
            get { return this.handleToList.Length; }
        }

        private int GroupLevels
        {
            get { return Math.Min(this.groupCount, this.SortInfo.Items.Count); }
        }

        /// <summary>Begins initialization: regrouping waits for EndInit.</summary>
        public void BeginInit()
        {
            this.initCount++;
        }

        /// <summary>Ends initialization and groups the data.</summary>
        public void EndInit()
        {
            if (this.initCount > 0)
            {
                this.initCount--;
            }
            this.RefreshData();
        }

        /// <summary>The data row handle of a list index, or an invalid handle.</summary>
        public int GetRowHandle(int listSourceIndex)
        {
            return listSourceIndex >= 0 && listSourceIndex < this.listToHandle.Length ? this.listToHandle[listSourceIndex] : InvalidRowHandle;
        }

        /// <summary>The group containing a row, or an invalid handle for top-level rows.</summary>
        public int GetParentRowHandle(int rowHandle)
        {
            GroupNode parent = this.IsDataRow(rowHandle) ? this.dataParent[rowHandle] : this.IsGroupRow(rowHandle) ? this.GetGroup(rowHandle).Parent : null;
            return parent == null ? InvalidRowHandle : parent.Handle;
        }

        /// <summary>Nesting level: a group's level, or GroupCount for a data row.</summary>
        public int GetRowLevel(int rowHandle)
        {
            return this.IsGroupRow(rowHandle) ? this.GetGroup(rowHandle).Level : this.IsDataRow(rowHandle) ? this.GroupLevels : 0;
        }

        /// <summary>True for a data row handle.</summary>
        public bool IsDataRow(int rowHandle)
        {
            return rowHandle >= 0 && rowHandle < this.handleToList.Length;
        }

        /// <summary>True for a group row handle.</summary>
        public bool IsGroupRow(int rowHandle)
        {
            return rowHandle < 0 && rowHandle != InvalidRowHandle && -rowHandle <= this.groups.Count;
        }

        /// <summary>The list object of a data row, or null.</summary>
        public object GetRow(int rowHandle)
        {
            if (!this.IsDataRow(rowHandle) || this.list == null)
            {
                return null;
            }
            int index = this.handleToList[rowHandle];
            return index < this.list.Count ? this.list[index] : null;
        }

        /// <summary>The first data row under a group, through its sub-groups.</summary>
        public int GetDataRowHandleByGroupRowHandle(int groupRowHandle)
        {
            GroupNode group = this.GetGroup(groupRowHandle);
            return group == null ? InvalidRowHandle : group.FirstData;
        }

        /// <summary>A group row's text, from GroupFormat.</summary>
        public string GetGroupRowDisplayText(int rowHandle)
        {
            GroupNode group = this.GetGroup(rowHandle);
            if (group == null)
            {
                return string.Empty;
            }
            string valueText = group.Value == null ? string.Empty : group.Value.ToString();
            string format = (this.GroupFormat ?? "{1}").Replace("[#image]", string.Empty);
            return string.Format(format, group.Column.Caption, valueText, string.Empty);
        }

        /// <summary>A cell's value, read from the row object's FieldName property.</summary>
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetValue(this.GetRow(rowHandle), column.FieldName);
        }

        /// <summary>Writes a cell through the property setter and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = this.GetRow(rowHandle);
            PropertyDescriptor property = row == null || column == null ? null : TypeDescriptor.GetProperties(row)[column.FieldName];
            if (property == null || property.IsReadOnly)
            {
                return;
            }
            property.SetValue(row, value);
            this.CellValueChanged?.Invoke(this, new CellValueChangedEventArgs { RowHandle = rowHandle, Column = column });
            this.Invalidate();
        }

        /// <summary>Expands every group row (does not raise GroupRowExpanding).</summary>
        public void ExpandAllGroups()
        {
            this.collapsed.Clear();
            this.LayoutChanged();
        }

        /// <summary>Collapses a group row; does nothing when it already is collapsed.</summary>
        public void CollapseGroupRow(int rowHandle)
        {
            if (this.IsGroupRow(rowHandle) && this.collapsed.Add(rowHandle))
            {
                this.LayoutChanged();
            }
        }

        /// <summary>Re-reads the list, regroups and repaints; group handles stay the same while the grouping does.</summary>
        public void RefreshData()
        {
            if (this.initCount > 0)
            {
                return;
            }
            this.Rebuild();
            this.LayoutChanged();
            if (!this.IsDataRow(this.focusedRowHandle) && !this.IsGroupRow(this.focusedRowHandle))
            {
                this.FocusedRowHandle = this.groups.Count > 0 ? -1 : this.DataRowCount > 0 ? 0 : InvalidRowHandle;
            }
        }

        /// <summary>Recomputes the layout and repaints.</summary>
        public void LayoutChanged()
        {
            this.layoutValid = false;
            this.Invalidate();
        }

        /// <summary>Grouping level of a column, or -1.</summary>
        internal int GetGroupIndex(GridColumn column)
        {
            return this.SortInfo.Items.FindIndex(0, this.GroupLevels, info => info.Column == column);
        }

        internal void OnDataSourceChanged()
        {
            this.TopOffset = 0;
            this.RefreshData();
        }

        /// <summary>Reads a property of a row object by name (null when either is missing).</summary>
        private static object GetValue(object row, string fieldName)
        {
            if (row == null || string.IsNullOrEmpty(fieldName))
            {
                return null;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[fieldName];
            return property == null ? null : property.GetValue(row);
        }

        private GroupNode GetGroup(int rowHandle)
        {
            return this.IsGroupRow(rowHandle) ? this.groups[-rowHandle - 1] : null;
        }

        private void Invalidate()
        {
            if (this.gridControl != null)
            {
                this.gridControl.Invalidate();
            }
        }

        /// <summary>Sorts the list by the grouped columns (stably) and builds the group tree.</summary>
        private void Rebuild()
        {
            this.list = this.gridControl == null ? null : this.gridControl.DataSource as IList;
            int count = this.list == null ? 0 : this.list.Count;
            int levels = this.GroupLevels;
            object[][] values = new object[levels][];
            for (int level = 0; level < levels; level++)
            {
                values[level] = new object[count];
                for (int i = 0; i < count; i++)
                {
                    values[level][i] = GetValue(this.list[i], this.SortInfo.Items[level].Column.FieldName);
                }
            }
            int[] order = new int[count];
            for (int i = 0; i < count; i++)
            {
                order[i] = i;
            }
            Array.Sort(order, (a, b) =>
            {
                for (int level = 0; level < levels; level++)
                {
                    int result = this.CompareValues(this.SortInfo.Items[level].Column, values[level][a], values[level][b]);
                    if (result != 0)
                    {
                        return result;
                    }
                }
                return a.CompareTo(b);
            });
            this.handleToList = order;
            this.listToHandle = new int[count];
            for (int handle = 0; handle < count; handle++)
            {
                this.listToHandle[order[handle]] = handle;
            }
            this.dataParent = new GroupNode[count];
            List<GroupNode> oldGroups = new List<GroupNode>(this.groups);
            this.groups.Clear();
            this.rootGroups.Clear();
            if (levels > 0)
            {
                this.rootGroups.AddRange(this.BuildGroups(values, 0, 0, count, null));
            }
            bool sameShape = oldGroups.Count == this.groups.Count && oldGroups.TrueForAll(old =>
            {
                GroupNode group = this.groups[-old.Handle - 1];
                return group.Level == old.Level && group.FirstData == old.FirstData && group.EndData == old.EndData;
            });
            if (!sameShape)
            {
                // The grouping changed: collapsed groups are found again by their values.
                HashSet<string> collapsedPaths = new HashSet<string>();
                oldGroups.FindAll(g => this.collapsed.Contains(g.Handle)).ForEach(g => collapsedPaths.Add(g.Path));
                this.collapsed.Clear();
                this.groups.FindAll(g => collapsedPaths.Contains(g.Path)).ForEach(g => this.collapsed.Add(g.Handle));
            }
        }

        /// <summary>Groups data handles start..end-1 at one level; handles are given in display order.</summary>
        private List<GroupNode> BuildGroups(object[][] values, int level, int start, int end, GroupNode parent)
        {
            List<GroupNode> result = new List<GroupNode>();
            int i = start;
            while (i < end)
            {
                object value = values[level][this.handleToList[i]];
                int j = i + 1;
                while (j < end && object.Equals(values[level][this.handleToList[j]], value))
                {
                    j++;
                }
                GroupNode group = new GroupNode();
                this.groups.Add(group);
                group.Handle = -this.groups.Count;
                group.Level = level;
                group.Value = value;
                group.Column = this.SortInfo.Items[level].Column;
                group.Parent = parent;
                group.FirstData = i;
                group.EndData = j;
                if (level + 1 < values.Length)
                {
                    group.Children = this.BuildGroups(values, level + 1, i, j, group);
                }
                else
                {
                    for (int k = i; k < j; k++)
                    {
                        this.dataParent[k] = group;
                    }
                }
                result.Add(group);
                i = j;
            }
            return result;
        }

        /// <summary>Compares two values of a sorted column, through CustomColumnSort for Custom columns.</summary>
        private int CompareValues(GridColumn column, object value1, object value2)
        {
            if (column.SortMode == ColumnSortMode.Custom && this.CustomColumnSort != null)
            {
                CustomColumnSortEventArgs e = new CustomColumnSortEventArgs { Column = column, Value1 = value1, Value2 = value2 };
                this.CustomColumnSort(this, e);
                if (e.Handled && e.Result != 0)
                {
                    return e.Result;
                }
            }
            if (object.Equals(value1, value2))
            {
                return 0;
            }
            if (value1 == null || value2 == null)
            {
                return value1 == null ? -1 : 1;
            }
            if (value1.GetType() == value2.GetType() && value1 is IComparable && !(value1 is string))
            {
                return ((IComparable)value1).CompareTo(value2);
            }
            int text = string.Compare(value1.ToString(), value2.ToString(), StringComparison.CurrentCulture);
            return text != 0 ? text : string.CompareOrdinal(value1.ToString(), value2.ToString());
        }

        private sealed class GroupNode
        {
            public int Handle;
            public int Level;
            public object Value;
            public GridColumn Column;
            public GroupNode Parent;
            public List<GroupNode> Children;
            public int FirstData;
            public int EndData;

            /// <summary>The values from the top level down to this group.</summary>
            public string Path
            {
                get { return (this.Parent == null ? string.Empty : this.Parent.Path) + "\u0001" + this.Value; }
            }
        }
    }

    /// <summary>
    /// Appearances of a grid view's elements.
    /// </summary>
    public class GridViewAppearances
    {
        internal GridViewAppearances()
        {
        }

        /// <summary>Look of the focused row.</summary>
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();

        /// <summary>Look of group rows.</summary>
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
    }

    /// <summary>
    /// Behaviour options of a grid view.
    /// </summary>
    public class GridOptionsBehavior
    {
        internal GridOptionsBehavior()
        {
        }

        /// <summary>Whether cells open an in-place editor (this grid never does).</summary>
        public bool Editable { get; set; } = true;
    }

    /// <summary>
    /// Selection options of a grid view.
    /// </summary>
    public class GridOptionsSelection
    {
        internal GridOptionsSelection()
        {
        }

        /// <summary>Whether the focused cell gets its own look (this grid never gives it one).</summary>
        public bool EnableAppearanceFocusedCell { get; set; }

        /// <summary>Whether the focused row looks different while the grid is unfocused (it never does here).</summary>
        public bool EnableAppearanceHideSelection { get; set; }
    }

    /// <summary>
    /// Display options of a grid view. Headers, group panel, indicator, detail buttons and filter panel are never shown.
    /// </summary>
    public class GridOptionsView
    {
        internal GridOptionsView()
        {
        }

        /// <summary>Rows grow to fit wrapped text (memo cells).</summary>
        public bool RowAutoHeight { get; set; }

        /// <summary>Whether column headers are shown.</summary>
        public bool ShowColumnHeaders { get; set; }

        /// <summary>Whether detail buttons are shown.</summary>
        public bool ShowDetailButtons { get; set; }

        /// <summary>When the filter panel is shown.</summary>
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }

        /// <summary>Whether the group panel is shown.</summary>
        public bool ShowGroupPanel { get; set; }

        /// <summary>Lines between data rows (none are drawn).</summary>
        public DefaultBoolean ShowHorizontalLines { get; set; }

        /// <summary>Whether the row indicator column is shown.</summary>
        public bool ShowIndicator { get; set; }

        /// <summary>Lines between cells (none are drawn).</summary>
        public DefaultBoolean ShowVerticalLines { get; set; }
    }

    /// <summary>How the focused row is outlined; this grid marks it by colour only and draws no rectangle.</summary>
    public enum DrawFocusRectStyle
    {
        /// <summary>The default.</summary>
        Default,
        /// <summary>No rectangle.</summary>
        None
    }

    /// <summary>Handler of GridView.CustomRowCellEdit.</summary>
    public delegate void CustomRowCellEditEventHandler(object sender, CustomRowCellEditEventArgs e);

    /// <summary>
    /// Data of GridView.CustomRowCellEdit; RepositoryItem starts as the column's ColumnEdit.
    /// </summary>
    public class CustomRowCellEditEventArgs : EventArgs
    {
        internal CustomRowCellEditEventArgs()
        {
        }

        /// <summary>The data row handle.</summary>
        public int RowHandle { get; internal set; }

        /// <summary>The column.</summary>
        public GridColumn Column { get; internal set; }

        /// <summary>The item that paints the cell.</summary>
        public RepositoryItem RepositoryItem { get; set; }
    }
}
