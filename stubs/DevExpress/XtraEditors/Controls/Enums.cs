// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>Border of an editor or panel.</summary>
    public enum BorderStyles
    {
        /// <summary>The control's default border.</summary>
        Default,
        /// <summary>No border.</summary>
        NoBorder,
        /// <summary>A one-pixel line in the border colour.</summary>
        Simple,
        /// <summary>A flat one-pixel line.</summary>
        Flat
    }

    /// <summary>How a check box is drawn.</summary>
    public enum CheckStyles
    {
        /// <summary>The standard box.</summary>
        Standard,
        /// <summary>Images chosen by the code.</summary>
        UserDefined
    }

    /// <summary>How a picture fits its cell.</summary>
    public enum PictureSizeMode
    {
        /// <summary>Actual size, clipped.</summary>
        Clip,
        /// <summary>Shrunk to fit when larger, never enlarged.</summary>
        Squeeze
    }

    /// <summary>How a progress bar is filled.</summary>
    public enum ProgressViewStyle
    {
        /// <summary>One solid bar.</summary>
        Solid,
        /// <summary>Separate blocks.</summary>
        Broken
    }
}
