/*
 * Picks a section icon by update severity. Urgent updates get the Urgent image; informational or
 * any other severity gets null, meaning no icon.
 */
using System.Drawing;
using PriroRio.UpdateView.Properties;
using PriroRio.Common;

namespace PriroRio.UpdateView
{
    public class UpdateSeverityResources
    {
         public static Image GetSectionIconForUpdate(UpdateBase update)
        {
            switch(update.Severity)
            {
                case UpdateSeverity.Urgent:
                    return Resources.Urgent;
                case UpdateSeverity.Informational:
                default:
                    return null;
            }
        }
    }
}
