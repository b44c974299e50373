// Part of the stand-in for the DevExpress WinForms suite (not the real library), written from how src/ uses it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout
{
    /// <summary>
    /// A container that places the controls of the items in its Root group (see LayoutControlGroup for the rules).
    /// </summary>
    public class LayoutControl : Panel, ISupportInitialize
    {
        private LayoutControlGroup root;
        private bool initializing;
        private bool arranging;

        /// <summary>Creates the layout control.</summary>
        public LayoutControl()
        {
            this.LookAndFeel = new LookAndFeelSettings();
        }

        /// <summary>Only stored: there is no customization menu.</summary>
        public bool AllowCustomizationMenu { get; set; }

        /// <summary>Look-and-feel settings (only stored).</summary>
        public LookAndFeelSettings LookAndFeel { get; private set; }

        /// <summary>The top group, filling the whole control.</summary>
        public LayoutControlGroup Root
        {
            get { return this.root; }
            set { this.root = value; this.PerformLayout(); }
        }

        /// <summary>Holds layout back until EndInit.</summary>
        public void BeginInit()
        {
            this.initializing = true;
        }

        /// <summary>Lays the items out.</summary>
        public void EndInit()
        {
            this.initializing = false;
            this.PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (this.root != null && !this.initializing && !this.arranging)
            {
                this.arranging = true;
                this.root.Arrange(this, this.DisplayRectangle, true);
                this.arranging = false;
            }
        }
    }

    /// <summary>
    /// Base of layout items: designer position and size, and visibility.
    /// </summary>
    public class BaseLayoutItem : Component, ISupportInitialize
    {
        private LayoutVisibility visibility;
        private LayoutControl owner;

        /// <summary>Only stored.</summary>
        public string CustomizationFormText { get; set; }

        /// <summary>Designer position in the parent group; orders the items into rows and columns.</summary>
        public Point Location { get; set; }

        /// <summary>The item's name.</summary>
        public string Name { get; set; }

        /// <summary>Designer size; the widest item of a row and the tallest row of a group take up any difference.</summary>
        public Size Size { get; set; }

        /// <summary>Caption text (captions are never drawn).</summary>
        public string Text { get; set; }

        /// <summary>Caption size; only stored.</summary>
        public Size TextSize { get; set; }

        /// <summary>Caption visibility; only stored.</summary>
        public bool TextVisible { get; set; }

        /// <summary>Never hides the item and gives its space to the others; Always shows it.</summary>
        public LayoutVisibility Visibility
        {
            get { return this.visibility; }
            set
            {
                this.visibility = value;
                if (this.owner != null)
                {
                    this.owner.PerformLayout();
                }
            }
        }

        /// <summary>Does nothing; present for the designer.</summary>
        public void BeginInit()
        {
        }

        /// <summary>Does nothing; present for the designer.</summary>
        public void EndInit()
        {
        }

        internal virtual int MinHeight
        {
            get { return 0; }
        }

        /// <summary>Places the item (and its control) in bounds, or hides it.</summary>
        internal virtual void Arrange(LayoutControl owner, Rectangle bounds, bool shown)
        {
            this.owner = owner;
        }
    }

    /// <summary>
    /// A group of items. Items with the same Location.Y form a row, placed side by side in Location.X order;
    /// rows are stacked in Location.Y order.
    /// </summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        /// <summary>Creates an empty group.</summary>
        public LayoutControlGroup()
        {
            this.Items = new List<BaseLayoutItem>();
            this.AppearanceGroup = new AppearanceObject();
            this.OptionsItemText = new OptionsItemText();
        }

        /// <summary>Only stored.</summary>
        public bool AllowCustomizeChildren { get; set; }

        /// <summary>Group appearance; only stored.</summary>
        public AppearanceObject AppearanceGroup { get; private set; }

        /// <summary>Only stored.</summary>
        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        /// <summary>Only stored: group frames are never drawn.</summary>
        public bool GroupBordersVisible { get; set; }

        /// <summary>The items of the group.</summary>
        public List<BaseLayoutItem> Items { get; private set; }

        /// <summary>Caption settings; only stored.</summary>
        public OptionsItemText OptionsItemText { get; private set; }

        /// <summary>Only stored.</summary>
        public Padding Spacing { get; set; }

        internal override int MinHeight
        {
            get { return this.Rows().Sum(row => row.Max(item => item.MinHeight)); }
        }

        internal override void Arrange(LayoutControl owner, Rectangle bounds, bool shown)
        {
            base.Arrange(owner, bounds, shown);
            shown = shown && this.Visibility != LayoutVisibility.Never;
            foreach (BaseLayoutItem item in this.Items.Where(i => !shown || i.Visibility == LayoutVisibility.Never))
            {
                item.Arrange(owner, Rectangle.Empty, false);
            }
            if (!shown)
            {
                return;
            }

            // The tallest row takes up the difference between the designer heights and the bounds.
            List<List<BaseLayoutItem>> rows = this.Rows();
            int[] heights = rows.Select(row => row.Max(item => Math.Max(item.Size.Height, item.MinHeight))).ToArray();
            int stretch = Array.IndexOf(heights, heights.DefaultIfEmpty().Max());
            if (stretch >= 0)
            {
                heights[stretch] = Math.Max(rows[stretch].Max(item => item.MinHeight), bounds.Height - heights.Sum() + heights[stretch]);
            }
            int top = bounds.Top;
            for (int r = 0; r < rows.Count; r++)
            {
                // Likewise the widest item of a row takes up the difference in width.
                int[] widths = rows[r].Select(item => item.Size.Width).ToArray();
                int wide = Array.IndexOf(widths, widths.Max());
                widths[wide] = Math.Max(0, bounds.Width - widths.Sum() + widths[wide]);
                int left = bounds.Left;
                for (int i = 0; i < widths.Length; i++)
                {
                    rows[r][i].Arrange(owner, new Rectangle(left, top, widths[i], heights[r]), true);
                    left += widths[i];
                }
                top += heights[r];
            }
        }

        private List<List<BaseLayoutItem>> Rows()
        {
            return this.Items.Where(item => item.Visibility != LayoutVisibility.Never).GroupBy(item => item.Location.Y)
                .OrderBy(g => g.Key).Select(g => g.OrderBy(item => item.Location.X).ToList()).ToList();
        }
    }

    /// <summary>
    /// Caption settings of a group's items.
    /// </summary>
    public class OptionsItemText
    {
        /// <summary>Gap between a caption and its control; only stored.</summary>
        public int TextToControlDistance { get; set; }
    }

    /// <summary>
    /// An item holding one control, placed in the item's bounds minus Padding.
    /// </summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        /// <summary>Creates an empty item.</summary>
        public LayoutControlItem()
        {
            this.AppearanceItemCaption = new AppearanceObject();
            this.ControlAlignment = ContentAlignment.TopLeft;
        }

        /// <summary>The control placed by the item.</summary>
        public Control Control { get; set; }

        /// <summary>TopLeft (the default) stretches the control over the item; other values keep its size and align it.</summary>
        public ContentAlignment ControlAlignment { get; set; }

        /// <summary>Caption appearance; only stored.</summary>
        public AppearanceObject AppearanceItemCaption { get; private set; }

        /// <summary>Space between the item's bounds and its control.</summary>
        public Padding Padding { get; set; }

        /// <summary>Gap between caption and control; only stored.</summary>
        public int TextToControlDistance { get; set; }

        internal override int MinHeight
        {
            get { return this.ControlAlignment != ContentAlignment.TopLeft && this.Control != null ? this.Control.Height + this.Padding.Top + this.Padding.Bottom : 0; }
        }

        internal override void Arrange(LayoutControl owner, Rectangle bounds, bool shown)
        {
            base.Arrange(owner, bounds, shown);
            if (this.Control == null)
            {
                return;
            }
            this.Control.Visible = shown;
            Padding p = this.Padding;
            Rectangle area = new Rectangle(bounds.Left + p.Left, bounds.Top + p.Top,
                Math.Max(0, bounds.Width - p.Left - p.Right), Math.Max(0, bounds.Height - p.Top - p.Bottom));
            if (!shown || this.ControlAlignment == ContentAlignment.TopLeft)
            {
                this.Control.Bounds = shown ? area : this.Control.Bounds;
                return;
            }

            // ContentAlignment bits: 0x111 left, 0x222 centre, 0x444 right; 0x00F top, 0x0F0 middle, 0xF00 bottom.
            Size size = this.Control.Size;
            int align = (int)this.ControlAlignment;
            int x = (align & 0x444) != 0 ? area.Right - size.Width : (align & 0x222) != 0 ? area.Left + (area.Width - size.Width) / 2 : area.Left;
            int y = (align & 0xF00) != 0 ? area.Bottom - size.Height : (align & 0x0F0) != 0 ? area.Top + (area.Height - size.Height) / 2 : area.Top;
            this.Control.Location = new Point(x, y);
        }
    }

    /// <summary>
    /// An item that only takes up space; with Custom constraints, at least MinSize.Height tall.
    /// </summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
        /// <summary>Largest size (0 = no limit); only stored.</summary>
        public Size MaxSize { get; set; }

        /// <summary>Smallest size.</summary>
        public Size MinSize { get; set; }

        /// <summary>Custom makes MinSize apply.</summary>
        public SizeConstraintsType SizeConstraintsType { get; set; }

        internal override int MinHeight
        {
            get { return this.SizeConstraintsType == SizeConstraintsType.Custom ? this.MinSize.Height : 0; }
        }
    }

    /// <summary>Whether an item's MinSize and MaxSize apply.</summary>
    public enum SizeConstraintsType
    {
        /// <summary>Sizes follow the content.</summary>
        Default,
        /// <summary>MinSize and MaxSize apply.</summary>
        Custom
    }
}

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>
    /// Spacing around a layout item's control, given as (left, right, top, bottom).
    /// </summary>
    public struct Padding
    {
        /// <summary>Creates the spacing.</summary>
        public Padding(int left, int right, int top, int bottom)
        {
            this.Left = left;
            this.Right = right;
            this.Top = top;
            this.Bottom = bottom;
        }

        internal int Left { get; private set; }

        internal int Right { get; private set; }

        internal int Top { get; private set; }

        internal int Bottom { get; private set; }
    }

    /// <summary>Whether a layout item is shown.</summary>
    public enum LayoutVisibility
    {
        /// <summary>Shown.</summary>
        Always,
        /// <summary>Hidden, its space given to the others.</summary>
        Never
    }
}
