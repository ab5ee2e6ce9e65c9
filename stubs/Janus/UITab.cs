// Stands in for the Janus controls (Janus.Windows.UI.Tab): a tab control on TabControl whose page change can be cancelled.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.UI.Tab
{
    public enum TabVisualStyle { Standard, Office2003, OfficeXP, Office2007, VS2005 }

    public class UITabPage : TabPage
    {
        public UITabPage() { UseVisualStyleBackColor = false; }
        public UITabPage(string text) : this() { Text = text; }
        public string Key { get; set; }
        public int Index { get { var tab = Parent as UITab; return tab == null ? -1 : tab.TabPages.IndexOf(this); } }
    }

    public class TabEventArgs : EventArgs
    {
        public TabEventArgs(UITabPage page) { Page = page; }
        public UITabPage Page { get; private set; }
    }
    public delegate void TabEventHandler(object sender, TabEventArgs e);

    public class TabCancelEventArgs : CancelEventArgs
    {
        public TabCancelEventArgs(UITabPage previousPage, UITabPage page) { PreviousPage = previousPage; Page = page; }
        public UITabPage PreviousPage { get; private set; }
        public UITabPage Page { get; private set; }
    }
    public delegate void TabCancelEventHandler(object sender, TabCancelEventArgs e);

    public class UITabFormatStyle
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
    }

    public class UITabStateStyles
    {
        public UITabFormatStyle SelectedFormatStyle { get; private set; } = new UITabFormatStyle();
    }

    public class UITabPageCollection : IEnumerable
    {
        readonly UITab tab;
        internal UITabPageCollection(UITab tab) { this.tab = tab; }
        public int Count { get { return tab.BaseTabPages.Count; } }
        public UITabPage this[int index] { get { return (UITabPage)tab.BaseTabPages[index]; } }
        // A page already on the control (added through Controls) is not added twice.
        public void Add(UITabPage page) { if (!tab.BaseTabPages.Contains(page)) tab.BaseTabPages.Add(page); }
        public void AddRange(UITabPage[] pages) { foreach (UITabPage p in pages) Add(p); }
        public void Remove(UITabPage page) { tab.BaseTabPages.Remove(page); }
        public bool Contains(UITabPage page) { return tab.BaseTabPages.Contains(page); }
        public int IndexOf(UITabPage page) { return tab.BaseTabPages.IndexOf(page); }
        public IEnumerator GetEnumerator() { return tab.BaseTabPages.GetEnumerator(); }
    }

    // ChangingSelectedTab comes before every change of page (by click or by code) and may cancel it;
    // SelectedTabChanged follows it.
    public class UITab : TabControl, ISupportInitialize
    {
        UITabPage shown;
        bool showTabs = true, changing;
        Size tabSize;

        public UITab()
        {
            TabPages = new UITabPageCollection(this);
            PanelFormatStyle = new UITabFormatStyle();
            TabStripFormatStyle = new UITabFormatStyle();
            TabsStateStyles = new UITabStateStyles();
        }

        public event TabCancelEventHandler ChangingSelectedTab;
        public event TabEventHandler SelectedTabChanged;

        internal TabPageCollection BaseTabPages { get { return base.TabPages; } }
        public new UITabPageCollection TabPages { get; private set; }
        public UITabFormatStyle PanelFormatStyle { get; private set; }
        public UITabFormatStyle TabStripFormatStyle { get; private set; }
        public UITabStateStyles TabsStateStyles { get; private set; }
        public TabVisualStyle VisualStyle { get; set; }

        // Without tabs only the selected page shows (as in a wizard).
        public bool ShowTabs
        {
            get { return showTabs; }
            set
            {
                if (showTabs == value) return;
                showTabs = value;
                if (!value)
                {
                    tabSize = ItemSize;
                    Appearance = TabAppearance.FlatButtons;
                    ItemSize = new Size(0, 1);
                    SizeMode = TabSizeMode.Fixed;
                }
                else
                {
                    Appearance = TabAppearance.Normal;
                    SizeMode = TabSizeMode.Normal;
                    if (!tabSize.IsEmpty) ItemSize = tabSize;
                }
            }
        }

        public new UITabPage SelectedTab
        {
            get { return base.SelectedTab as UITabPage; }
            set
            {
                if (value == null || value == base.SelectedTab || !RaiseChanging(value)) return;
                changing = true;
                try { base.SelectedTab = value; }
                finally { changing = false; }
                RaiseChanged();
            }
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { shown = SelectedTab; }

        bool RaiseChanging(UITabPage page)
        {
            var ce = new TabCancelEventArgs(shown, page);
            if (ChangingSelectedTab != null) ChangingSelectedTab(this, ce);
            return !ce.Cancel;
        }

        void RaiseChanged()
        {
            UITabPage page = SelectedTab;
            if (page == shown) return;
            shown = page;
            if (SelectedTabChanged != null) SelectedTabChanged(this, new TabEventArgs(page));
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            var page = e.TabPage as UITabPage;
            if (e.Cancel || changing || page == null || page == shown) return;
            changing = true;
            try { e.Cancel = !RaiseChanging(page); }
            finally { changing = false; }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!changing) RaiseChanged();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (shown == null) shown = SelectedTab;
        }
    }
}
