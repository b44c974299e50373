namespace PriroRio.UpdateView.Controls
{
    partial class NotificationDescriptionDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.titleLabel = new DevExpress.XtraEditors.LabelControl();
            this.descriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.urlHyperlinkControl = new PriroRio.UpdateView.Controls.HyperlinkControl();
            this.closeButton = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // titleLabel
            // 
            this.titleLabel.AllowHtmlString = true;
            this.titleLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.titleLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.titleLabel.Location = new System.Drawing.Point(12, 12);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(376, 13);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Text = "Title";
            // 
            // descriptionLabel
            // 
            this.descriptionLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.descriptionLabel.Location = new System.Drawing.Point(12, 35);
            this.descriptionLabel.Name = "descriptionLabel";
            this.descriptionLabel.Size = new System.Drawing.Size(376, 13);
            this.descriptionLabel.TabIndex = 1;
            this.descriptionLabel.Text = "Description";
            // 
            // urlHyperlinkControl
            // 
            this.urlHyperlinkControl.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.urlHyperlinkControl.Location = new System.Drawing.Point(12, 58);
            this.urlHyperlinkControl.Name = "urlHyperlinkControl";
            this.urlHyperlinkControl.Size = new System.Drawing.Size(376, 13);
            this.urlHyperlinkControl.TabIndex = 2;
            this.urlHyperlinkControl.Text = "Url";
            this.urlHyperlinkControl.UseMnemonic = false;
            this.urlHyperlinkControl.ClickHyperlink += new System.EventHandler(this.urlHyperlinkControl_ClickHyperlink);
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.closeButton.Location = new System.Drawing.Point(313, 91);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 3;
            this.closeButton.Text = "OK";
            // 
            // NotificationDescriptionDialog
            // 
            this.AcceptButton = this.closeButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.closeButton;
            this.ClientSize = new System.Drawing.Size(400, 126);
            this.Controls.Add(this.closeButton);
            this.Controls.Add(this.urlHyperlinkControl);
            this.Controls.Add(this.descriptionLabel);
            this.Controls.Add(this.titleLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NotificationDescriptionDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NotificationDescriptionDialog";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl titleLabel;
        private DevExpress.XtraEditors.LabelControl descriptionLabel;
        private PriroRio.UpdateView.Controls.HyperlinkControl urlHyperlinkControl;
        private DevExpress.XtraEditors.SimpleButton closeButton;
    }
}
