// Stand-in for the maker's framework controls (VALNEVIK.AF.Core.CommonControls): the table, columns, rows, cells and conditions of its grid.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;

namespace VALNEVIK.AF.Core.CommonControls
{
    public class VALNEVIKGridFormatStyle
    {
        public Color BackColor { get; set; }
        public Color ForeColor { get; set; }
        public VALNEVIKGridTriState FontBold { get; set; }
        public VALNEVIKGridTriState FontStrikeout { get; set; }
        public VALNEVIKGridTextAlignment LineAlignment { get; set; }
        public VALNEVIKGridTextAlignment TextAlignment { get; set; }
    }

    public class VALNEVIKValueListItem
    {
        public VALNEVIKValueListItem(object value, string text)
        {
            Value = value;
            Text = text;
        }

        public object Value { get; private set; }
        public string Text { get; private set; }
    }

    public class VALNEVIKGridColumn
    {
        public VALNEVIKGridColumn(VALNEVIKGrid grid, string dataMember, VALNEVIKGridColumnType columnType)
        {
            Grid = grid;
            DataMember = dataMember;
            ColumnType = columnType;
            Key = dataMember;
            Visible = true;
            ShowInFieldChooser = true;
            Width = 100;
            Index = -1;
        }

        public VALNEVIKGrid Grid { get; private set; }
        public VALNEVIKGridColumnType ColumnType { get; private set; }
        public string Key { get; set; }
        public string DataMember { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public string FormatString { get; set; }
        public bool ActAsSelector { get; set; }
        public bool UseHeaderSelector { get; set; }
        public bool Selectable { get; set; }
        public bool AllowSize { get; set; }
        public bool AllowDrag { get; set; }
        public VALNEVIKGridInheritableBoolean AllowRemove { get; set; }
        public bool ShowInFieldChooser { get; set; }
        public VALNEVIKGridEditTarget EditTarget { get; set; }
        public VALNEVIKGridEditType EditType { get; set; }
        public VALNEVIKFilterEditType FilterEditType { get; set; }

        /// <summary>Place in the table's column collection.</summary>
        public int Index { get; internal set; }

        /// <summary>Place among the shown columns (the same as Index until the user moves one).</summary>
        public int Position
        {
            get { return Grid != null ? Grid.GetColumnPosition(this) : Index; }
        }

        private bool _visible;
        public bool Visible
        {
            get { return _visible; }
            set { _visible = value; if (Grid != null) Grid.ColumnsChanged(); }
        }

        /// <summary>Values shown as the item's text (e.g. true as "Yes").</summary>
        public List<VALNEVIKValueListItem> ValueList { get; private set; }

        public void SetupDropDownValueList(List<VALNEVIKValueListItem> items, bool allowEdit)
        {
            ValueList = items;
        }
    }

    public class VALNEVIKGridColumnCollection : List<VALNEVIKGridColumn>
    {
        private readonly VALNEVIKGridTable _table;

        internal VALNEVIKGridColumnCollection(VALNEVIKGridTable table)
        {
            _table = table;
        }

        public new void Add(VALNEVIKGridColumn column)
        {
            column.Index = Count;
            base.Add(column);
            _table.Grid.ColumnsChanged();
        }

        public VALNEVIKGridColumn this[string key]
        {
            get { return Find(c => c.Key == key); }
        }
    }

    /// <summary>A column test: column op value, optionally joined with further conditions.</summary>
    public class VALNEVIKGridCondition
    {
        private readonly List<KeyValuePair<VALNEVIKLogicalOperator, VALNEVIKGridCondition>> _more =
            new List<KeyValuePair<VALNEVIKLogicalOperator, VALNEVIKGridCondition>>();

        public VALNEVIKGridCondition(VALNEVIKGridColumn column, VALNEVIKConditionOperator conditionOperator, object value)
        {
            Column = column;
            Operator = conditionOperator;
            Value = value;
        }

        public VALNEVIKGridColumn Column { get; private set; }
        public VALNEVIKConditionOperator Operator { get; private set; }
        public object Value { get; private set; }

        public void AddCondition(VALNEVIKLogicalOperator logicalOperator, VALNEVIKGridCondition condition)
        {
            _more.Add(new KeyValuePair<VALNEVIKLogicalOperator, VALNEVIKGridCondition>(logicalOperator, condition));
        }

        /// <summary>Whether the row item meets the condition (conditions joined left to right).</summary>
        public bool Evaluate(VALNEVIKGrid grid, object item)
        {
            bool result = Test(grid.GetItemValue(item, Column.DataMember));
            foreach (KeyValuePair<VALNEVIKLogicalOperator, VALNEVIKGridCondition> pair in _more)
            {
                bool next = pair.Value.Evaluate(grid, item);
                result = pair.Key == VALNEVIKLogicalOperator.And ? result && next : result || next;
            }
            return result;
        }

        private bool Test(object cellValue)
        {
            bool cellNull = cellValue == null || cellValue == DBNull.Value;
            if (cellNull || Value == null)
            {
                bool bothNull = cellNull && Value == null;
                return Operator == VALNEVIKConditionOperator.Equal ? bothNull : Operator == VALNEVIKConditionOperator.NotEqual && !bothNull;
            }
            int compared;
            if (cellValue is IComparable && cellValue.GetType() == Value.GetType())
            {
                compared = ((IComparable)cellValue).CompareTo(Value);
            }
            else
            {
                compared = string.Compare(Convert.ToString(cellValue, CultureInfo.InvariantCulture),
                    Convert.ToString(Value, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
            }
            switch (Operator)
            {
                case VALNEVIKConditionOperator.Equal: return compared == 0;
                case VALNEVIKConditionOperator.NotEqual: return compared != 0;
                case VALNEVIKConditionOperator.GreaterThanEqual:
                case VALNEVIKConditionOperator.GreaterThanOrEqualTo: return compared >= 0;
                default: return compared <= 0;
            }
        }
    }

    public class VALNEVIKGridFilterCondition : VALNEVIKGridCondition
    {
        public VALNEVIKGridFilterCondition(VALNEVIKGridColumn column, VALNEVIKConditionOperator conditionOperator, object value)
            : base(column, conditionOperator, value)
        {
        }
    }

    public class VALNEVIKGridFormatCondition : VALNEVIKGridCondition
    {
        public VALNEVIKGridFormatCondition(VALNEVIKGridColumn column, VALNEVIKConditionOperator conditionOperator, object value)
            : base(column, conditionOperator, value)
        {
            FormatStyle = new VALNEVIKGridFormatStyle();
        }

        public VALNEVIKGridFormatStyle FormatStyle { get; private set; }
    }

    public class VALNEVIKGridTable
    {
        public VALNEVIKGridTable(VALNEVIKGrid grid)
        {
            Grid = grid;
            Columns = new VALNEVIKGridColumnCollection(this);
            FormatConditions = new List<VALNEVIKGridFormatCondition>();
        }

        public VALNEVIKGrid Grid { get; private set; }
        public VALNEVIKGridColumnCollection Columns { get; private set; }
        public List<VALNEVIKGridFormatCondition> FormatConditions { get; private set; }
        public VALNEVIKGridFilterCondition Filter { get; private set; }

        private string _caption;
        public string Caption
        {
            get { return _caption; }
            set { _caption = value; Grid.ColumnsChanged(); }
        }

        public VALNEVIKGridColumn GetColumnByKey(string key)
        {
            return Columns[key];
        }

        public void AddFormatCondition(VALNEVIKGridFormatCondition condition)
        {
            FormatConditions.Add(condition);
            Grid.Invalidate(true);
        }

        public void ClearFormatConditions()
        {
            FormatConditions.Clear();
            Grid.Invalidate(true);
        }

        public void ApplyFilter(VALNEVIKGridFilterCondition filter)
        {
            Filter = filter;
            Grid.FilterChanged();
        }

        public void RemoveFilter()
        {
            Filter = null;
            Grid.FilterChanged();
        }
    }

    public class VALNEVIKGridCell
    {
        public object Value { get; internal set; }
        /// <summary>Text shown instead of the value, when set.</summary>
        public string Text { get; set; }
        public Image Image { get; set; }
        /// <summary>-1 shows no image.</summary>
        public int ImageIndex
        {
            get { return Image == null ? -1 : 0; }
            set { if (value < 0) Image = null; }
        }
        public string ToolTipText { get; set; }
    }

    /// <summary>A shown row: its data item and cells, by column index.</summary>
    public class VALNEVIKGridRow
    {
        internal VALNEVIKGridRow(VALNEVIKGrid grid, object item, int rowIndex)
        {
            GridEX = grid;
            DataRow = item;
            RowIndex = rowIndex;
            Cells = new List<VALNEVIKGridCell>();
            foreach (VALNEVIKGridColumn column in grid.RootTable.Columns)
            {
                Cells.Add(new VALNEVIKGridCell { Value = grid.GetItemValue(item, column.DataMember) });
            }
        }

        public VALNEVIKGrid GridEX { get; private set; }
        /// <summary>The bound item (a DataRowView for tables).</summary>
        public object DataRow { get; private set; }
        /// <summary>Place of the item in the bound list.</summary>
        public int RowIndex { get; private set; }
        public VALNEVIKGridRowType RowType { get { return VALNEVIKGridRowType.DataRow; } }
        public List<VALNEVIKGridCell> Cells { get; private set; }

        public bool IsChecked
        {
            get { return GridEX.IsItemChecked(DataRow); }
            set { GridEX.SetItemChecked(DataRow, value); }
        }
    }

    public class VALNEVIKRowLoadEventArgs : EventArgs
    {
        public VALNEVIKRowLoadEventArgs(VALNEVIKGridRow row) { Row = row; }
        public VALNEVIKGridRow Row { get; private set; }
    }

    public class VALNEVIKRowActionEventArgs : EventArgs
    {
        public VALNEVIKRowActionEventArgs(VALNEVIKGridRow row) { Row = row; }
        public VALNEVIKGridRow Row { get; private set; }
    }

    public class VALNEVIKColumnActionEventArgs : EventArgs
    {
        public VALNEVIKColumnActionEventArgs(VALNEVIKGridColumn column) { Column = column; }
        public VALNEVIKGridColumn Column { get; private set; }
    }
}
