// Stands in for the Janus controls (Janus.Windows.ExplorerBar): the item event raised by an explorer bar.
using System;

namespace Janus.Windows.ExplorerBar
{
    public class ExplorerBarItem
    {
        public ExplorerBarItem(string text) { Text = text; }
        public string Text { get; set; }
    }

    public class ItemEventArgs : EventArgs
    {
        public ItemEventArgs(ExplorerBarItem item) { Item = item; }
        public ExplorerBarItem Item { get; private set; }
    }
}
