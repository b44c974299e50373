namespace PriroRio.UpdateView.ListOfUpdatesViews.GridControl
{
    partial class UsXtraGridView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gridControl = new DevExpress.XtraGrid.GridControl();
            this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colChecked = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colTitle = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemMemoEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.colIndicator = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIcon = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.colProgress = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.colSize = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSeverity = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colSoftwareType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.sspLockedRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.includedUpdateRepositoryItemCheckEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.hiddenRepositoryItemProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemMarqueeProgressBar = new DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar();
            this.gridToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sspLockedRepositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.includedUpdateRepositoryItemCheckEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hiddenRepositoryItemProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridControl
            // 
            this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControl.Location = new System.Drawing.Point(2, 2);
            this.gridControl.MainView = this.gridView;
            this.gridControl.Name = "gridControl";
            this.gridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.sspLockedRepositoryItemCheckEdit,
            this.repositoryItemCheckEdit,
            this.repositoryItemMemoEdit,
            this.includedUpdateRepositoryItemCheckEdit,
            this.repositoryItemPictureEdit1,
            this.repositoryItemProgressBar,
            this.hiddenRepositoryItemProgressBar,
            this.repositoryItemMarqueeProgressBar});
            this.gridControl.Size = new System.Drawing.Size(461, 250);
            this.gridControl.TabIndex = 0;
            this.gridControl.ToolTipController = this.gridToolTipController;
            this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView});
            this.gridControl.Resize += new System.EventHandler(this.gridControl_Resize);
            // 
            // gridView
            // 
            this.gridView.Appearance.FocusedRow.BackColor = System.Drawing.SystemColors.GradientInactiveCaption;
            this.gridView.Appearance.FocusedRow.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.gridView.Appearance.FocusedRow.ForeColor = System.Drawing.Color.Black;
            this.gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this.gridView.Appearance.FocusedRow.Options.UseBorderColor = true;
            this.gridView.Appearance.FocusedRow.Options.UseForeColor = true;
            this.gridView.Appearance.GroupRow.BackColor = System.Drawing.Color.White;
            this.gridView.Appearance.GroupRow.Options.UseBackColor = true;
            this.gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.gridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colChecked,
            this.colTitle,
            this.colIndicator,
            this.colIcon,
            this.colProgress,
            this.colSize,
            this.colSeverity,
            this.colSoftwareType});
            this.gridView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            this.gridView.GridControl = this.gridControl;
            this.gridView.GroupCount = 2;
            this.gridView.GroupFormat = "[#image]{1} {2}";
            this.gridView.Name = "gridView";
            this.gridView.OptionsBehavior.Editable = false;
            this.gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.gridView.OptionsView.RowAutoHeight = true;
            this.gridView.OptionsView.ShowColumnHeaders = false;
            this.gridView.OptionsView.ShowDetailButtons = false;
            this.gridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView.OptionsView.ShowGroupPanel = false;
            this.gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.OptionsView.ShowIndicator = false;
            this.gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.gridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSeverity, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colSoftwareType, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView_CustomDrawCell);
            this.gridView.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.gridView_CustomDrawGroupRow);
            this.gridView.CustomRowCellEdit += new DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventHandler(this.gridView_CustomRowCellEdit);
            this.gridView.GroupRowExpanding += new DevExpress.XtraGrid.Views.Base.RowAllowEventHandler(this.gridView_GroupRowExpanding);
            this.gridView.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridView_FocusedRowChanged);
            this.gridView.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridView_CellValueChanged);
            this.gridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.gridView_CustomColumnSort);
            this.gridView.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.GridView_KeyPress);
            this.gridView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.GridView_MouseDown);
            // 
            // colChecked
            // 
            this.colChecked.Caption = "Update Checked";
            this.colChecked.ColumnEdit = this.repositoryItemCheckEdit;
            this.colChecked.FieldName = "Checked";
            this.colChecked.Name = "colChecked";
            this.colChecked.OptionsColumn.FixedWidth = true;
            this.colChecked.OptionsColumn.ShowCaption = false;
            this.colChecked.Visible = true;
            this.colChecked.VisibleIndex = 0;
            this.colChecked.Width = 56;
            // 
            // repositoryItemCheckEdit
            // 
            this.repositoryItemCheckEdit.AutoHeight = false;
            this.repositoryItemCheckEdit.Name = "repositoryItemCheckEdit";
            // 
            // colTitle
            // 
            this.colTitle.AppearanceCell.Options.UseTextOptions = true;
            this.colTitle.AppearanceCell.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.colTitle.Caption = "Update Title";
            this.colTitle.ColumnEdit = this.repositoryItemMemoEdit;
            this.colTitle.FieldName = "DisplayTitle";
            this.colTitle.Name = "colTitle";
            this.colTitle.OptionsColumn.AllowEdit = false;
            this.colTitle.OptionsColumn.ReadOnly = true;
            this.colTitle.OptionsColumn.ShowCaption = false;
            this.colTitle.Visible = true;
            this.colTitle.VisibleIndex = 1;
            this.colTitle.Width = 181;
            // 
            // repositoryItemMemoEdit
            // 
            this.repositoryItemMemoEdit.Name = "repositoryItemMemoEdit";
            // 
            // colIndicator
            // 
            this.colIndicator.AppearanceCell.Options.UseTextOptions = true;
            this.colIndicator.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIndicator.Caption = "Status Indicator";
            this.colIndicator.FieldName = "StatusIndicator";
            this.colIndicator.MaxWidth = 125;
            this.colIndicator.MinWidth = 110;
            this.colIndicator.Name = "colIndicator";
            this.colIndicator.OptionsColumn.AllowEdit = false;
            this.colIndicator.OptionsColumn.ReadOnly = true;
            this.colIndicator.OptionsColumn.ShowCaption = false;
            this.colIndicator.Visible = true;
            this.colIndicator.VisibleIndex = 2;
            this.colIndicator.Width = 110;
            // 
            // colIcon
            // 
            this.colIcon.Caption = "Severity Icon";
            this.colIcon.ColumnEdit = this.repositoryItemPictureEdit1;
            this.colIcon.FieldName = "SeverityIcon";
            this.colIcon.MaxWidth = 20;
            this.colIcon.Name = "colIcon";
            this.colIcon.OptionsColumn.AllowEdit = false;
            this.colIcon.OptionsColumn.FixedWidth = true;
            this.colIcon.OptionsColumn.ReadOnly = true;
            this.colIcon.OptionsColumn.ShowCaption = false;
            this.colIcon.Visible = true;
            this.colIcon.VisibleIndex = 3;
            this.colIcon.Width = 20;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.InitialImage = null;
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.NullText = " ";
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // colProgress
            // 
            this.colProgress.Caption = "Update Progress";
            this.colProgress.ColumnEdit = this.repositoryItemProgressBar;
            this.colProgress.FieldName = "Progress";
            this.colProgress.MinWidth = 100;
            this.colProgress.Name = "colProgress";
            this.colProgress.OptionsColumn.AllowEdit = false;
            this.colProgress.OptionsColumn.ReadOnly = true;
            this.colProgress.OptionsColumn.ShowCaption = false;
            this.colProgress.Visible = true;
            this.colProgress.VisibleIndex = 4;
            this.colProgress.Width = 100;
            // 
            // repositoryItemProgressBar
            // 
            this.repositoryItemProgressBar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.repositoryItemProgressBar.Name = "repositoryItemProgressBar";
            this.repositoryItemProgressBar.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.repositoryItemProgressBar.ReadOnly = true;
            this.repositoryItemProgressBar.ShowTitle = true;
            // 
            // colSize
            // 
            this.colSize.AppearanceCell.Options.UseTextOptions = true;
            this.colSize.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.colSize.Caption = "Update Size";
            this.colSize.FieldName = "DisplaySize";
            this.colSize.MaxWidth = 125;
            this.colSize.MinWidth = 75;
            this.colSize.Name = "colSize";
            this.colSize.OptionsColumn.AllowEdit = false;
            this.colSize.OptionsColumn.ReadOnly = true;
            this.colSize.OptionsColumn.ShowCaption = false;
            this.colSize.Visible = true;
            this.colSize.VisibleIndex = 5;
            this.colSize.Width = 100;
            // 
            // colSeverity
            // 
            this.colSeverity.Caption = "Update Severity";
            this.colSeverity.FieldName = "Severity";
            this.colSeverity.Name = "colSeverity";
            this.colSeverity.OptionsColumn.AllowFocus = false;
            this.colSeverity.OptionsColumn.ShowCaption = false;
            this.colSeverity.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // colSoftwareType
            // 
            this.colSoftwareType.Caption = "Software Type";
            this.colSoftwareType.FieldName = "SoftwareType";
            this.colSoftwareType.Name = "colSoftwareType";
            this.colSoftwareType.OptionsColumn.AllowFocus = false;
            this.colSoftwareType.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            // 
            // sspLockedRepositoryItemCheckEdit
            // 
            this.sspLockedRepositoryItemCheckEdit.AutoHeight = false;
            this.sspLockedRepositoryItemCheckEdit.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.sspLockedRepositoryItemCheckEdit.Name = "sspLockedRepositoryItemCheckEdit";
            this.sspLockedRepositoryItemCheckEdit.PictureChecked = global::PriroRio.UpdateView.Properties.Resources.LockIcon;
            this.sspLockedRepositoryItemCheckEdit.PictureGrayed = global::PriroRio.UpdateView.Properties.Resources.LockIcon;
            this.sspLockedRepositoryItemCheckEdit.PictureUnchecked = global::PriroRio.UpdateView.Properties.Resources.LockIcon;
            this.sspLockedRepositoryItemCheckEdit.ReadOnly = true;
            // 
            // includedUpdateRepositoryItemCheckEdit
            // 
            this.includedUpdateRepositoryItemCheckEdit.AutoHeight = false;
            this.includedUpdateRepositoryItemCheckEdit.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this.includedUpdateRepositoryItemCheckEdit.Name = "includedUpdateRepositoryItemCheckEdit";
            this.includedUpdateRepositoryItemCheckEdit.ReadOnly = true;
            // 
            // hiddenRepositoryItemProgressBar
            // 
            this.hiddenRepositoryItemProgressBar.AutoHeight = false;
            this.hiddenRepositoryItemProgressBar.Name = "hiddenRepositoryItemProgressBar";
            this.hiddenRepositoryItemProgressBar.PasswordChar = ' ';
            this.hiddenRepositoryItemProgressBar.ReadOnly = true;
            // 
            // repositoryItemMarqueeProgressBar
            // 
            this.repositoryItemMarqueeProgressBar.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
            this.repositoryItemMarqueeProgressBar.Name = "repositoryItemMarqueeProgressBar";
            this.repositoryItemMarqueeProgressBar.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Broken;
            this.repositoryItemMarqueeProgressBar.ReadOnly = true;
            // 
            // gridToolTipController
            // 
            this.gridToolTipController.AutoPopDelay = 60000;
            this.gridToolTipController.ToolTipType = DevExpress.Utils.ToolTipType.SuperTip;
            this.gridToolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.GridToolTipController_GetActiveObjectInfo);
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.White;
            this.panelControl1.Appearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Appearance.Options.UseBorderColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl1.Controls.Add(this.gridControl);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.panelControl1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(465, 254);
            this.panelControl1.TabIndex = 1;
            // 
            // UsXtraGridView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelControl1);
            this.Name = "UsXtraGridView";
            this.Size = new System.Drawing.Size(465, 254);
            ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMemoEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sspLockedRepositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.includedUpdateRepositoryItemCheckEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hiddenRepositoryItemProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemMarqueeProgressBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl gridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView;
        private DevExpress.XtraGrid.Columns.GridColumn colTitle;
        private DevExpress.XtraGrid.Columns.GridColumn colSize;
        private DevExpress.XtraGrid.Columns.GridColumn colSeverity;
        private DevExpress.XtraGrid.Columns.GridColumn colSoftwareType;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit sspLockedRepositoryItemCheckEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colChecked;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit repositoryItemMemoEdit;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit includedUpdateRepositoryItemCheckEdit;
        private DevExpress.XtraGrid.Columns.GridColumn colIcon;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraGrid.Columns.GridColumn colIndicator;
        private DevExpress.Utils.ToolTipController gridToolTipController;
        private DevExpress.XtraGrid.Columns.GridColumn colProgress;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit hiddenRepositoryItemProgressBar;
        private DevExpress.XtraEditors.Repository.RepositoryItemMarqueeProgressBar repositoryItemMarqueeProgressBar;
    }
}
