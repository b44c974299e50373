namespace PriroRio.UpdateView.ListOfUpdatesViews.GridControl
{
    partial class UsXtraGridPage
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
            this.gridLayoutControl = new DevExpress.XtraLayout.LayoutControl();
            this.updatesHiddenLabel = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.layoutControlGroup1 = new DevExpress.XtraLayout.LayoutControlGroup();
            this.listViewLayoutControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.emptySpaceItem4 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.usXtraUpdateDescription1 = new UsXtraUpdateDescription();
            this.usXtraGridView1 = new UsXtraGridView();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem7 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItemUpdatesHidden = new DevExpress.XtraLayout.LayoutControlItem();
            ((System.ComponentModel.ISupportInitialize)(this.gridLayoutControl)).BeginInit();
            this.gridLayoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.listViewLayoutControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUpdatesHidden)).BeginInit();
            this.SuspendLayout();
            // 
            // gridLayoutControl
            // 
            this.gridLayoutControl.AllowCustomizationMenu = false;
            this.gridLayoutControl.BackColor = System.Drawing.Color.White;
            this.gridLayoutControl.Controls.Add(this.updatesHiddenLabel);
            this.gridLayoutControl.Controls.Add(this.panelControl1);
            this.gridLayoutControl.Controls.Add(this.usXtraGridView1);
            this.gridLayoutControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.gridLayoutControl.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
            this.gridLayoutControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.gridLayoutControl.Name = "gridLayoutControl";
            this.gridLayoutControl.Root = this.layoutControlGroup1;
            this.gridLayoutControl.Size = new System.Drawing.Size(649, 473);
            this.gridLayoutControl.TabIndex = 0;
            this.gridLayoutControl.Text = "gridLayoutControl";
            // 
            // updatesHiddenLabel
            // 
            this.updatesHiddenLabel.Appearance.ForeColor = System.Drawing.Color.Gray;
            this.updatesHiddenLabel.Location = new System.Drawing.Point(547, 0);
            this.updatesHiddenLabel.Name = "updatesHiddenLabel";
            this.updatesHiddenLabel.Size = new System.Drawing.Size(97, 13);
            this.updatesHiddenLabel.StyleController = this.gridLayoutControl;
            this.updatesHiddenLabel.TabIndex = 13;
            this.updatesHiddenLabel.Text = "updatesHiddenLabel";
            // 
            // panelControl1
            // 
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.AliceBlue;
            this.panelControl1.Appearance.BorderColor = System.Drawing.Color.LightSteelBlue;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Appearance.Options.UseBorderColor = true;
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelControl1.Controls.Add(this.usXtraUpdateDescription1);
            this.panelControl1.Location = new System.Drawing.Point(0, 316);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(649, 157);
            this.panelControl1.TabIndex = 11;
            // 
            // layoutControlGroup1
            // 
            this.layoutControlGroup1.AllowCustomizeChildren = false;
            this.layoutControlGroup1.AppearanceGroup.BackColor = System.Drawing.Color.White;
            this.layoutControlGroup1.AppearanceGroup.BorderColor = System.Drawing.Color.White;
            this.layoutControlGroup1.AppearanceGroup.Options.UseBackColor = true;
            this.layoutControlGroup1.AppearanceGroup.Options.UseBorderColor = true;
            this.layoutControlGroup1.CustomizationFormText = "layoutControlGroup1";
            this.layoutControlGroup1.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.layoutControlGroup1.GroupBordersVisible = false;
            this.layoutControlGroup1.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.listViewLayoutControlGroup});
            this.layoutControlGroup1.Location = new System.Drawing.Point(0, 0);
            this.layoutControlGroup1.Name = "layoutControlGroup1";
            this.layoutControlGroup1.OptionsItemText.TextToControlDistance = 5;
            this.layoutControlGroup1.Size = new System.Drawing.Size(649, 473);
            this.layoutControlGroup1.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlGroup1.Text = "layoutControlGroup1";
            this.layoutControlGroup1.TextVisible = false;
            // 
            // listViewLayoutControlGroup
            // 
            this.listViewLayoutControlGroup.AllowCustomizeChildren = false;
            this.listViewLayoutControlGroup.CustomizationFormText = "listViewLayoutControlGroup";
            this.listViewLayoutControlGroup.GroupBordersVisible = false;
            this.listViewLayoutControlGroup.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem2,
            this.layoutControlItem7,
            this.emptySpaceItem4,
            this.layoutControlItemUpdatesHidden});
            this.listViewLayoutControlGroup.Location = new System.Drawing.Point(0, 0);
            this.listViewLayoutControlGroup.Name = "listViewLayoutControlGroup";
            this.listViewLayoutControlGroup.OptionsItemText.TextToControlDistance = 5;
            this.listViewLayoutControlGroup.Size = new System.Drawing.Size(649, 473);
            this.listViewLayoutControlGroup.Text = "listViewLayoutControlGroup";
            this.listViewLayoutControlGroup.TextVisible = false;
            // 
            // emptySpaceItem4
            // 
            this.emptySpaceItem4.CustomizationFormText = "emptySpaceItem4";
            this.emptySpaceItem4.Location = new System.Drawing.Point(0, 311);
            this.emptySpaceItem4.MaxSize = new System.Drawing.Size(0, 5);
            this.emptySpaceItem4.MinSize = new System.Drawing.Size(10, 5);
            this.emptySpaceItem4.Name = "emptySpaceItem4";
            this.emptySpaceItem4.Size = new System.Drawing.Size(649, 5);
            this.emptySpaceItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.emptySpaceItem4.Text = "emptySpaceItem4";
            this.emptySpaceItem4.TextSize = new System.Drawing.Size(0, 0);
            // 
            // usXtraUpdateDescription1
            // 
            this.usXtraUpdateDescription1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usXtraUpdateDescription1.Engine = null;
            this.usXtraUpdateDescription1.Location = new System.Drawing.Point(2, 2);
            this.usXtraUpdateDescription1.LookAndFeel.SkinName = "Blue";
            this.usXtraUpdateDescription1.LookAndFeel.UseDefaultLookAndFeel = false;
            this.usXtraUpdateDescription1.Name = "usXtraUpdateDescription1";
            this.usXtraUpdateDescription1.Size = new System.Drawing.Size(645, 153);
            this.usXtraUpdateDescription1.TabIndex = 0;
            // 
            // usXtraGridView1
            // 
            this.usXtraGridView1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.usXtraGridView1.Appearance.Options.UseBackColor = true;
            this.usXtraGridView1.DisplayUpdateItems = null;
            this.usXtraGridView1.Location = new System.Drawing.Point(0, 14);
            this.usXtraGridView1.Name = "usXtraGridView1";
            this.usXtraGridView1.ParentPage = null;
            this.usXtraGridView1.Size = new System.Drawing.Size(649, 297);
            this.usXtraGridView1.TabIndex = 0;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.usXtraGridView1;
            this.layoutControlItem2.CustomizationFormText = "layoutControlItem2";
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 13);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 1, 0);
            this.layoutControlItem2.Size = new System.Drawing.Size(649, 298);
            this.layoutControlItem2.Text = "layoutControlItem2";
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextToControlDistance = 0;
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem7
            // 
            this.layoutControlItem7.AppearanceItemCaption.BackColor = System.Drawing.Color.White;
            this.layoutControlItem7.AppearanceItemCaption.Options.UseBackColor = true;
            this.layoutControlItem7.Control = this.panelControl1;
            this.layoutControlItem7.CustomizationFormText = "layoutControlItem7";
            this.layoutControlItem7.Location = new System.Drawing.Point(0, 316);
            this.layoutControlItem7.Name = "layoutControlItem7";
            this.layoutControlItem7.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.layoutControlItem7.Size = new System.Drawing.Size(649, 157);
            this.layoutControlItem7.Text = "layoutControlItem7";
            this.layoutControlItem7.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem7.TextToControlDistance = 0;
            this.layoutControlItem7.TextVisible = false;
            // 
            // layoutControlItemUpdatesHidden
            // 
            this.layoutControlItemUpdatesHidden.Control = this.updatesHiddenLabel;
            this.layoutControlItemUpdatesHidden.ControlAlignment = System.Drawing.ContentAlignment.MiddleRight;
            this.layoutControlItemUpdatesHidden.CustomizationFormText = "layoutControlItemUpdatesHidden";
            this.layoutControlItemUpdatesHidden.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItemUpdatesHidden.Name = "layoutControlItemUpdatesHidden";
            this.layoutControlItemUpdatesHidden.Padding = new DevExpress.XtraLayout.Utils.Padding(5, 5, 0, 0);
            this.layoutControlItemUpdatesHidden.Size = new System.Drawing.Size(649, 13);
            this.layoutControlItemUpdatesHidden.Text = "layoutControlItemUpdatesHidden";
            this.layoutControlItemUpdatesHidden.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItemUpdatesHidden.TextToControlDistance = 0;
            this.layoutControlItemUpdatesHidden.TextVisible = false;
            // 
            // UsXtraGridPage
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gridLayoutControl);
            this.Name = "UsXtraGridPage";
            this.Size = new System.Drawing.Size(649, 473);
            ((System.ComponentModel.ISupportInitialize)(this.gridLayoutControl)).EndInit();
            this.gridLayoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlGroup1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.listViewLayoutControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItemUpdatesHidden)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraLayout.LayoutControl gridLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private UsXtraGridView usXtraGridView1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlGroup listViewLayoutControlGroup;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem4;
        private UsXtraUpdateDescription usXtraUpdateDescription1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraEditors.LabelControl updatesHiddenLabel;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemUpdatesHidden;
    }
}
