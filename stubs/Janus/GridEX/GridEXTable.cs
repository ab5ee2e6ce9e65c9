// Stands in for the Janus controls (Janus.Windows.GridEX): the grid's table, columns, sort keys, value lists and styles.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

namespace Janus.Windows.GridEX
{
    public class GridEXTable
    {
        internal GridEX grid;
        public GridEXTable()
        {
            Columns = new GridEXColumnCollection(this);
            SortKeys = new GridEXSortKeyCollection(this);
            FormatConditions = new GridEXFormatConditionCollection(this);
        }
        public GridEX GridEX { get { return grid; } }
        public string Key { get; set; } = "";
        public string Caption { get; set; } = "";
        public string DataMember { get; set; } = "";
        public GridEXColumnCollection Columns { get; private set; }
        public GridEXSortKeyCollection SortKeys { get; private set; }
        public GridEXFormatConditionCollection FormatConditions { get; private set; }
        internal void Changed(bool rows) { if (grid != null) grid.TableChanged(rows); }
    }

    public class GridEXColumn
    {
        internal GridEXTable table;
        string caption, dataMember;
        bool visible = true;
        int width = 100;
        ColumnType columnType;
        EditType editType;
        public GridEXColumn() { ValueList = new GridEXValueListItemCollection(this); }
        public GridEXColumn(string key) : this() { Key = key; }
        public GridEXTable Table { get { return table; } }
        public string Key { get; set; } = "";
        public string Caption { get { return caption ?? Key; } set { caption = value; Changed(false); } }
        public string DataMember { get { return dataMember ?? Key; } set { dataMember = value; Changed(true); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(false); } }
        public int Width { get { return width; } set { width = value; Changed(false); } }
        public ColumnType ColumnType { get { return columnType; } set { columnType = value; Changed(false); } }
        public EditType EditType { get { return editType; } set { editType = value; Changed(false); } }
        public bool ShowInFieldChooser { get; set; } = true;
        public bool HasValueList { get; set; }
        public GridEXValueListItemCollection ValueList { get; private set; }
        public string FormatString { get; set; } = "";
        public bool ActAsSelector { get; set; }
        public bool Selectable { get; set; } = true;
        public bool AllowRemove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool AllowDrag { get; set; } = true;
        public FilterEditType FilterEditType { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public int Index { get { return table == null ? -1 : table.Columns.IndexOf(this); } }
        internal bool Unbound { get { return dataMember != null && dataMember.Length == 0; } }
        internal void Changed(bool rows) { if (table != null) table.Changed(rows); }
    }

    public class GridEXColumnCollection : IEnumerable
    {
        readonly GridEXTable table;
        readonly List<GridEXColumn> list = new List<GridEXColumn>();
        internal GridEXColumnCollection(GridEXTable table) { this.table = table; }
        public int Count { get { return list.Count; } }
        public GridEXColumn this[int index] { get { return list[index]; } }
        public GridEXColumn this[string key] { get { return list.Find(c => string.Equals(c.Key, key, StringComparison.OrdinalIgnoreCase)); } }
        public GridEXColumn Add(GridEXColumn column) { column.table = table; list.Add(column); table.Changed(true); return column; }
        public GridEXColumn Add(string key) { return Add(new GridEXColumn(key)); }
        public void Remove(GridEXColumn column) { list.Remove(column); table.Changed(true); }
        public void Clear() { list.Clear(); table.Changed(true); }
        public bool Contains(string key) { return this[key] != null; }
        public int IndexOf(GridEXColumn column) { return list.IndexOf(column); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class GridEXSortKey
    {
        public GridEXSortKey() { }
        public GridEXSortKey(GridEXColumn column, SortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridEXColumn Column { get; set; }
        public SortOrder SortOrder { get; set; }
    }

    public class GridEXSortKeyCollection : IEnumerable
    {
        readonly GridEXTable table;
        readonly List<GridEXSortKey> list = new List<GridEXSortKey>();
        internal GridEXSortKeyCollection(GridEXTable table) { this.table = table; }
        public int Count { get { return list.Count; } }
        public GridEXSortKey this[int index] { get { return list[index]; } }
        public void Add(GridEXSortKey key)
        {
            // A column is sorted once: a new key for it replaces the old one.
            list.RemoveAll(k => k.Column == key.Column);
            list.Add(key);
            table.Changed(true);
        }
        public void Clear() { list.Clear(); table.Changed(true); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class GridEXValueListItem
    {
        public GridEXValueListItem() { }
        public GridEXValueListItem(object value, string text) { Value = value; Text = text; }
        public object Value { get; set; }
        public string Text { get; set; }
        public override string ToString() { return Text; }
    }

    public class GridEXValueListItemCollection : IEnumerable
    {
        readonly GridEXColumn column;
        readonly List<GridEXValueListItem> list = new List<GridEXValueListItem>();
        internal GridEXValueListItemCollection(GridEXColumn column) { this.column = column; }
        public int Count { get { return list.Count; } }
        public GridEXValueListItem this[int index] { get { return list[index]; } }
        public GridEXValueListItem Add(GridEXValueListItem item) { list.Add(item); column.Changed(false); return item; }
        public GridEXValueListItem Add(object value, string text) { return Add(new GridEXValueListItem(value, text)); }
        public void Clear() { list.Clear(); column.Changed(false); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
        // The item whose value equals v (compared as text when the types differ).
        public GridEXValueListItem GetItem(object v)
        {
            if (v == null || v is DBNull) return list.Find(i => i.Value == null || i.Value is DBNull);
            return list.Find(i => i.Value != null && (i.Value.Equals(v) || Convert.ToString(i.Value) == Convert.ToString(v)));
        }
    }

    public class GridEXFormatStyle
    {
        public Color BackColor { get; set; } = Color.Empty;
        public Color ForeColor { get; set; } = Color.Empty;
        public TriState FontBold { get; set; }
        public TriState FontItalic { get; set; }
        public TriState FontStrikeout { get; set; }
        public TriState FontUnderline { get; set; }
        public float Blend { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public TextAlignment LineAlignment { get; set; }
    }

    public class GridEXFormatCondition
    {
        public GridEXFormatCondition() { FormatStyle = new GridEXFormatStyle(); }
        public GridEXFormatCondition(GridEXColumn column, ConditionOperator conditionOperator, object value1) : this()
        {
            Column = column; ConditionOperator = conditionOperator; Value1 = value1;
        }
        public GridEXColumn Column { get; set; }
        public ConditionOperator ConditionOperator { get; set; }
        public object Value1 { get; set; }
        public GridEXFormatStyle FormatStyle { get; set; }

        internal bool Matches(object v)
        {
            bool empty = v == null || v is DBNull || v.ToString().Length == 0;
            string s = empty ? "" : v.ToString();
            string t = Value1 == null ? "" : Value1.ToString();
            switch (ConditionOperator)
            {
                case ConditionOperator.IsEmpty: return empty;
                case ConditionOperator.NotIsEmpty: return !empty;
                case ConditionOperator.Contains: return s.IndexOf(t, StringComparison.OrdinalIgnoreCase) >= 0;
                case ConditionOperator.NotContains: return s.IndexOf(t, StringComparison.OrdinalIgnoreCase) < 0;
                case ConditionOperator.BeginsWith: return s.StartsWith(t, StringComparison.OrdinalIgnoreCase);
            }
            if (empty) return ConditionOperator == ConditionOperator.NotEqual;
            int c = GridEX.CompareValues(v, Value1);
            switch (ConditionOperator)
            {
                case ConditionOperator.Equal: return c == 0;
                case ConditionOperator.NotEqual: return c != 0;
                case ConditionOperator.GreaterThan: return c > 0;
                case ConditionOperator.GreaterThanOrEqualTo: return c >= 0;
                case ConditionOperator.LessThan: return c < 0;
                // In this stub, any operator not handled above, such as Between, is treated as
                // less-than-or-equal to Value1; Janus evaluates each operator on its own, and
                // Between also uses a second value.
                default: return c <= 0;
            }
        }
    }

    public class GridEXFormatConditionCollection : IEnumerable
    {
        readonly GridEXTable table;
        readonly List<GridEXFormatCondition> list = new List<GridEXFormatCondition>();
        internal GridEXFormatConditionCollection(GridEXTable table) { this.table = table; }
        public int Count { get { return list.Count; } }
        public GridEXFormatCondition this[int index] { get { return list[index]; } }
        public void Add(GridEXFormatCondition condition) { list.Add(condition); table.Changed(false); }
        public void Clear() { list.Clear(); table.Changed(false); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class GridEXControlStyle
    {
        public ButtonAppearance ButtonAppearance { get; set; }
    }

    public class GridEXVisualStyleAreas
    {
        public VisualStyle CheckBoxStyle { get; set; }
        public VisualStyle ControlBorderStyle { get; set; }
        public VisualStyle EditControlsStyle { get; set; }
        public VisualStyle GroupByBoxStyle { get; set; }
        public VisualStyle GroupRowsStyle { get; set; }
        public VisualStyle HeadersStyle { get; set; }
        public VisualStyle ScrollBarsStyle { get; set; }
        public VisualStyle TreeGliphsStyle { get; set; }
    }
}
