namespace PriroRio.Common
{
    /// <summary>
    /// How important an update is. Bug, Minor and Major name the grouping buckets that the
    /// details pane describes, so they share the values of the buckets they stand for.
    /// </summary>
    public enum UpdateSeverity
    {
        Critical,
        Bug = Critical,
        Urgent,
        Patch,
        Minor = Patch,
        Other,
        Major = Other,
        Recommended,
        Informational
    }

    /// <summary>
    /// The kind of software an update installs.
    /// </summary>
    public enum UpdateSoftwareType
    {
        OtherThirdParty,
        AdvisoryDocument,
        Application,
        Distribution,
        Driver,
        ExtensionToolkit,
        Firmware,
        Module,
        OuterDocuments,
        Runtime,
        Toolkit,
        Utility
    }

    /// <summary>
    /// Where an update is in its download and install. Download_Paused is a bit that combines
    /// with the other states; a started download or install is the same state as its running one.
    /// </summary>
    public enum UpdateState
    {
        Idle,
        Zip_Extracted,
        Download_Pending,
        Verified,
        Installation_Pending,
        Downloading,
        StartedDownloading = Downloading,
        Resuming,
        Download_Timeout,
        Failed,
        Download_Complete,
        Installing,
        StartedInstalling = Installing,
        Installation_Canceled,
        Verifying,
        Extracting,
        Fully_Installed,
        Installation_Failed,
        Installation_TimeOut,
        StartedUninstalling,
        StartedRollback,
        Download_Paused = 0x100
    }

    /// <summary>
    /// How serious a notification is; the values rise with severity.
    /// </summary>
    public enum NotificationSeverity
    {
        Information,
        Standard,
        Member,
        DetailedUpdate,
        Versioning,
        PackagingOrDownload,
        Permission,
        Locked,
        Alert,
        Warning,
        Critical,
        SystemCritical
    }

    /// <summary>
    /// What a notification is about.
    /// </summary>
    public enum UpdateNotificationType
    {
        General,
        Link,
        DriveError,
        Incompatible
    }

    /// <summary>
    /// What a row of the list stands for: a real update (None), or a placeholder for a group. The
    /// details pane names the placeholder states by what it shows for them.
    /// </summary>
    public enum PlaceholderGroupStatus
    {
        None,
        All_Good,
        HasContents,
        ShowMoreText = HasContents,
        EmptyAndCheckable,
        ExpandCheckForMore = EmptyAndCheckable,
        EmptyAndNonActive,
        NoUpdates = EmptyAndNonActive
    }
}
