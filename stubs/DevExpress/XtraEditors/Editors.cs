// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// A push button; an image is drawn left of the text.
    /// </summary>
    public class SimpleButton : Button
    {
        /// <summary>Creates the button.</summary>
        public SimpleButton()
        {
            this.ImageAlign = ContentAlignment.MiddleLeft;
            this.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.UseVisualStyleBackColor = true;
        }

        /// <summary>The size that fits the text and the image.</summary>
        public Size CalcBestSize()
        {
            Size text = TextRenderer.MeasureText(this.Text ?? string.Empty, this.Font);
            int width = text.Width + 16 + (this.Image != null ? this.Image.Width + 4 : 0);
            int height = Math.Max(text.Height, this.Image != null ? this.Image.Height : 0) + 8;
            return new Size(width, height);
        }

        /// <summary>The best size, so that auto-sized containers fit the button.</summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return this.CalcBestSize();
        }
    }

    /// <summary>
    /// A check box whose caption is also reachable as Properties.Caption.
    /// </summary>
    public class CheckEdit : CheckBox
    {
        /// <summary>Creates the check box.</summary>
        public CheckEdit()
        {
            this.Properties = new CheckEditProperties(this);
        }

        /// <summary>Editor settings.</summary>
        public CheckEditProperties Properties { get; private set; }

        /// <summary>The value: true or false, the same as Checked.</summary>
        public object EditValue
        {
            get { return this.Checked; }
            set { this.Checked = value is bool && (bool)value; }
        }

        /// <summary>Only stored.</summary>
        public bool AutoSizeInLayoutControl { get; set; }

        /// <summary>The size that fits the box and the caption.</summary>
        public Size CalcBestSize()
        {
            Size text = TextRenderer.MeasureText(this.Text ?? string.Empty, this.Font);
            return new Size(text.Width + 24, Math.Max(text.Height, 15) + 4);
        }
    }

    /// <summary>
    /// Settings of a CheckEdit.
    /// </summary>
    public class CheckEditProperties : ISupportInitialize
    {
        private readonly CheckEdit owner;

        internal CheckEditProperties(CheckEdit owner)
        {
            this.owner = owner;
        }

        /// <summary>The caption; the same as the control's Text.</summary>
        public string Caption
        {
            get { return this.owner.Text; }
            set { this.owner.Text = value; }
        }

        /// <summary>Does nothing; present for the designer.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Does nothing; present for the designer.</summary>
        public void EndInit()
        {
        }
    }

    /// <summary>
    /// Link text drawn blue and underlined; clicking only raises Click (the owner opens the address).
    /// </summary>
    public class HyperLinkEdit : Label
    {
        /// <summary>Creates the link.</summary>
        public HyperLinkEdit()
        {
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.ForeColor = Color.Blue;
            this.Font = new Font(Control.DefaultFont, FontStyle.Underline);
            this.Cursor = Cursors.Hand;
            this.UseMnemonic = false;
            this.TextAlign = ContentAlignment.MiddleLeft;
            this.Properties = new HyperLinkEditProperties(this);
        }

        /// <summary>Editor settings.</summary>
        public HyperLinkEditProperties Properties { get; private set; }

        /// <summary>The value shown as the link text.</summary>
        public object EditValue
        {
            get { return this.Text; }
            set { this.Text = value == null ? string.Empty : value.ToString(); }
        }

        /// <summary>The size that fits the text.</summary>
        public Size CalcBestSize()
        {
            Size text = TextRenderer.MeasureText(this.Text ?? string.Empty, this.Font);
            return new Size(text.Width + 4, text.Height + 4);
        }
    }

    /// <summary>
    /// Settings of a HyperLinkEdit.
    /// </summary>
    public class HyperLinkEditProperties : ISupportInitialize
    {
        internal HyperLinkEditProperties(HyperLinkEdit owner)
        {
            this.Appearance = new AppearanceObject();
            AppearanceBinding.Bind(owner, this.Appearance);
        }

        /// <summary>Appearance of the link; colours set here are copied to the control.</summary>
        public AppearanceObject Appearance { get; private set; }

        /// <summary>The border; the link never draws one.</summary>
        public BorderStyles BorderStyle { get; set; }

        /// <summary>Only stored: the link text cannot be edited anyway.</summary>
        public bool ReadOnly { get; set; }

        /// <summary>Does nothing; present for the designer.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Does nothing; present for the designer.</summary>
        public void EndInit()
        {
        }
    }
}
