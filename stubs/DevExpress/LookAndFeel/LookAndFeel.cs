// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
namespace DevExpress.LookAndFeel
{
    /// <summary>Paint style of a control; the stand-in draws every style alike.</summary>
    public enum LookAndFeelStyle
    {
        /// <summary>Flat.</summary>
        Flat,
        /// <summary>Three-dimensional.</summary>
        Style3D
    }

    /// <summary>
    /// Look-and-feel settings of a control. They are only stored: the stand-in has no skins.
    /// </summary>
    public class LookAndFeelSettings
    {
        /// <summary>Use the operating system's theme.</summary>
        public bool UseWindowsXPTheme { get; set; }

        /// <summary>Follow the application-wide default.</summary>
        public bool UseDefaultLookAndFeel { get; set; }

        /// <summary>Paint style.</summary>
        public LookAndFeelStyle Style { get; set; }

        /// <summary>Skin name.</summary>
        public string SkinName { get; set; }
    }
}
