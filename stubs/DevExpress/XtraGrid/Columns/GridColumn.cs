// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>
    /// A grid column bound to a property of the row objects by FieldName.
    /// </summary>
    public class GridColumn
    {
        private bool visible;
        private int visibleIndex = -1;
        private int width = 75;

        /// <summary>Caption (used as {0} of the group format).</summary>
        public string Caption { get; set; }

        /// <summary>Editor that draws the cells; CustomRowCellEdit may substitute another per cell.</summary>
        public RepositoryItem ColumnEdit { get; set; }

        /// <summary>Name of the row objects' property shown in the column.</summary>
        public string FieldName { get; set; }

        /// <summary>The column's name.</summary>
        public string Name { get; set; }

        /// <summary>Whether the column is shown (grouped columns never are).</summary>
        public bool Visible
        {
            get { return this.visible; }
            set { this.visible = value; this.OnChanged(); }
        }

        /// <summary>Position among the shown columns; kept while the column is hidden.</summary>
        public int VisibleIndex
        {
            get { return this.visible ? this.visibleIndex : -1; }
            set { this.visibleIndex = value; this.OnChanged(); }
        }

        /// <summary>Width in pixels.</summary>
        public int Width
        {
            get { return this.width; }
            set { this.width = value; this.OnChanged(); }
        }

        /// <summary>Largest width; 0 means no limit.</summary>
        public int MaxWidth { get; set; }

        /// <summary>Smallest width.</summary>
        public int MinWidth { get; set; } = 20;

        /// <summary>Custom sorting raises GridView.CustomColumnSort.</summary>
        public ColumnSortMode SortMode { get; set; }

        /// <summary>Column behaviour options.</summary>
        public GridColumnOptions OptionsColumn { get; } = new GridColumnOptions();

        /// <summary>Appearance of the column's cells.</summary>
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        /// <summary>Appearance of the column header (headers are not shown).</summary>
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();

        /// <summary>Grouping level of the column, or -1 when not grouped.</summary>
        public int GroupIndex
        {
            get { return this.View == null ? -1 : this.View.GetGroupIndex(this); }
        }

        internal GridView View { get; set; }

        /// <summary>The visible index as set, whether or not the column is shown.</summary>
        internal int SortIndex
        {
            get { return this.visibleIndex; }
        }

        internal int LayoutX { get; set; }

        internal int LayoutWidth { get; set; }

        private void OnChanged()
        {
            if (this.View != null)
            {
                this.View.LayoutChanged();
            }
        }
    }

    /// <summary>
    /// Behaviour options of a column.
    /// </summary>
    public class GridColumnOptions
    {
        internal GridColumnOptions()
        {
        }

        /// <summary>BestFitColumns and the auto width leave the width alone.</summary>
        public bool FixedWidth { get; set; }

        /// <summary>Whether the caption is shown in the header.</summary>
        public bool ShowCaption { get; set; } = true;

        /// <summary>Whether cells may be edited.</summary>
        public bool AllowEdit { get; set; } = true;

        /// <summary>Whether values are read-only.</summary>
        public bool ReadOnly { get; set; }

        /// <summary>Whether cells take focus.</summary>
        public bool AllowFocus { get; set; } = true;
    }

    /// <summary>
    /// A column in the sort order; the first GroupCount entries are the grouped columns.
    /// </summary>
    public class GridColumnSortInfo
    {
        /// <summary>Creates a sort entry.</summary>
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder)
        {
            this.Column = column;
            this.SortOrder = sortOrder;
        }

        internal GridColumn Column { get; }

        internal ColumnSortOrder SortOrder { get; }
    }
}
