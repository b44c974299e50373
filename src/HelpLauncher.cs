using System.IO;
using System.Windows.Forms;
using PriroRio.Common;
using PriroRio.UpdateView.Dialogs;
using PriroRio.UpdateView.Properties;

namespace PriroRio.UpdateView
{
    /// <summary>
    /// Handles launching the update service help file.
    /// </summary>
    public class HelpLauncher : IHelpLauncher
    {
        private const string helpFileDirectory = "Documentation";
        private readonly string helpFileLocation;
        private static Form helpForm;

        /// <summary>
        /// Initializes a new help launcher.
        /// </summary>
        public HelpLauncher(IRegistryUtils regUtils)
        {
            // The help path is fixed when the launcher is built: the service path, then the
            // Documentation folder, then the help file name.
            helpFileLocation = Path.Combine(Path.Combine(UpdateConstants.GetUpdateServicePath(), helpFileDirectory), Resources.HelpFileName);
        }

        /// <summary>
        /// Launches the help file to a specific topic.
        /// </summary>
        public void LaunchHelp(Control control, string topic)
        {
            // The file is checked on every call, so a help file added or removed later is picked
            // up.
            if (File.Exists(helpFileLocation))
            {
                Help.ShowHelp(GetHelpForm(), helpFileLocation, topic);
            }
            else // Display an error message
            {
                ShowHelpErrorMessage(control);
            }
        }

        /// <summary>
        /// Launches the help file to the table of contents.
        /// </summary>
        public void LaunchHelp(Control control)
        {
            if (File.Exists(helpFileLocation))
            {
                Help.ShowHelp(GetHelpForm(), helpFileLocation, HelpNavigator.TableOfContents);
            }
            else // Display an error message
            {
                ShowHelpErrorMessage(control);
            }
        }


        /// <summary>
        /// Shows a warning owned by the calling control when the help file is missing.
        /// </summary>
        private static void ShowHelpErrorMessage(Control control)
        {
            AstMessageBox.Show(Resources.HelpDocumentNotFoundBody, Resources.HelpDocumentNotFoundTitle, AstMessageBoxIcon.Warning, AstMessageBoxButtons.OK, null, null, null, true, true, control);
        }

        /// <summary>
        /// One hidden form, made on the first launch, serves as the help owner, so help does not
        /// depend on the caller's window.
        /// </summary>
        private static Form GetHelpForm()
        {
            if (helpForm == null)
            {
                helpForm = new Form();
                helpForm.CreateControl();
            }

            return helpForm;
        }
    }
}
