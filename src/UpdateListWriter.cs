/*
 * Renders a list of updates into a file through an IFileWriter. It writes a title header between
 * division lines. For each update it writes the name, its downloaded state or download size, the
 * description, an optional URL and indented notifications. The writer receives calls in output
 * order, and nothing reaches disk until the final WriteToFile.
 */
using System;
using System.Collections.Generic;
using PriroRio.UpdateView.Properties;
using PriroRio.Common;

namespace PriroRio.UpdateView 
{
    public class UpdateListWriter
    {
        public static void WriteFile(string filename, IEnumerable<UpdateBase> updates, IFileWriter writer, IUpdateEngine engine)
        {
            writer.DrawText(Resources.UpdateServiceDialogTitle, FileWriterStyle.Header);
            writer.DrawDivisionLine(true);                                                
            
            foreach(UpdateBase update in updates)
            {
                writer.DrawText(update.GetDisplayName(), FileWriterStyle.Header);
                
                // Downloaded updates show a fixed label; others show their size formatted by
                // StringUtils.BytesToFormattedString.
                if(update.Downloaded)
                    writer.DrawText(Resources.Downloaded, FileWriterStyle.Subheader);
                else
                    writer.DrawText(String.Format(Resources.DownloadSize, StringUtils.BytesToFormattedString(update.GetSizeForDisplay(true), false)), FileWriterStyle.Subheader);

                writer.DrawParagraph(ResourceUtils.GetUpdateDisplayDescription(update, engine.Report, engine.RegistryUtils), FileWriterStyle.Normal);

                if(!String.IsNullOrEmpty(update.GetUrl()))
                    writer.DrawParagraph(update.GetUrl(), FileWriterStyle.Link);
                
                // Every IncreaseIndent is paired with a DecreaseIndent before the next update, so
                // indentation does not build up across updates.
                writer.IncreaseIndent();
                foreach(Notification notification in update.Notifications)
                {

                    writer.DrawParagraph(ResourceUtils.GetNotificationTitle(notification, engine.Report, engine.RegistryUtils), FileWriterStyle.SubsubHeader, true);

                    // The nested description and URL block is written only when the description is
                    // non-empty, one indent deeper than the title.
                    if (!String.IsNullOrEmpty(ResourceUtils.GetNotificationDescription(notification)))
                    {
                        writer.IncreaseIndent();
                        writer.DrawParagraph(ResourceUtils.GetNotificationDescription(notification), FileWriterStyle.Normal, false);
                        writer.DrawParagraph(Resources.NotificationDescriptionUrlText + " " + notification.Url, FileWriterStyle.SubsubHeader, false);
                        writer.DecreaseIndent();
                    }
                }
                writer.DecreaseIndent();
                // Updates are separated by a division line with the false flag; the true flag
                // frames the whole list.
                writer.DrawDivisionLine(false);
            }
            writer.DrawDivisionLine(true);
            writer.WriteToFile(filename);
        }
    }
}
