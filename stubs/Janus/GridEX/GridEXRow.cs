// Stands in for the Janus controls (Janus.Windows.GridEX): grid rows, cells and selected items.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
    public class GridEXRow
    {
        internal readonly GridEX grid;
        internal readonly Dictionary<GridEXColumn, GridEXCell> cells = new Dictionary<GridEXColumn, GridEXCell>();
        internal readonly Dictionary<GridEXColumn, object> pending = new Dictionary<GridEXColumn, object>();
        internal GridEXRow(GridEX grid, object dataRow, int position, int rowIndex, RowType rowType)
        {
            this.grid = grid; DataRow = dataRow; Position = position; RowIndex = rowIndex; RowType = rowType;
            Cells = new GridEXCellCollection(this);
        }
        public GridEX GridEX { get { return grid; } }
        // The bound item: a DataRowView for table sources, the list's object otherwise; null on the new-record row.
        public object DataRow { get; internal set; }
        public int Position { get; internal set; }
        public int RowIndex { get; internal set; }
        public RowType RowType { get; internal set; }
        public GridEXCellCollection Cells { get; private set; }
        public GridEXFormatStyle RowStyle { get; set; }
        public bool IsChecked { get; set; }
        public CheckState CheckState { get { return IsChecked ? CheckState.Checked : CheckState.Unchecked; } set { IsChecked = value == CheckState.Checked; } }
        public bool Selected { get { return grid.IsRowSelected(this); } }
        public GridEXTable Table { get { return grid.RootTable; } }
        internal GridEXCell Cell(GridEXColumn column)
        {
            GridEXCell cell;
            if (!cells.TryGetValue(column, out cell)) cells[column] = cell = new GridEXCell(this, column);
            return cell;
        }
    }

    public class GridEXCell
    {
        internal object unboundValue;
        internal string text;
        internal GridEXCell(GridEXRow row, GridEXColumn column) { Row = row; Column = column; }
        public GridEXRow Row { get; private set; }
        public GridEXColumn Column { get; private set; }
        public object Value
        {
            get { return Row.grid.GetCellValue(this); }
            set { Row.grid.SetCellValue(this, value); }
        }
        // The shown text: what FormattingRow set, else the value list's text or the formatted value.
        public string Text
        {
            get { return text ?? Row.grid.FormatValue(Column, Value); }
            set { text = value; Row.grid.InvalidateRow(Row); }
        }
        public Image Image { get; set; }
        /// <summary>
        /// In this stub, ImageIndex only reads 0 when an Image is set and -1 otherwise, and setting
        /// it does nothing unless the value is negative, which clears the image; Janus instead uses
        /// the index to pick an image from the grid's image list.
        /// </summary>
        public int ImageIndex { get { return Image == null ? -1 : 0; } set { if (value < 0) Image = null; } }
        public string ToolTipText { get; set; }
        public GridEXFormatStyle FormatStyle { get; set; }
    }

    public class GridEXCellCollection : IEnumerable
    {
        readonly GridEXRow row;
        internal GridEXCellCollection(GridEXRow row) { this.row = row; }
        public int Count { get { return row.grid.RootTable.Columns.Count; } }
        public GridEXCell this[string key]
        {
            get
            {
                GridEXColumn c = row.grid.RootTable.Columns[key];
                if (c == null) throw new ArgumentException("No column '" + key + "' in the grid.");
                return row.Cell(c);
            }
        }
        public GridEXCell this[int index] { get { return row.Cell(row.grid.RootTable.Columns[index]); } }
        public GridEXCell this[GridEXColumn column] { get { return row.Cell(column); } }
        public IEnumerator GetEnumerator()
        {
            foreach (GridEXColumn c in row.grid.RootTable.Columns) yield return row.Cell(c);
        }
    }

    public class GridEXSelectedItem
    {
        readonly GridEXRow row;
        internal GridEXSelectedItem(GridEXRow row) { this.row = row; }
        public int Position { get { return row.Position; } }
        public RowType RowType { get { return row.RowType; } }
        public GridEXTable Table { get { return row.grid.RootTable; } }
        public GridEXRow GetRow() { return row; }
    }

    public class GridEXSelectedItemCollection : IEnumerable
    {
        readonly List<GridEXSelectedItem> list;
        internal GridEXSelectedItemCollection(List<GridEXSelectedItem> list) { this.list = list; }
        public int Count { get { return list.Count; } }
        public GridEXSelectedItem this[int index] { get { return list[index]; } }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }
}
