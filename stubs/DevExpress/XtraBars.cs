// Stand-in for DevExpress.XtraBars: bar items shown as items of a context menu.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public enum BarItemVisibility { Always, Never }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager()
        {
        }

        public BarManager(IContainer container)
        {
            container?.Add(this);
        }

        public List<BarItem> Items { get; } = new List<BarItem>();

        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();

        public Control Form { get; set; }

        public int MaxItemId { get; set; }

        public bool DockingEnabled { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class BarDockControl : Control
    {
        public BarDockControl()
        {
            Size = Size.Empty;
            Visible = false;
        }
    }

    public class BarItem : Component
    {
        public string Caption { get; set; }

        public int Id { get; set; }

        public string Name { get; set; }

        public bool Enabled { get; set; } = true;

        public BarItemVisibility Visibility { get; set; }

        public event ItemClickEventHandler ItemClick;

        public virtual void PerformClick()
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this));
        }

        internal virtual ToolStripItem CreateMenuItem()
        {
            var item = new ToolStripMenuItem(Caption) { Enabled = Enabled, Name = Name };
            item.Click += (s, e) => PerformClick();
            return item;
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem()
        {
        }

        public BarButtonItem(BarManager manager, string caption)
        {
            Caption = caption;
            manager?.Items.Add(this);
        }
    }

    public class BarCheckItem : BarItem
    {
        private bool isChecked;
        private int updateCount;

        public event ItemClickEventHandler CheckedChanged;

        public bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                {
                    return;
                }
                isChecked = value;
                if (updateCount == 0)
                {
                    CheckedChanged?.Invoke(this, new ItemClickEventArgs(this));
                }
            }
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            updateCount--;
        }

        public override void PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
        }

        internal override ToolStripItem CreateMenuItem()
        {
            var item = (ToolStripMenuItem)base.CreateMenuItem();
            item.Checked = Checked;
            return item;
        }
    }

    public class BarItemLink
    {
        public BarItemLink(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }

        public bool BeginGroup { get; }
    }

    public class BarItemLinkCollection : List<BarItemLink>
    {
        public BarItemLink Add(BarItem item)
        {
            var link = new BarItemLink(item, false);
            Add(link);
            return link;
        }

        internal void AddTo(ToolStripItemCollection menuItems)
        {
            foreach (var link in this.Where(l => l.Item.Visibility != BarItemVisibility.Never))
            {
                if (link.BeginGroup && menuItems.Count > 0)
                {
                    menuItems.Add(new ToolStripSeparator());
                }
                menuItems.Add(link.Item.CreateMenuItem());
            }
        }
    }

    public class BarSubItem : BarItem
    {
        public BarItemLinkCollection ItemLinks { get; } = new BarItemLinkCollection();

        internal override ToolStripItem CreateMenuItem()
        {
            var item = new ToolStripMenuItem(Caption) { Enabled = Enabled, Name = Name };
            ItemLinks.AddTo(item.DropDownItems);
            return item;
        }
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        public BarItem Item { get; }

        public bool BeginGroup { get; }
    }

    public class LinksInfo : List<LinkPersistInfo>
    {
    }

    public class PopupMenu : Component, ISupportInitialize
    {
        public PopupMenu()
        {
        }

        public PopupMenu(IContainer container)
        {
            container?.Add(this);
        }

        public LinksInfo LinksPersistInfo { get; } = new LinksInfo();

        /// <summary>
        /// This collection is built afresh from LinksPersistInfo on each read, so a link added
        /// through it is not kept. In DevExpress, ItemLinks.Add puts the item into the menu.
        /// </summary>
        public BarItemLinkCollection ItemLinks
        {
            get
            {
                var links = new BarItemLinkCollection();
                links.AddRange(LinksPersistInfo.Select(l => new BarItemLink(l.Item, l.BeginGroup)));
                return links;
            }
        }

        public BarManager Manager { get; set; }

        public string Name { get; set; }

        public event CancelEventHandler BeforePopup;

        public void ShowPopup(Point screenPoint)
        {
            var menu = CreateMenu();
            if (menu != null)
            {
                menu.Show(screenPoint);
            }
        }

        private ContextMenuStrip CreateMenu()
        {
            var args = new CancelEventArgs();
            BeforePopup?.Invoke(this, args);
            if (args.Cancel)
            {
                return null;
            }
            var menu = new ContextMenuStrip();
            ItemLinks.AddTo(menu.Items);
            return menu;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
