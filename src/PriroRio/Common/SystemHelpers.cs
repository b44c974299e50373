using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Security.Principal;

namespace PriroRio.Common
{
    /// <summary>
    /// Where the update service lives and which language it speaks.
    /// </summary>
    public static class UpdateConstants
    {
        /// <summary>
        /// The primary language id of the user interface culture, for example 0x12 for Korean.
        /// </summary>
        public static int LocaleCode
        {
            get { return CultureInfo.CurrentUICulture.LCID & 0x3FF; }
        }

        /// <summary>
        /// The folder the update service runs from: the one holding this library.
        /// </summary>
        public static string GetUpdateServicePath()
        {
            return Path.GetDirectoryName(typeof(UpdateConstants).Assembly.Location);
        }
    }

    /// <summary>
    /// Questions about the operating system; false on any system but Windows.
    /// </summary>
    public static class OSUtils
    {
        public static bool IsVistaOrLater()
        {
            OperatingSystem os = Environment.OSVersion;
            return os.Platform == PlatformID.Win32NT && os.Version.Major >= 6;
        }

        /// <summary>
        /// True when the process runs with administrator rights.
        /// </summary>
        public static bool IsElevated()
        {
            if (Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return false;
            }

            using (WindowsIdentity identity = WindowsIdentity.GetCurrent())
            {
                return new WindowsPrincipal(identity).IsInRole(WindowsBuiltInRole.Administrator);
            }
        }
    }

    /// <summary>
    /// Images of the system's user interface.
    /// </summary>
    public static class UIUtils
    {
        /// <summary>
        /// The system's elevation shield icon.
        /// </summary>
        public static Image GetShieldIcon()
        {
            return SystemIcons.Shield.ToBitmap();
        }
    }

    /// <summary>
    /// The base of the resource helpers: the name of the update service.
    /// </summary>
    public abstract class ResourceUtilsBase
    {
        public abstract string UpdateServiceName { get; }
    }
}
