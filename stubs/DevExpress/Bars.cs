// Stand-in for the DevExpress bars and ribbon: bar items become ToolStrip items (a click raises
// ItemClick), a ribbon is a ToolStrip with a labelled run of buttons per page group, a bar manager's
// bars are ToolStrips on its form, the status bar a StatusStrip, a popup menu a ContextMenuStrip and
// a ribbon gallery a drop-down of its items. Written from this program's calls; styling members are
// plain properties.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle { None, Top, Bottom, Left, Right, Standalone }
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemPaintStyle { Standard, Caption, CaptionGlyph, CaptionInMenu }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, object link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public object Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions : ImageOptions
    {
        public Image LargeImage { get; set; }
    }

    public class BarItem : Component
    {
        private string _caption;
        private bool _enabled = true;
        private readonly List<ToolStripItem> _shown = new List<ToolStripItem>();

        public string Caption
        {
            get => _caption;
            set { _caption = value; _shown.ForEach(i => i.Text = value); }
        }

        public bool Enabled
        {
            get => _enabled;
            set { _enabled = value; _shown.ForEach(i => i.Enabled = value); }
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public SuperToolTip SuperTip { get; set; }
        public RibbonItemStyles RibbonStyle { get; set; }
        public BarItemVisibility Visibility { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }
        public BarManager Manager { get; set; }

        public event ItemClickEventHandler ItemClick;

        public void PerformClick() => ItemClick?.Invoke(this, new ItemClickEventArgs(this, null));

        /// <summary>A tool strip item that shows this bar item and raises its ItemClick.</summary>
        internal virtual ToolStripItem CreateToolStripItem(bool inMenu)
        {
            // Only the caption, name and enabled state carry over; ImageOptions, SuperTip,
            // Visibility, PaintStyle and RibbonStyle are ignored here, whereas DevExpress draws
            // the item's image and hides an item whose Visibility is Never.
            ToolStripItem item = inMenu ? new ToolStripMenuItem(Caption) : new ToolStripButton(Caption);
            item.Name = Name;
            item.Enabled = Enabled;
            item.Click += (s, e) => PerformClick();
            return Track(item);
        }

        protected ToolStripItem Track(ToolStripItem item)
        {
            _shown.Add(item);
            item.Disposed += (s, e) => _shown.Remove(item);
            return item;
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }

        public BarButtonItem(BarManager manager, string caption)
        {
            Manager = manager;
            Caption = caption;
            manager?.Items.Add(this);
        }
    }

    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateToolStripItem(bool inMenu)
            => Track(new ToolStripStatusLabel(Caption) { Name = Name, Spring = false });
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) { Item = item; }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
    }

    public class BarSubItem : BarItem
    {
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        private readonly List<BarItem> _added = new List<BarItem>();

        public void AddItem(BarItem item) => _added.Add(item);

        public IEnumerable<BarItem> Items => LinksPersistInfo.Select(l => l.Item).Concat(_added);

        internal override ToolStripItem CreateToolStripItem(bool inMenu)
        {
            ToolStripMenuItem menu = new ToolStripMenuItem(Caption) { Name = Name };
            foreach (BarItem item in Items)
            {
                menu.DropDownItems.Add(item.CreateToolStripItem(true));
            }
            return Track(menu);
        }
    }

    public class RibbonGalleryBarItem : BarItem
    {
        public GalleryControlGallery Gallery { get; } = new GalleryControlGallery();

        internal override ToolStripItem CreateToolStripItem(bool inMenu)
        {
            ToolStripDropDownButton button = new ToolStripDropDownButton(Caption) { Name = Name };
            button.DropDown.Items.Add(new ToolStripMenuItem());
            button.DropDownOpening += (s, e) =>
            {
                button.DropDown.Items.Clear();
                foreach (GalleryItem galleryItem in Gallery.Groups.SelectMany(g => g.Items))
                {
                    ToolStripMenuItem menuItem = new ToolStripMenuItem(galleryItem.Caption) { Tag = galleryItem };
                    menuItem.Click += (o, a) => galleryItem.PerformClick();
                    button.DropDown.Items.Add(menuItem);
                }
            };
            return Track(button);
        }
    }

    public class BarOptions
    {
        public bool DrawBorder { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool UseWholeRow { get; set; }
        public bool AllowQuickCustomization { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public string Text { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; }
        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarOptions OptionsBar { get; } = new BarOptions();
    }

    public class BarDockControl : Control
    {
        public BarManager Manager { get; set; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager() { }
        public BarManager(IContainer container) { container?.Add(this); }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Control Form { get; set; }
        public int MaxItemId { get; set; }

        public void BeginInit() { }

        /// <summary>Puts each bar on its form as a tool strip.</summary>
        public void EndInit()
        {
            foreach (Bar bar in Bars)
            {
                // Only Bottom docks at the bottom; every other BarDockStyle, Left and Right
                // included, puts the strip at the top, unlike DevExpress, which docks a bar on the
                // side it names. DockRow, DockCol and OptionsBar are ignored.
                ToolStrip strip = new ToolStrip { Name = bar.BarName, Dock = bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
                foreach (LinkPersistInfo link in bar.LinksPersistInfo)
                {
                    strip.Items.Add(link.Item.CreateToolStripItem(false));
                }
                Form?.Controls.Add(strip);
            }
        }
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip _menu;

        public PopupMenu() { }
        public PopupMenu(IContainer container) { container?.Add(this); }

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();
        public BarManager Manager { get; set; }
        public string Name { get; set; }

        public void ShowPopup(Point screenPoint)
        {
            _menu?.Dispose();
            _menu = new ContextMenuStrip { Name = Name };
            foreach (LinkPersistInfo link in LinksPersistInfo)
            {
                // BeginGroup adds no separator here or in bars and sub-menus, unlike DevExpress,
                // which draws a separator before such a link.
                _menu.Items.Add(link.Item.CreateToolStripItem(true));
            }
            _menu.Show(screenPoint);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    [Flags]
    public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(GalleryItem item) { Item = item; }
        public GalleryItem Item { get; }
    }

    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class GalleryItem
    {
        public string Caption { get; set; }
        public string Description { get; set; }
        public object Tag { get; set; }
        public DevExpress.XtraBars.BarItemImageOptions ImageOptions { get; } = new DevExpress.XtraBars.BarItemImageOptions();

        public event GalleryItemClickEventHandler ItemClick;

        public void PerformClick() => ItemClick?.Invoke(this, new GalleryItemClickEventArgs(this));
    }

    public class GalleryItemCollection : List<GalleryItem>
    {
    }

    public class GalleryItemGroup
    {
        public string Caption { get; set; }
        public GalleryItemCollection Items { get; } = new GalleryItemCollection();
    }

    public class GalleryControlGallery
    {
        public List<GalleryItemGroup> Groups { get; } = new List<GalleryItemGroup>();
        public Size ImageSize { get; set; }
        public bool ShowItemText { get; set; }
    }

    public class RibbonPageGroupItemLinkCollection : List<DevExpress.XtraBars.BarItem>
    {
    }

    public class RibbonPageGroup
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public RibbonPageGroupItemLinkCollection ItemLinks { get; } = new RibbonPageGroupItemLinkCollection();
    }

    public class RibbonPage
    {
        public string Name { get; set; }
        public string Text { get; set; }
        public List<RibbonPageGroup> Groups { get; } = new List<RibbonPageGroup>();
    }

    public class RibbonCustomizationFormOptions
    {
        public Icon FormIcon { get; set; }
    }

    /// <summary>The ribbon as one tool strip: per page group its caption, then its items.</summary>
    public class RibbonControl : ToolStrip, ISupportInitialize
    {
        public RibbonControl()
        {
            Dock = DockStyle.Top;
            GripStyle = ToolStripGripStyle.Hidden;
            ImageScalingSize = new Size(1, 1);
            LayoutStyle = ToolStripLayoutStyle.Flow;
        }

        public DevExpress.XtraBars.BarButtonItem ExpandCollapseItem { get; } = new DevExpress.XtraBars.BarButtonItem();
        public new List<DevExpress.XtraBars.BarItem> Items { get; } = new List<DevExpress.XtraBars.BarItem>();
        public List<RibbonPage> Pages { get; } = new List<RibbonPage>();
        public int MaxItemId { get; set; }
        public RibbonCustomizationFormOptions OptionsCustomizationForm { get; } = new RibbonCustomizationFormOptions();
        public DefaultBoolean ShowApplicationButton { get; set; }
        public DefaultBoolean ShowDisplayOptionsMenuButton { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        public DefaultBoolean ShowMoreCommandsButton { get; set; }
        public bool ShowPageHeadersMode { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        public void BeginInit() { }

        public void EndInit()
        {
            base.Items.Clear();
            // Groups of all pages go side by side onto the one strip, while the DevExpress ribbon
            // shows page tabs and only the selected page's groups.
            foreach (RibbonPageGroup group in Pages.SelectMany(p => p.Groups))
            {
                if (base.Items.Count > 0)
                {
                    base.Items.Add(new ToolStripSeparator());
                }
                base.Items.Add(new ToolStripLabel(group.Text) { ForeColor = SystemColors.GrayText });
                foreach (DevExpress.XtraBars.BarItem item in group.ItemLinks)
                {
                    base.Items.Add(item.CreateToolStripItem(false));
                }
            }
        }
    }

    public class RibbonStatusBar : StatusStrip
    {
        public RibbonPageGroupItemLinkCollection ItemLinks { get; } = new RibbonPageGroupItemLinkCollection();
        public RibbonControl Ribbon { get; set; }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Items are built once, when the control is created, so links added to ItemLinks later
            // do not appear, unlike the DevExpress status bar, which shows links as they are
            // added.
            if (base.Items.Count == 0)
            {
                foreach (DevExpress.XtraBars.BarItem item in ItemLinks)
                {
                    base.Items.Add(item.CreateToolStripItem(false));
                }
            }
        }
    }

    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }
}


