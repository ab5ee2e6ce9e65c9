// Stand-in for the host program Central: the menus, drop-down menus and toolbar items plug-ins add to the host window.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VALNEVIK.CSSInterface
{
    public class MenuEventArgs : EventArgs
    {
        public MenuEventArgs(string key)
        {
            Key = key;
        }

        public string Key { get; private set; }
    }

    /// <summary>Holds the menu items added to a menu, a menu item or a drop-down menu.</summary>
    public abstract class CSSMenuItemList
    {
        public enum MenuItemType
        {
            Menu,
            Command
        }

        private readonly List<CSSMenuItem> _items = new List<CSSMenuItem>();

        public IList<CSSMenuItem> Items { get { return _items; } }

        protected CSSMenuItem AddItem(string key, string text, MenuItemType itemType)
        {
            CSSMenuItem item = new CSSMenuItem(key, text, itemType);
            _items.Add(item);
            return item;
        }
    }

    public class CSSMenuItem : CSSMenuItemList
    {
        public CSSMenuItem(string key, string text, MenuItemType itemType)
        {
            Key = key;
            Text = text;
            ItemType = itemType;
            Position = -1;
        }

        public string Key { get; private set; }
        public string Text { get; set; }
        public MenuItemType ItemType { get; private set; }

        /// <summary>Place among its siblings; -1 keeps the order of adding.</summary>
        public int Position { get; set; }

        /// <summary>Screenshot, icon and caption the host shows for the item on its feature map.</summary>
        public Image MapScreenShot { get; set; }
        public Image MapIcon { get; set; }
        public string MapText { get; set; }

        public CSSMenuItem Add(string key, string text, MenuItemType itemType)
        {
            return AddItem(key, text, itemType);
        }
    }

    /// <summary>A plug-in's menus in the host's main menu; clicks on its commands come back by key.</summary>
    public abstract class CSSMenus : CSSMenuItemList
    {
        /// <summary>The product whose licence activates the menus.</summary>
        public string ProductName { get; set; }

        [Obsolete("Menus are placed by the host; give menu items a Position instead.")]
        public CSSMenuItem Add(string key, string text, MenuItemType itemType)
        {
            return AddItem(key, text, itemType);
        }

        public abstract void PluginMenuClicked(object sender, MenuEventArgs e);
    }

    /// <summary>The drop-down menu of a toolbar item; clicks come back by key.</summary>
    public abstract class CSSDropdownMenus : CSSMenuItemList
    {
        public CSSMenuItem Add(string key, string text, MenuItemType itemType)
        {
            return AddItem(key, text, itemType);
        }

        public abstract void PluginDropdownMenuClicked(object sender, MenuEventArgs e);
    }

    public class MainToolBarItem
    {
        public MainToolBarItem(string key, Image image, FrameworkForm frameworkForm, int position)
        {
            Key = key;
            Image = image;
            FrameworkForm = frameworkForm;
            Position = position;
        }

        public string Key { get; private set; }
        public Image Image { get; private set; }

        /// <summary>The screen the host registers when the item is clicked.</summary>
        public FrameworkForm FrameworkForm { get; private set; }
        public int Position { get; private set; }
        public CSSDropdownMenus ToolBarItemMenus { get; set; }
    }

    /// <summary>A plug-in's items on the host's main toolbar.</summary>
    public class MainToolBarItems
    {
        private readonly List<MainToolBarItem> _items = new List<MainToolBarItem>();

        public IList<MainToolBarItem> Items { get { return _items; } }

        public MainToolBarItem Add(string key, Image image, FrameworkForm frameworkForm, int position)
        {
            MainToolBarItem item = new MainToolBarItem(key, image, frameworkForm, position);
            _items.Add(item);
            return item;
        }
    }
}
