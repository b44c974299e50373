// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// Layout, painting, hit testing, scrolling and input of the grid view.
    /// </summary>
    public partial class GridView
    {
        private const int LevelIndent = 18;
        private const int ButtonSize = 9;

        private List<RowInfo> rows = new List<RowInfo>();
        private List<GridColumn> visibleColumns = new List<GridColumn>();
        private bool layoutValid;
        private int viewWidth;

        internal int TopOffset { get; set; }

        /// <summary>Scrolls data row rowHandle into view, expanding its groups when collapsed.</summary>
        public void MakeRowVisible(int rowHandle, bool invalidate)
        {
            // Unlike DevExpress, where the invalidate argument decides whether the view is
            // repainted after scrolling, this stub ignores it and always calls Invalidate at the
            // end.
            GroupNode parent = this.IsDataRow(rowHandle) ? this.dataParent[rowHandle] : this.GetGroup(rowHandle) != null ? this.GetGroup(rowHandle).Parent : null;
            for (; parent != null; parent = parent.Parent)
            {
                if (this.collapsed.Remove(parent.Handle))
                {
                    this.layoutValid = false;
                }
            }
            this.EnsureLayout();
            RowInfo row = this.rows.Find(r => r.Handle == rowHandle);
            if (row == null || this.gridControl == null)
            {
                return;
            }
            int height = this.gridControl.ClientSize.Height;
            if (row.Top < this.TopOffset)
            {
                this.gridControl.ScrollTo(row.Top);
            }
            else if (row.Top + row.Height > this.TopOffset + height)
            {
                this.gridControl.ScrollTo(Math.Min(row.Top, row.Top + row.Height - height));
            }
            this.Invalidate();
        }

        /// <summary>What lies at a point in grid client coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            this.EnsureLayout();
            if (pt.X < 0 || pt.X >= this.viewWidth || pt.Y < 0)
            {
                return new GridHitInfo(GridHitTest.None, null, InvalidRowHandle, false);
            }
            int y = pt.Y + this.TopOffset;
            RowInfo row = this.rows.Find(r => y >= r.Top && y < r.Top + r.Height);
            if (row == null)
            {
                return new GridHitInfo(GridHitTest.None, null, InvalidRowHandle, false);
            }
            if (row.Group != null)
            {
                int x = row.Group.Level * LevelIndent;
                // Group rows give GridHitTest.None here, with only the row handle and the button
                // flag set, while the real grid reports a group-row hit test for them.
                return new GridHitInfo(GridHitTest.None, null, row.Handle, pt.X < x + ButtonSize + 8);
            }
            GridColumn column = this.visibleColumns.Find(c => pt.X >= c.LayoutX && pt.X < c.LayoutX + c.LayoutWidth);
            return new GridHitInfo(column == null ? GridHitTest.None : GridHitTest.RowCell, column, row.Handle, false);
        }

        /// <summary>Fits visible, non-fixed columns to their content within MinWidth/MaxWidth; memo columns take the rest.</summary>
        public void BestFitColumns()
        {
            if (this.gridControl == null || this.DataRowCount == 0)
            {
                return;
            }
            using (Graphics g = GridControl.CreateMeasureGraphics())
            {
                foreach (GridColumn column in this.Columns.Items)
                {
                    RepositoryItem item = column.ColumnEdit ?? DefaultItem;
                    if (!column.Visible || column.GroupIndex >= 0 || column.OptionsColumn.FixedWidth || item is RepositoryItemMemoEdit)
                    {
                        continue;
                    }
                    Font font = column.AppearanceCell.FontOrNull ?? this.gridControl.Font;
                    int best = 0;
                    for (int handle = 0; handle < this.DataRowCount; handle++)
                    {
                        // Only the cell values of the data rows are measured here, while the real
                        // best fit also makes room for the column header caption.
                        best = Math.Max(best, item.GetBestWidth(g, this.GetRowCellValue(handle, column), font));
                    }
                    column.Width = ClampWidth(column, best);
                }
            }
            this.LayoutChanged();
        }

        /// <summary>Computes columns and rows for a view width; returns the total row height.</summary>
        internal int CalcLayout(Graphics g, int width)
        {
            this.viewWidth = Math.Max(0, width);
            List<GridColumn> columns = this.Columns.Items.FindAll(c => c.Visible && c.GroupIndex < 0);
            List<GridColumn> all = this.Columns.Items;
            columns.Sort((a, b) => a.SortIndex != b.SortIndex ? a.SortIndex.CompareTo(b.SortIndex) : all.IndexOf(a).CompareTo(all.IndexOf(b)));
            this.ArrangeColumns(columns, this.GroupLevels * LevelIndent, this.viewWidth);
            this.visibleColumns = columns;

            List<RowInfo> result = new List<RowInfo>();
            int top = 0;
            int groupHeight = this.Appearance.GroupRow.Font.Height + 10;
            int dataHeight = Math.Max(20, this.gridControl.Font.Height + 8);
            Action<int> addData = handle =>
            {
                int height = dataHeight;
                if (this.OptionsView.RowAutoHeight)
                {
                    foreach (GridColumn column in columns)
                    {
                        RepositoryItem item = column.ColumnEdit ?? DefaultItem;
                        Font font = column.AppearanceCell.FontOrNull ?? this.gridControl.Font;
                        height = Math.Max(height, item.GetBestHeight(g, this.GetRowCellValue(handle, column), font, column.LayoutWidth - 4) + 2);
                    }
                }
                result.Add(new RowInfo { Handle = handle, Top = top, Height = height });
                top += height;
            };
            Action<GroupNode> addGroup = null;
            addGroup = group =>
            {
                result.Add(new RowInfo { Handle = group.Handle, Group = group, Top = top, Height = groupHeight });
                top += groupHeight;
                if (this.collapsed.Contains(group.Handle))
                {
                    return;
                }
                if (group.Children != null)
                {
                    group.Children.ForEach(addGroup);
                }
                else
                {
                    for (int handle = group.FirstData; handle < group.EndData; handle++)
                    {
                        addData(handle);
                    }
                }
            };
            if (this.rootGroups.Count > 0)
            {
                this.rootGroups.ForEach(addGroup);
            }
            else
            {
                for (int handle = 0; handle < this.DataRowCount; handle++)
                {
                    addData(handle);
                }
            }
            this.rows = result;
            this.layoutValid = true;
            return top;
        }

        /// <summary>Paints the rows that meet the clip rectangle.</summary>
        internal void Draw(Graphics g, Rectangle clip)
        {
            this.EnsureLayout();
            List<RowInfo> rowsNow = this.rows;
            List<GridColumn> columns = this.visibleColumns;
            foreach (RowInfo row in rowsNow)
            {
                Rectangle bounds = new Rectangle(0, row.Top - this.TopOffset, this.viewWidth, row.Height);
                if (bounds.Bottom <= clip.Top)
                {
                    continue;
                }
                if (bounds.Top >= clip.Bottom)
                {
                    break;
                }
                if (row.Group != null)
                {
                    this.DrawGroupRow(g, row.Group, bounds);
                }
                else
                {
                    this.DrawDataRow(g, row.Handle, bounds, columns);
                }
            }
        }

        /// <summary>Moves the focus or expands/collapses for a navigation key; true when handled.</summary>
        internal bool ProcessKey(Keys key)
        {
            this.EnsureLayout();
            int index = this.rows.FindIndex(r => r.Handle == this.focusedRowHandle);
            int page = Math.Max(1, this.gridControl.ClientSize.Height / 24);
            bool isGroup = this.IsGroupRow(this.focusedRowHandle);
            int target;
            switch (key)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.PageUp:
                case Keys.PageDown:
                    target = index + (key == Keys.Up ? -1 : key == Keys.Down ? 1 : key == Keys.PageUp ? -page : page);
                    break;
                case Keys.Home:
                case Keys.End:
                    target = key == Keys.Home ? 0 : this.rows.Count - 1;
                    break;
                case Keys.Right:
                case Keys.Add:
                case Keys.Oemplus:
                case Keys.Enter:
                    if (isGroup && this.collapsed.Contains(this.focusedRowHandle))
                    {
                        this.ExpandGroupByUser(this.focusedRowHandle);
                    }
                    return true;
                case Keys.Left:
                case Keys.Subtract:
                case Keys.OemMinus:
                    if (isGroup && !this.collapsed.Contains(this.focusedRowHandle))
                    {
                        this.CollapseGroupRow(this.focusedRowHandle);
                    }
                    else if (key == Keys.Left && this.GetParentRowHandle(this.focusedRowHandle) != InvalidRowHandle)
                    {
                        this.FocusedRowHandle = this.GetParentRowHandle(this.focusedRowHandle);
                    }
                    return true;
                default:
                    return false;
            }
            if (this.rows.Count > 0)
            {
                target = Math.Max(0, Math.Min(this.rows.Count - 1, target));
                this.FocusedRowHandle = this.rows[target].Handle;
                this.MakeRowVisible(this.focusedRowHandle, false);
            }
            return true;
        }

        /// <summary>Raises MouseDown, then focuses the row pressed and toggles a group on its button or a double click.</summary>
        internal void ProcessMouseDown(MouseEventArgs e)
        {
            this.MouseDown?.Invoke(this, new MouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
            if (e.Button != MouseButtons.Left && e.Button != MouseButtons.Right)
            {
                return;
            }
            GridHitInfo hit = this.CalcHitInfo(e.Location);
            if (!this.IsDataRow(hit.RowHandle) && !this.IsGroupRow(hit.RowHandle))
            {
                return;
            }
            this.FocusedRowHandle = hit.RowHandle;
            if (e.Button == MouseButtons.Left && this.IsGroupRow(hit.RowHandle) && (hit.InGroupButton || e.Clicks == 2))
            {
                if (this.collapsed.Contains(hit.RowHandle))
                {
                    this.ExpandGroupByUser(hit.RowHandle);
                }
                else
                {
                    this.CollapseGroupRow(hit.RowHandle);
                }
            }
        }

        internal void ProcessKeyPress(KeyPressEventArgs e)
        {
            this.KeyPress?.Invoke(this, e);
        }

        private static int ClampWidth(GridColumn column, int width)
        {
            if (column.MaxWidth > 0)
            {
                width = Math.Min(column.MaxWidth, width);
            }
            return Math.Max(column.MinWidth, width);
        }

        /// <summary>Expands a group the user asked to, unless a GroupRowExpanding handler refuses.</summary>
        private void ExpandGroupByUser(int rowHandle)
        {
            RowAllowEventArgs e = new RowAllowEventArgs { RowHandle = rowHandle };
            this.GroupRowExpanding?.Invoke(this, e);
            if (e.Allow && this.collapsed.Remove(rowHandle))
            {
                this.LayoutChanged();
            }
        }

        private void EnsureLayout()
        {
            if (!this.layoutValid && this.gridControl != null)
            {
                this.gridControl.UpdateLayout();
            }
        }

        /// <summary>Gives columns their widths and positions; the slack goes to memo columns (else unbounded ones).</summary>
        private void ArrangeColumns(List<GridColumn> columns, int indent, int width)
        {
            int sum = 0;
            foreach (GridColumn column in columns)
            {
                column.LayoutWidth = column.OptionsColumn.FixedWidth ? column.Width : ClampWidth(column, column.Width);
                sum += column.LayoutWidth;
            }
            List<GridColumn> stretch = columns.FindAll(c => !c.OptionsColumn.FixedWidth && c.ColumnEdit is RepositoryItemMemoEdit);
            if (stretch.Count == 0)
            {
                stretch = columns.FindAll(c => !c.OptionsColumn.FixedWidth && c.MaxWidth <= 0);
            }
            int slack = width - indent - sum;
            for (int i = 0; i < stretch.Count; i++)
            {
                int share = slack / stretch.Count + (i == stretch.Count - 1 ? slack % stretch.Count : 0);
                stretch[i].LayoutWidth = Math.Max(stretch[i].MinWidth, stretch[i].LayoutWidth + share);
            }
            int x = indent;
            foreach (GridColumn column in columns)
            {
                column.LayoutX = x;
                x += column.LayoutWidth;
            }
        }

        private void DrawGroupRow(Graphics g, GroupNode group, Rectangle bounds)
        {
            AppearanceObject appearance = this.Appearance.GroupRow.Clone();
            this.ApplyDefaults(appearance, group.Handle == this.focusedRowHandle);
            RowObjectCustomDrawEventArgs e = new RowObjectCustomDrawEventArgs { RowHandle = group.Handle, Appearance = appearance };
            this.CustomDrawGroupRow?.Invoke(this, e);
            if (e.Handled)
            {
                return;
            }
            int x = group.Level * LevelIndent;
            Rectangle row = new Rectangle(x, bounds.Y, bounds.Width - x, bounds.Height);
            using (SolidBrush back = new SolidBrush(appearance.BackColor))
            {
                g.FillRectangle(back, row);
            }
            g.DrawLine(SystemPens.ControlLight, row.X, row.Bottom - 1, row.Right, row.Bottom - 1);
            Rectangle button = new Rectangle(x + 4, bounds.Y + (bounds.Height - ButtonSize) / 2, ButtonSize - 1, ButtonSize - 1);
            g.FillRectangle(SystemBrushes.Window, button);
            g.DrawRectangle(SystemPens.ControlDark, button);
            int middleY = button.Y + button.Height / 2;
            int middleX = button.X + button.Width / 2;
            g.DrawLine(SystemPens.ControlText, button.X + 2, middleY, button.Right - 2, middleY);
            if (this.collapsed.Contains(group.Handle))
            {
                g.DrawLine(SystemPens.ControlText, middleX, button.Y + 2, middleX, button.Bottom - 2);
            }
            Rectangle text = new Rectangle(x + ButtonSize + 10, bounds.Y, Math.Max(0, row.Right - x - ButtonSize - 12), bounds.Height);
            RepositoryItem.DrawText(g, this.GetGroupRowDisplayText(group.Handle), text, appearance, false);
        }

        private void DrawDataRow(Graphics g, int handle, Rectangle bounds, List<GridColumn> columns)
        {
            object row = this.GetRow(handle);
            if (row == null)
            {
                return;
            }
            bool focused = handle == this.focusedRowHandle;
            AppearanceObject rowAppearance = new AppearanceObject();
            this.ApplyDefaults(rowAppearance, focused);
            int indent = this.GroupLevels * LevelIndent;
            using (SolidBrush back = new SolidBrush(rowAppearance.BackColor))
            {
                g.FillRectangle(back, indent, bounds.Y, Math.Max(0, bounds.Width - indent), bounds.Height);
            }
            foreach (GridColumn column in columns)
            {
                Rectangle cell = new Rectangle(column.LayoutX, bounds.Y, column.LayoutWidth, bounds.Height);
                if (cell.Width <= 0 || cell.X >= this.viewWidth)
                {
                    continue;
                }
                object value = GetValue(row, column.FieldName);
                CustomRowCellEditEventArgs edit = new CustomRowCellEditEventArgs { RowHandle = handle, Column = column, RepositoryItem = column.ColumnEdit ?? DefaultItem };
                this.CustomRowCellEdit?.Invoke(this, edit);
                RepositoryItem item = edit.RepositoryItem ?? DefaultItem;
                BaseEditViewInfo viewInfo = item.CreateViewInfo();
                viewInfo.Bounds = cell;
                viewInfo.EditValue = value;
                viewInfo.CalcViewInfo(g);
                AppearanceObject appearance = column.AppearanceCell.Clone();
                this.ApplyDefaults(appearance, focused);
                // Painting always goes ahead after the CustomDrawCell handlers in this stub, while
                // the real grid skips its default cell painting when a handler sets e.Handled to
                // true.
                this.CustomDrawCell?.Invoke(this, new RowCellCustomDrawEventArgs
                {
                    Graphics = g,
                    Column = column,
                    RowHandle = handle,
                    CellValue = value,
                    Appearance = appearance,
                    Cell = new GridCellInfo(viewInfo)
                });
                GraphicsState state = g.Save();
                g.IntersectClip(cell);
                item.Draw(g, viewInfo, appearance);
                g.Restore(state);
                if (item is RepositoryItemMarqueeProgressBar)
                {
                    this.gridControl.AddAnimatedArea(cell);
                }
            }
        }

        /// <summary>Fills what an appearance leaves unset from the control, with the focused-row look on top.</summary>
        private void ApplyDefaults(AppearanceObject appearance, bool focused)
        {
            AppearanceObject focusedRow = this.Appearance.FocusedRow;
            if (focused && !focusedRow.BackColor.IsEmpty)
            {
                appearance.BackColor = focusedRow.BackColor;
            }
            if (focused && !focusedRow.ForeColor.IsEmpty)
            {
                appearance.ForeColor = focusedRow.ForeColor;
            }
            if (appearance.FontOrNull == null)
            {
                appearance.Font = this.gridControl.Font;
            }
            if (appearance.ForeColor.IsEmpty)
            {
                appearance.ForeColor = this.gridControl.ForeColor;
            }
            if (appearance.BackColor.IsEmpty)
            {
                appearance.BackColor = this.gridControl.BackColor;
            }
        }

        private sealed class RowInfo
        {
            public int Handle;
            public GroupNode Group;
            public int Top;
            public int Height;
        }
    }
}
