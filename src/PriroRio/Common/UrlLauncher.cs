using System.Diagnostics;

namespace PriroRio.Common
{
    /// <summary>
    /// Opens an address.
    /// </summary>
    public interface IUrlLauncher
    {
        void LaunchUrl(string url);
    }

    /// <summary>
    /// Opens an address with the handler the system has for it.
    /// </summary>
    public class UrlLauncher : IUrlLauncher
    {
        public void LaunchUrl(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
