// Stands in for the Janus controls (Janus.Windows.GridEX.GridEXFieldChooser): a small window to show or hide the grid's columns.
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEXFieldChooser : Form
    {
        public GridEXFieldChooser(GridEX grid)
        {
            Text = "Field Chooser";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new System.Drawing.Size(200, 260);
            var box = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, IntegralHeight = false };
            foreach (GridEXColumn c in grid.RootTable.Columns)
            {
                if (!c.ShowInFieldChooser || c.ActAsSelector) continue;
                box.Items.Add(new Item(c), c.Visible);
            }
            box.ItemCheck += (s, e) => ((Item)box.Items[e.Index]).Column.Visible = e.NewValue == CheckState.Checked;
            Controls.Add(box);
        }

        class Item
        {
            public readonly GridEXColumn Column;
            public Item(GridEXColumn c) { Column = c; }
            public override string ToString() { return string.IsNullOrEmpty(Column.Caption) ? Column.Key : Column.Caption; }
        }
    }
}
