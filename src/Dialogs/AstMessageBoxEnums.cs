namespace PriroRio.UpdateView.Dialogs
{
    /// <summary>
    /// The types of buttons AstMessageBox can show.
    /// </summary>
    public enum AstMessageBoxButtons
    {
        /// <summary>
        /// Displays an "Okay" button.
        /// </summary>
        OK,

        /// <summary>
        /// Displays both "Okay" and "Cancel" buttons.
        /// </summary>
        OKCancel,

        /// <summary>
        /// Displays both "Yes" and "No" buttons.
        /// </summary>
        YesNo,

        /// <summary>
        /// Displays the buttons for viewing incompatibilities or proceeding with an installation.
        /// </summary>
        ViewIncompatibilitiesProceedWithInstallation,

        /// <summary>
        /// Displays the buttons for viewing incompatibilities or proceeding with a download.
        /// </summary>
        ViewIncompatibilitiesProceedWithDownload,

        /// <summary>
        /// Displays the buttons for saving, deleting or continuing.
        /// </summary>
        SaveDeleteContinue,

        /// <summary>
        /// Displays the buttons for resuming or discarding a download.
        /// </summary>
        ResumeDiscard
    }

    /// <summary>
    /// The icons AstMessageBox can show.
    /// </summary>
    public enum AstMessageBoxIcon
    {
        /// <summary>
        /// Icon shown next to the message text; none shows no icon.
        /// </summary>
        None,
        Information,
        Warning,
        Error,
        Question
    }
}
