// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Copies an appearance's colours and font onto a control whenever they change, and sizes auto-sized containers.
    /// </summary>
    internal static class AppearanceBinding
    {
        /// <summary>Applies the appearance now and after every change.</summary>
        public static void Bind(Control control, AppearanceObject appearance)
        {
            appearance.Changed += delegate { Apply(control, appearance); };
        }

        private static void Apply(Control control, AppearanceObject appearance)
        {
            if (!appearance.BackColor.IsEmpty)
            {
                control.BackColor = appearance.BackColor;
            }
            if (!appearance.ForeColor.IsEmpty)
            {
                control.ForeColor = appearance.ForeColor;
            }
            if (appearance.FontOrNull != null)
            {
                control.Font = appearance.FontOrNull;
            }
            control.Invalidate();
        }

        /// <summary>
        /// Size that holds the visible children: docked ones stacked along their side, others by their bounds.
        /// </summary>
        public static Size PreferredSize(Control container, Padding insets)
        {
            int sideWidth = 0, stackHeight = 0, otherWidth = 0, otherHeight = 0;
            foreach (Control child in container.Controls)
            {
                if (!child.Visible)
                {
                    continue;
                }
                // A docked child's stretched side says nothing about what it needs, so that side comes
                // from its preferred size.
                switch (child.Dock)
                {
                    case DockStyle.Top:
                    case DockStyle.Bottom:
                        stackHeight += child.Height;
                        otherWidth = Math.Max(otherWidth, child.GetPreferredSize(Size.Empty).Width);
                        break;
                    case DockStyle.Left:
                    case DockStyle.Right:
                        sideWidth += child.Width;
                        otherHeight = Math.Max(otherHeight, child.GetPreferredSize(Size.Empty).Height);
                        break;
                    case DockStyle.Fill:
                        Size preferred = child.GetPreferredSize(Size.Empty);
                        otherWidth = Math.Max(otherWidth, preferred.Width);
                        otherHeight = Math.Max(otherHeight, preferred.Height);
                        break;
                    default:
                        otherWidth = Math.Max(otherWidth, child.Right - insets.Left);
                        otherHeight = Math.Max(otherHeight, child.Bottom - insets.Top);
                        break;
                }
            }
            return new Size(Math.Max(sideWidth, otherWidth) + insets.Horizontal, Math.Max(stackHeight, otherHeight) + insets.Vertical);
        }

        /// <summary>
        /// After a layout pass, fits an AutoSize container to its children along its free sides, and lays the
        /// children out again when that changed its size.
        /// </summary>
        public static void AutoFit(Control container, Padding insets)
        {
            if (!container.AutoSize)
            {
                return;
            }
            Size before = container.Size;
            Size size = PreferredSize(container, insets);
            size.Height = Math.Max(size.Height, container.MinimumSize.Height);
            size.Width = Math.Max(size.Width, container.MinimumSize.Width);
            switch (container.Dock)
            {
                case DockStyle.Top:
                case DockStyle.Bottom:
                    container.Height = size.Height;
                    break;
                case DockStyle.Left:
                case DockStyle.Right:
                    container.Width = size.Width;
                    break;
                case DockStyle.None:
                    container.Size = size;
                    break;
            }
            if (container.Size != before)
            {
                container.LayoutEngine.Layout(container, new LayoutEventArgs(container, "Bounds"));
            }
        }
    }
}
