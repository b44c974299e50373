namespace PriroRio.Common
{
    /// <summary>
    /// What the user may do with updates. CriticalOnly is the same mode as Critical.
    /// </summary>
    public enum AccessMode
    {
        All,
        Critical,
        CriticalOnly = Critical,
        NoUpdates,
        ReadOnly,
        Servicing,
        ViewOnly,
        ViewOnlyCritical,
        InstallationMediaNationalInstruments,
        InstallationMediaUser
    }

    /// <summary>
    /// How the engine downloads updates.
    /// </summary>
    public enum OptionsDownloadMode
    {
        DownloadAndSendNotification,
        IncompatibilityPopup
    }

    /// <summary>
    /// Which updates a search looks for.
    /// </summary>
    public enum OptionsUpdateSearchType
    {
        AllUpdates
    }

    /// <summary>
    /// The state of the software service programme (SSP) for an update.
    /// </summary>
    public enum SerialNumberSSPStatus
    {
        Active,
        NoSerialNumber,
        Expired
    }

    /// <summary>
    /// The look of a piece of text in a written update list.
    /// </summary>
    public enum FileWriterStyle
    {
        Header,
        Subheader,
        SubsubHeader,
        Normal,
        Link
    }
}
