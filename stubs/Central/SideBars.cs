// Stand-in for the host program Central: sidebar groups, areas and property bags its plug-ins fill and read.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace VALNEVIK.CSSInterface
{
    public delegate void SideBarCallBack(object sender, SideBarEventArgs e);

    public class SideBarEventArgs : EventArgs
    {
        public SideBarEventArgs(SideBarItem item, EventArgs eventArgs)
        {
            Item = item;
            EventArgs = eventArgs;
        }

        public SideBarItem Item { get; private set; }

        /// <summary>The event of the host control that was clicked.</summary>
        public EventArgs EventArgs { get; private set; }
    }

    public class SideBarItem
    {
        public SideBarItem(SideBarCallBack callBack)
        {
            CallBack = callBack;
            ImageIndex = -1;
        }

        public string Text { get; set; }
        public Image Image { get; set; }
        public int ImageIndex { get; set; }
        public bool InvokeWhenInactive { get; set; }
        public bool Finish { get; set; }
        public SideBarCallBack CallBack { get; private set; }
    }

    /// <summary>One titled group of tasks in the host's sidebar.</summary>
    public class SideBarGroup
    {
        private readonly List<SideBarItem> _items = new List<SideBarItem>();
        private bool _visible = true;

        public SideBarGroup() { }

        public SideBarGroup(string name, object owner)
        {
            Name = name;
            Owner = owner;
        }

        /// <summary>Raised when the group's visibility or items change, so the host redraws it.</summary>
        public event EventHandler Changed;

        public string Name { get; set; }
        public object Owner { get; private set; }
        public IList<SideBarItem> Items { get { return _items; } }

        public bool Visible
        {
            get { return _visible; }
            set
            {
                _visible = value;
                OnChanged();
            }
        }

        public SideBarItem Add(string text, int imageIndex, SideBarCallBack callBack)
        {
            return AddItem(new SideBarItem(callBack) { Text = text, ImageIndex = imageIndex });
        }

        public SideBarItem Add(string text, Image image, SideBarCallBack callBack)
        {
            return AddItem(new SideBarItem(callBack) { Text = text, Image = image });
        }

        public SideBarItem Add(string text, Image image, bool invokeWhenInactive, bool finish, SideBarCallBack callBack)
        {
            return AddItem(new SideBarItem(callBack) { Text = text, Image = image, InvokeWhenInactive = invokeWhenInactive, Finish = finish });
        }

        private SideBarItem AddItem(SideBarItem item)
        {
            _items.Add(item);
            OnChanged();
            return item;
        }

        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>The sidebar groups of one main-area screen, under a key unique to that screen.</summary>
    public class SideBarGroups : List<SideBarGroup>
    {
        public SideBarGroups(string key)
        {
            Key = key;
        }

        public string Key { get; private set; }

        /// <summary>Called when the user asks the host to refresh the screen.</summary>
        public SideBarItem RefreshSideBarItem { get; set; }

        public SideBarGroup Add(string name)
        {
            SideBarGroup group = new SideBarGroup(name, this);
            Add(group);
            return group;
        }
    }

    /// <summary>Sidebar groups a plug-in adds to the host's own screens of the areas it names.</summary>
    public abstract class CSSTabSideBarItems
    {
        public abstract SideBarGroup[] AddItems();
        public abstract AvailableArea Area { get; }

        /// <summary>Set by the host to the state of the screen the items are shown for.</summary>
        public PropertyBag PropertyBag { get; set; }
    }

    [Flags]
    public enum AvailableArea
    {
        None = 0,
        Home = 1,
        Contact = 2,
        Client = 4,
        Employee = 8,
        Assignment = 16,
        Job = 32,
        Search = 64,
        Main_CRM_ContactsForm = 128,
        Main_CRM_MemberListForm = 256,
        NotDefined = 512
    }

    /// <summary>The areas a child screen is offered in.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class AvailableAreaAttribute : Attribute
    {
        public AvailableAreaAttribute(AvailableArea area)
        {
            Area = area;
        }

        public AvailableArea Area { get; private set; }
    }

    /// <summary>Named values the host passes to plug-ins about the screen or event at hand.</summary>
    public class PropertyBag
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public AvailableArea AvailableArea { get; set; }

        public object this[string key]
        {
            get
            {
                object value;
                return _values.TryGetValue(key, out value) ? value : null;
            }
            set { _values[key] = value; }
        }

        public void Add(string key, object value)
        {
            _values[key] = value;
        }

        public bool Contains(string key)
        {
            return _values.ContainsKey(key);
        }

        public int Id { get { return GetInt("Id"); } set { this["Id"] = value; } }
        public int ContactId { get { return GetInt("ContactId"); } set { this["ContactId"] = value; } }
        public int ClientId { get { return GetInt("ClientId"); } set { this["ClientId"] = value; } }
        public int AssignmentId { get { return GetInt("AssignmentId"); } set { this["AssignmentId"] = value; } }

        private int GetInt(string key)
        {
            object value = this[key];
            return value == null ? 0 : Convert.ToInt32(value);
        }
    }
}
