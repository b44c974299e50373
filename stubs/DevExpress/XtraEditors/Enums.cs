// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
namespace DevExpress.XtraEditors
{
    /// <summary>How a LabelControl sizes itself to its text.</summary>
    public enum LabelAutoSizeMode
    {
        /// <summary>Fits width and height to the unwrapped text.</summary>
        Default,
        /// <summary>Keeps its size; the text wraps inside it.</summary>
        None,
        /// <summary>Keeps its width, wraps the text and fits its height.</summary>
        Vertical
    }

    /// <summary>Where a label's image sits relative to its text.</summary>
    public enum ImageAlignToText
    {
        /// <summary>The image is not placed next to the text.</summary>
        None,
        /// <summary>Left of the text, centred vertically.</summary>
        LeftCenter
    }
}
