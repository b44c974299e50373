/*
 * Localizes a control tree by name. A control gets new text only when the resource key
 * Control_<Name> exists; otherwise its text is kept. Children are then handled recursively.
 */
using System;
using System.Text;
using System.Resources;
using System.Windows.Forms;
using System.Reflection;
using PriroRio.Common;

namespace PriroRio.UpdateView
{
    public class Localizer
    {
        private static ResourceManager manager = new ResourceManager("PriroRio.UpdateView.Properties.Resources", Assembly.GetExecutingAssembly());

        public static void Localize(Control control)
        {
            string text = manager.GetString("Control_" + control.Name);
            if (text != null)
            {
                control.Text = text;

                // The type must equal LinkLabel exactly, so subclasses get plain text only.
                if (control.GetType() == typeof(LinkLabel))
                {
                    // For example, text "See {0} now" with link "help" gives LinkArea(4, 4) and
                    // the text "See help now".
                    string link = manager.GetString("Control_" + control.Name + "_Link");
                    if (link != null)
                    {
                        ((LinkLabel)control).LinkArea = new LinkArea(text.IndexOf("{0}"), link.Length);
                        control.Text = String.Format(text, link);
                    }
                }
            }

            foreach (Control c in control.Controls)
            {
                Localize(c);
            }
        }
    }
}
