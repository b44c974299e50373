using System;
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
    /// Opens an address with the handler the system has for it: the shell on Windows, xdg-open
    /// elsewhere.
    /// </summary>
    public class UrlLauncher : IUrlLauncher
    {
        public void LaunchUrl(string url)
        {
            ProcessStartInfo start = Environment.OSVersion.Platform == PlatformID.Win32NT
                ? new ProcessStartInfo(url) { UseShellExecute = true }
                : new ProcessStartInfo("xdg-open", "\"" + url + "\"") { UseShellExecute = false };
            Process.Start(start);
        }
    }
}
