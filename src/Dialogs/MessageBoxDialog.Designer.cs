namespace PriroRio.UpdateView.Dialogs
{
    partial class MessageBoxDialog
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
            this.iconBox = new System.Windows.Forms.PictureBox();
            this.messageLabel = new DevExpress.XtraEditors.LabelControl();
            this.hyperlinkLabel = new DevExpress.XtraEditors.HyperLinkEdit();
            this.button1 = new DevExpress.XtraEditors.SimpleButton();
            this.button2 = new DevExpress.XtraEditors.SimpleButton();
            this.button3 = new DevExpress.XtraEditors.SimpleButton();
            this.button4 = new DevExpress.XtraEditors.SimpleButton();
            this.checkEdit = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperlinkLabel.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // iconBox
            // 
            this.iconBox.BackColor = System.Drawing.Color.Transparent;
            this.iconBox.Location = new System.Drawing.Point(12, 12);
            this.iconBox.Name = "iconBox";
            this.iconBox.Size = new System.Drawing.Size(32, 32);
            this.iconBox.TabIndex = 1;
            this.iconBox.TabStop = false;
            // 
            // messageLabel
            // 
            this.messageLabel.AllowHtmlString = true;
            this.messageLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.messageLabel.Location = new System.Drawing.Point(56, 21);
            this.messageLabel.Name = "messageLabel";
            this.messageLabel.Size = new System.Drawing.Size(42, 13);
            this.messageLabel.TabIndex = 2;
            this.messageLabel.Text = "Message";
            this.messageLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.messageLabel_KeyDown);
            // 
            // hyperlinkLabel
            // 
            this.hyperlinkLabel.EditValue = "Hyperlink";
            this.hyperlinkLabel.Location = new System.Drawing.Point(56, 54);
            this.hyperlinkLabel.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.hyperlinkLabel.Name = "hyperlinkLabel";
            this.hyperlinkLabel.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.hyperlinkLabel.Properties.Appearance.Options.UseBackColor = true;
            this.hyperlinkLabel.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.hyperlinkLabel.Properties.ReadOnly = true;
            this.hyperlinkLabel.Size = new System.Drawing.Size(52, 18);
            this.hyperlinkLabel.TabIndex = 5;
            this.hyperlinkLabel.TabStop = false;
            this.hyperlinkLabel.Click += new System.EventHandler(this.hyperlinkLabel_Click);
            this.hyperlinkLabel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hyperlinkLabel_KeyDown);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.Location = new System.Drawing.Point(309, 115);
            this.button1.MinimumSize = new System.Drawing.Size(75, 23);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(75, 23);
            this.button1.TabIndex = 6;
            this.button1.Text = "Button 1";
            this.button1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button1_KeyDown);
            // 
            // button2
            // 
            this.button2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button2.Location = new System.Drawing.Point(228, 115);
            this.button2.MinimumSize = new System.Drawing.Size(75, 23);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(75, 23);
            this.button2.TabIndex = 7;
            this.button2.Text = "Button 2";
            this.button2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button2_KeyDown);
            // 
            // button3
            // 
            this.button3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button3.Location = new System.Drawing.Point(147, 115);
            this.button3.MinimumSize = new System.Drawing.Size(75, 23);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(75, 23);
            this.button3.TabIndex = 8;
            this.button3.Text = "Button 3";
            this.button3.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button3_KeyDown);
            // 
            // button4
            // 
            this.button4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button4.Location = new System.Drawing.Point(66, 115);
            this.button4.MinimumSize = new System.Drawing.Size(75, 23);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(75, 23);
            this.button4.TabIndex = 9;
            this.button4.Text = "Button 4";
            this.button4.KeyDown += new System.Windows.Forms.KeyEventHandler(this.button4_KeyDown);
            // 
            // checkEdit
            // 
            this.checkEdit.Location = new System.Drawing.Point(54, 78);
            this.checkEdit.Name = "checkEdit";
            this.checkEdit.Properties.Caption = "checkEdit";
            this.checkEdit.Size = new System.Drawing.Size(75, 19);
            this.checkEdit.TabIndex = 10;
            // 
            // MessageBoxDialog
            // 
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(399, 150);
            this.Controls.Add(this.checkEdit);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.hyperlinkLabel);
            this.Controls.Add(this.messageLabel);
            this.Controls.Add(this.iconBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(740, 250);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(405, 140);
            this.Name = "MessageBoxDialog";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MessageBoxDialog";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MessageBoxDialog_Paint);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MessageBoxDialog_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.iconBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.hyperlinkLabel.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox iconBox;
        private DevExpress.XtraEditors.LabelControl messageLabel;
        private DevExpress.XtraEditors.HyperLinkEdit hyperlinkLabel;
        private DevExpress.XtraEditors.SimpleButton button1;
        private DevExpress.XtraEditors.SimpleButton button2;
        private DevExpress.XtraEditors.SimpleButton button3;
        private DevExpress.XtraEditors.SimpleButton button4;
        private DevExpress.XtraEditors.CheckEdit checkEdit;
    }
}
