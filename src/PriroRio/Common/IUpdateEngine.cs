namespace PriroRio.Common
{
    /// <summary>
    /// The update engine that the host hands to the view: its report, registry utilities,
    /// options, access mode, serial numbers and configuration.
    /// </summary>
    public interface IUpdateEngine
    {
        IReport Report { get; }

        IRegistryUtils RegistryUtils { get; }

        IUpdateOptions Options { get; }

        IAccessModeProvider AccessMode { get; }

        ISerialNumberManager SerialNumberManager { get; }

        /// <summary>
        /// The engine's configuration, handed on to the notifications the view creates.
        /// </summary>
        object Config { get; }

        bool HasIncompleteUpdates();

        bool AreUpdatesReadyForInstall();

        AccessMode GetAccessMode();
    }

    /// <summary>
    /// The engine's options.
    /// </summary>
    public interface IUpdateOptions
    {
        OptionsDownloadMode DownloadMode { get; }
    }

    /// <summary>
    /// Tells the engine's current access mode.
    /// </summary>
    public interface IAccessModeProvider
    {
        AccessMode GetAccessMode();
    }

    /// <summary>
    /// Answers for the software service programme status of an update.
    /// </summary>
    public interface ISerialNumberManager
    {
        SerialNumberSSPStatus GetSspStatusForUpdate(UpdateBase update);
    }

    /// <summary>
    /// The engine's report of installed software.
    /// </summary>
    public interface IReport
    {
    }

    /// <summary>
    /// The engine's access to the registry.
    /// </summary>
    public interface IRegistryUtils
    {
    }
}
