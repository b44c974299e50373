using System;

namespace PriroRio.Common
{
    /// <summary>
    /// Text helpers.
    /// </summary>
    public static class StringUtils
    {
        private static readonly string[] units = { "bytes", "KB", "MB", "GB", "TB" };

        /// <summary>
        /// A byte count as readable text in binary units, for example "12.5 MB"; rounded to a
        /// whole number when asked.
        /// </summary>
        public static string BytesToFormattedString(long bytes, bool roundToWholeNumber)
        {
            double value = bytes;
            int unit = 0;
            while (Math.Abs(value) >= 1024 && unit < units.Length - 1)
            {
                value /= 1024;
                unit++;
            }

            string format = (unit == 0 || roundToWholeNumber) ? "{0:0} {1}" : "{0:0.#} {1}";
            return string.Format(format, value, units[unit]);
        }
    }
}
