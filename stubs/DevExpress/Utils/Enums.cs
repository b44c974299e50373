// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
namespace DevExpress.Utils
{
    /// <summary>A boolean that can also defer to a default.</summary>
    public enum DefaultBoolean
    {
        /// <summary>Use the default.</summary>
        Default,
        /// <summary>True.</summary>
        True,
        /// <summary>False.</summary>
        False
    }

    /// <summary>Horizontal text alignment; Default means left.</summary>
    public enum HorzAlignment
    {
        /// <summary>Left (the default).</summary>
        Default,
        /// <summary>Centred.</summary>
        Center,
        /// <summary>Right.</summary>
        Far
    }

    /// <summary>Vertical text alignment; Default means top.</summary>
    public enum VertAlignment
    {
        /// <summary>Top (the default).</summary>
        Default,
        /// <summary>Centred.</summary>
        Center
    }

    /// <summary>Kind of tooltip a controller shows.</summary>
    public enum ToolTipType
    {
        /// <summary>Plain tooltip.</summary>
        Default,
        /// <summary>Rich tooltip; shown as plain text here.</summary>
        SuperTip
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>State in which an element is drawn.</summary>
    public enum ObjectState
    {
        /// <summary>Normal.</summary>
        Normal,
        /// <summary>Greyed out.</summary>
        Disabled
    }
}
