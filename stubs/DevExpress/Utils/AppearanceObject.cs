// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>
    /// Colours, font, image and text alignment of one visual element. Unset values fall back to the parent appearance.
    /// </summary>
    public class AppearanceObject
    {
        // Written by reflection in src (HyperlinkControl); the name must stay exactly this.
        private AppearanceObject parentAppearance;
        private Font font;
        private Color foreColor = Color.Empty;
        private Color backColor = Color.Empty;
        private Color borderColor = Color.Empty;
        private Image image;

        /// <summary>Creates an appearance with nothing set.</summary>
        public AppearanceObject()
        {
            this.Options = new AppearanceOptions();
            this.TextOptions = new TextOptions();
        }

        internal event EventHandler Changed;

        /// <summary>The font; never null (falls back to the parent's, then to the default font).</summary>
        public Font Font
        {
            get { return this.FontOrNull ?? Control.DefaultFont; }
            set { this.font = value; this.OnChanged(); }
        }

        /// <summary>The text colour, or Color.Empty when neither this nor the parent sets it.</summary>
        public Color ForeColor
        {
            get
            {
                if (!this.foreColor.IsEmpty || this.parentAppearance == null)
                {
                    return this.foreColor;
                }
                return this.parentAppearance.ForeColor;
            }
            set { this.foreColor = value; this.OnChanged(); }
        }

        /// <summary>The background colour, or Color.Empty when not set.</summary>
        public Color BackColor
        {
            get { return this.backColor.IsEmpty && this.parentAppearance != null ? this.parentAppearance.BackColor : this.backColor; }
            set { this.backColor = value; this.OnChanged(); }
        }

        /// <summary>The border colour, or Color.Empty when not set.</summary>
        public Color BorderColor
        {
            get { return this.borderColor.IsEmpty && this.parentAppearance != null ? this.parentAppearance.BorderColor : this.borderColor; }
            set { this.borderColor = value; this.OnChanged(); }
        }

        /// <summary>An image shown next to the text, or null.</summary>
        public Image Image
        {
            get { return this.image; }
            set { this.image = value; this.OnChanged(); }
        }

        /// <summary>Flags saying which values are meant to be used.</summary>
        public AppearanceOptions Options { get; private set; }

        /// <summary>Text alignment.</summary>
        public TextOptions TextOptions { get; private set; }

        internal Font FontOrNull
        {
            get { return this.font ?? (this.parentAppearance != null ? this.parentAppearance.FontOrNull : null); }
        }

        internal AppearanceObject Clone()
        {
            AppearanceObject copy = new AppearanceObject();
            copy.parentAppearance = this.parentAppearance;
            copy.font = this.font;
            copy.foreColor = this.foreColor;
            copy.backColor = this.backColor;
            copy.borderColor = this.borderColor;
            copy.image = this.image;
            copy.Options.UseBackColor = this.Options.UseBackColor;
            copy.Options.UseBorderColor = this.Options.UseBorderColor;
            copy.Options.UseForeColor = this.Options.UseForeColor;
            copy.Options.UseFont = this.Options.UseFont;
            copy.Options.UseTextOptions = this.Options.UseTextOptions;
            copy.TextOptions.HAlignment = this.TextOptions.HAlignment;
            copy.TextOptions.VAlignment = this.TextOptions.VAlignment;
            return copy;
        }

        internal void OnChanged()
        {
            EventHandler handler = this.Changed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Flags of an appearance saying which of its values apply.
    /// </summary>
    public class AppearanceOptions
    {
        /// <summary>Use the back colour.</summary>
        public bool UseBackColor { get; set; }

        /// <summary>Use the border colour.</summary>
        public bool UseBorderColor { get; set; }

        /// <summary>Use the fore colour.</summary>
        public bool UseForeColor { get; set; }

        /// <summary>Use the font.</summary>
        public bool UseFont { get; set; }

        /// <summary>Use the text options.</summary>
        public bool UseTextOptions { get; set; }
    }

    /// <summary>
    /// Horizontal and vertical text alignment of an appearance.
    /// </summary>
    public class TextOptions
    {
        /// <summary>Horizontal alignment.</summary>
        public HorzAlignment HAlignment { get; set; }

        /// <summary>Vertical alignment.</summary>
        public VertAlignment VAlignment { get; set; }
    }
}
