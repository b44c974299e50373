/*
 * Opens help for a control, either at a given topic or at the contents.
 */
namespace PriroRio.Common
{
    public interface IHelpLauncher
    {
        void LaunchHelp(System.Windows.Forms.Control control, string topic);

        void LaunchHelp(System.Windows.Forms.Control control);
    }
}
