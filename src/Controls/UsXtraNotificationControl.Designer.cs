namespace PriroRio.UpdateView.Controls
{
    partial class UsXtraNotificationControl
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
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.actionButton = new DevExpress.XtraEditors.SimpleButton();
            this.titleLabelControl = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.AutoSize = true;
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.actionButton);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelControl2.Location = new System.Drawing.Point(266, 0);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(4);
            this.panelControl2.Size = new System.Drawing.Size(98, 30);
            this.panelControl2.TabIndex = 1;
            // 
            // actionButton
            // 
            this.actionButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.actionButton.Location = new System.Drawing.Point(4, 4);
            this.actionButton.Name = "actionButton";
            this.actionButton.Size = new System.Drawing.Size(90, 22);
            this.actionButton.TabIndex = 0;
            this.actionButton.Text = "Details";
            this.actionButton.Click += new System.EventHandler(this.actionButton_Click);
            // 
            // titleLabelControl
            // 
            this.titleLabelControl.AllowHtmlString = true;
            this.titleLabelControl.Appearance.Image = global::PriroRio.UpdateView.Properties.Resources.WarningIcon;
            this.titleLabelControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.titleLabelControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.titleLabelControl.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this.titleLabelControl.Location = new System.Drawing.Point(0, 0);
            this.titleLabelControl.Name = "titleLabelControl";
            this.titleLabelControl.Padding = new System.Windows.Forms.Padding(4, 4, 0, 4);
            this.titleLabelControl.Size = new System.Drawing.Size(266, 28);
            this.titleLabelControl.TabIndex = 2;
            this.titleLabelControl.Text = "<b>Warning: </b> This is a sample notifications.";
            this.titleLabelControl.UseMnemonic = false;
            // 
            // UsXtraNotificationControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.Controls.Add(this.titleLabelControl);
            this.Controls.Add(this.panelControl2);
            this.MinimumSize = new System.Drawing.Size(0, 30);
            this.Name = "UsXtraNotificationControl";
            this.Size = new System.Drawing.Size(364, 30);
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton actionButton;
        private DevExpress.XtraEditors.LabelControl titleLabelControl;
    }
}
