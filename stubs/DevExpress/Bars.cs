// Stand-in for the DevExpress bars: BarManager turns its MainMenu bar into a MenuStrip and its
// StatusBar into a StatusStrip, placed in the form's dock controls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom
    }

    public enum BarCanDockStyle
    {
        All,
        Top,
        Bottom
    }

    public enum BarStaticItemSize
    {
        None,
        Content,
        Spring
    }

    public class BarShortcut
    {
        public BarShortcut(Keys key)
        {
            Key = key;
        }

        public Keys Key { get; }
    }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions
    {
        public int ImageIndex { get; set; } = -1;
    }

    public class StateAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public class BarItem : Component
    {
        private string _caption;

        public int Id { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// ImageIndex and BarManager.Images are stored but never drawn in this stub, unlike
        /// DevExpress, which shows the indexed image from Images.
        /// </summary>
        public BarItemImageOptions ImageOptions { get; } = new BarItemImageOptions();
        public BarShortcut ItemShortcut { get; set; }
        public StateAppearances ItemAppearance { get; } = new StateAppearances();
        public StringAlignment TextAlignment { get; set; }
        public event ItemClickEventHandler ItemClick;
        internal ToolStripItem Item { get; private set; }

        public string Caption
        {
            get => _caption;
            set
            {
                _caption = value;
                if (Item != null)
                {
                    Item.Text = value;
                }
            }
        }

        internal ToolStripItem Create(bool inMenu)
        {
            Item = inMenu ? CreateMenuItem() : CreateStatusItem();
            Item.Text = Caption;
            if (ItemAppearance.Normal.Options.UseFont)
            {
                Item.Font = ItemAppearance.Normal.Font;
            }

            return Item;
        }

        protected virtual ToolStripItem CreateMenuItem()
        {
            var item = new ToolStripMenuItem();
            if (ItemShortcut != null)
            {
                item.ShortcutKeys = ItemShortcut.Key;
            }

            item.Click += (s, e) => ItemClick?.Invoke(this, new ItemClickEventArgs(this));
            return item;
        }

        /// <summary>
        /// A plain status label gets no click handler, so ItemClick never fires for status-bar
        /// items here, unlike DevExpress, where a link in any bar raises it.
        /// </summary>
        protected virtual ToolStripItem CreateStatusItem()
        {
            return new ToolStripStatusLabel();
        }
    }

    public class BarButtonItem : BarItem
    {
    }

    public class BarSubItem : BarItem
    {
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();

        protected override ToolStripItem CreateMenuItem()
        {
            var item = new ToolStripMenuItem();
            foreach (var link in LinksPersistInfo)
            {
                if (link.BeginGroup)
                {
                    item.DropDownItems.Add(new ToolStripSeparator());
                }

                item.DropDownItems.Add(link.Item.Create(true));
            }

            return item;
        }
    }

    public class BarStaticItem : BarItem
    {
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
        public Size Size { get; set; }
        public int Width { get; set; }

        protected override ToolStripItem CreateStatusItem()
        {
            var label = new ToolStripStatusLabel
            {
                Spring = AutoSize == BarStaticItemSize.Spring,
                TextAlign = ContentAlignment.MiddleLeft
            };
            if (AutoSize == BarStaticItemSize.None)
            {
                label.AutoSize = false;
                label.Width = Width;
            }

            return label;
        }
    }

    /// <summary>
    /// A progress bar item shows its EditValue as percent.
    /// </summary>
    public class BarEditItem : BarItem
    {
        private object _editValue;

        public RepositoryItem Edit { get; set; }
        public Size Size { get; set; }

        public object EditValue
        {
            get => _editValue;
            set
            {
                _editValue = value;
                if (Item is ToolStripProgressBar bar)
                {
                    bar.Value = Percent();
                }
            }
        }

        protected override ToolStripItem CreateStatusItem()
        {
            if (Edit is RepositoryItemProgressBar)
            {
                return new ToolStripProgressBar { AutoSize = false, Width = Size.Width, Value = Percent() };
            }

            return base.CreateStatusItem();
        }

        private int Percent()
        {
            // Clamps to a fixed 0–100 range, with no Minimum or Maximum as the DevExpress progress
            // bar has; a null EditValue converts to 0 and a non-numeric one throws.
            return Math.Max(0, Math.Min(100, Convert.ToInt32(EditValue)));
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

    /// <summary>
    /// These flags are stored only and change nothing here, unlike DevExpress, where they shape the
    /// bar.
    /// </summary>
    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; }
        public bool DisableClose { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool MultiLine { get; set; }
        public bool UseWholeRow { get; set; }
    }

    public class Bar
    {
        public string BarName { get; set; }
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        /// <summary>
        /// DockStyle, DockRow, DockCol and CanDockStyle are ignored; the stub docks MainMenu at the
        /// top and StatusBar at the bottom whatever is set.
        /// </summary>
        public BarDockStyle DockStyle { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }
        public List<LinkPersistInfo> LinksPersistInfo { get; } = new List<LinkPersistInfo>();
        public BarOptions OptionsBar { get; } = new BarOptions();
        public string Text { get; set; }
    }

    public class BarDockControl : Panel
    {
        public BarManager Manager { get; set; }
    }

    public class BarManager : Component, ISupportInitialize
    {
        public BarManager(IContainer container)
        {
            container.Add(this);
        }

        public List<Bar> Bars { get; } = new List<Bar>();
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public Control Form { get; set; }
        public object Images { get; set; }
        public List<BarItem> Items { get; } = new List<BarItem>();
        public Bar MainMenu { get; set; }
        public int MaxItemId { get; set; }
        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();
        public Bar StatusBar { get; set; }

        public void BeginInit()
        {
        }

        /// <summary>
        /// Builds the menu and the status bar once the designer has set every item.
        /// </summary>
        public void EndInit()
        {
            if (MainMenu != null)
            {
                var menu = new MenuStrip();
                menu.Items.AddRange(MainMenu.LinksPersistInfo.Select(l => l.Item.Create(true)).ToArray());
                Place(menu, DockStyle.Top);
                if (Form is Form form)
                {
                    form.MainMenuStrip = menu;
                }
            }

            if (StatusBar != null)
            {
                var status = new StatusStrip { SizingGrip = false };
                status.Items.AddRange(StatusBar.LinksPersistInfo.Select(l => l.Item.Create(false)).ToArray());
                Place(status, DockStyle.Bottom);
            }
        }

        private void Place(ToolStrip strip, DockStyle dock)
        {
            var host = DockControls.FirstOrDefault(d => d.Dock == dock);
            strip.Dock = host == null ? dock : DockStyle.Fill;
            (host ?? Form).Controls.Add(strip);
        }
    }
}
