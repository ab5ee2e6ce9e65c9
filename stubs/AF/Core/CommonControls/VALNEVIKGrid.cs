// Stand-in for the maker's framework controls (VALNEVIK.AF.Core.CommonControls): its data grid, drawn by a WinForms
// DataGridView in virtual mode over the bound list (tables and object lists), with selector, link and image columns,
// filter and format conditions, a field chooser, a saved layout and export to a CSV file that Excel opens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using VALNEVIK.AF.Core.CommonControls.Styles;
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.AF.Core.CommonControls
{
    public class VALNEVIKGrid : UserControl
    {
        public delegate void FilterAppliedEventHandler(object sender, EventArgs e);
        public delegate void RowLoadEventHandler(object sender, VALNEVIKRowLoadEventArgs e);
        public delegate void ColumnActionEventHandler(object sender, VALNEVIKColumnActionEventArgs e);
        public delegate void RowActionEventHandler(object sender, VALNEVIKRowActionEventArgs e);

        public event FilterAppliedEventHandler FilterApplied;
        public event RowLoadEventHandler FormattingRow;
        public event ColumnActionEventHandler LinkClicked;
        public event RowActionEventHandler RowDoubleClick;

        private readonly DataGridView _view = new DataGridView();
        private readonly Label _caption = new Label();
        private readonly HashSet<object> _checked = new HashSet<object>();
        private readonly Dictionary<int, VALNEVIKGridRow> _formattedRows = new Dictionary<int, VALNEVIKGridRow>();
        private IList _source = new ArrayList();
        private List<object> _items = new List<object>();
        private VALNEVIKGridTable _rootTable;
        private object _dataSource;
        private string _dataMember = string.Empty;
        private string _pendingLayout;
        private static readonly Image NoImage = new Bitmap(1, 1);

        public VALNEVIKGrid()
        {
            AlternatingRowFormatStyle = new VALNEVIKGridFormatStyle();
            TableHeaderFormatStyle = new VALNEVIKGridFormatStyle();
            _caption.Dock = DockStyle.Top;
            _caption.Visible = false;
            _view.Dock = DockStyle.Fill;
            _view.VirtualMode = true;
            _view.ReadOnly = true;
            _view.AllowUserToAddRows = false;
            _view.AllowUserToDeleteRows = false;
            _view.AllowUserToOrderColumns = true;
            _view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _view.MultiSelect = false;
            _view.BackgroundColor = SystemColors.Window;
            _view.CellValueNeeded += View_CellValueNeeded;
            _view.CellFormatting += View_CellFormatting;
            _view.CellToolTipTextNeeded += View_CellToolTipTextNeeded;
            _view.CellContentClick += View_CellContentClick;
            _view.CellDoubleClick += View_CellDoubleClick;
            _view.CellMouseDown += View_CellMouseDown;
            _view.ColumnHeaderMouseClick += View_ColumnHeaderMouseClick;
            _view.MouseUp += delegate(object sender, MouseEventArgs e) { OnMouseUp(e); };
            Controls.Add(_view);
            Controls.Add(_caption);
        }

        #region Settings
        public VALNEVIKGridInheritableBoolean AllowAddNew { get; set; }
        public bool AllowChildTableGroups { get; set; }
        public VALNEVIKGridInheritableBoolean AllowDelete { get; set; }
        public VALNEVIKGridInheritableBoolean AllowEdit { get; set; }
        public VALNEVIKGridInheritableBoolean AllowRemoveColumns { get; set; }
        public VALNEVIKGridFormatStyle AlternatingRowFormatStyle { get; private set; }
        public bool AutoEdit { get; set; }
        public VALNEVIKGridBoundMode BoundMode { get; set; }
        public VALNEVIKGridCellSelectionMode CellSelectionMode { get; set; }
        public VALNEVIKGridCellToolTip CellToolTip { get; set; }
        public string CellToolTipText { get; set; }
        public int Col { get; set; }
        public VALNEVIKGridColumnAutoSizeMode ColumnAutoSizeMode { get; set; }
        public VALNEVIKGridInheritableBoolean ColumnSetHeaders { get; set; }
        public bool ContinuousScroll { get; set; }
        public bool CurrentCellDroppedDown { get; set; }
        public VALNEVIKGridColumn CurrentColumn { get; set; }
        public bool DataChanged { get; set; }
        public bool DelayEditionOnClick { get; set; }
        public bool DynamicFiltering { get; set; }
        public bool EmptyRows { get; set; }
        public VALNEVIKGridEnterKeyBehavior EnterKeyBehavior { get; set; }
        public bool EventErrorHandling { get; set; }
        public VALNEVIKGridInheritableBoolean ExpandableGroups { get; set; }
        public VALNEVIKFilterMode FilterMode { get; set; }
        public int FirstRow { get; set; }
        public VALNEVIKGridFocusCellDisplayMode FocusCellDisplayMode { get; set; }
        public int FrozenColumns { get; set; }
        public VALNEVIKGridLines GridLines { get; set; }
        public bool GroupByBoxVisible { get; set; }
        public int GroupIndent { get; set; }
        public VALNEVIKGridGroupMode GroupMode { get; set; }
        public VALNEVIKGridGroupTotals GroupTotals { get; set; }
        public VALNEVIKGridInheritableBoolean HideColumnsWhenGrouped { get; set; }
        public VALNEVIKGridHideSelection HideSelection { get; set; }
        public VALNEVIKGridIncrementalSearchMode IncrementalSearchMode { get; set; }
        public VALNEVIKGridInvalidValueAction InvalidValueAction { get; set; }
        public bool KeepRowSettings { get; set; }
        public bool RecordNavigator { get; set; }
        public int Row { get; set; }
        public VALNEVIKGridRowCheckStateBehavior RowCheckStateBehavior { get; set; }
        public int ScrollBarWidth { get; set; }
        public VALNEVIKGridScrollBars ScrollBars { get; set; }
        public bool SelectOnExpand { get; set; }
        public VALNEVIKGridSelectionMode SelectionMode { get; set; }
        public bool ShowEmptyFields { get; set; }
        public bool ShowErrors { get; set; }
        public VALNEVIKGridTabKeyBehavior TabKeyBehavior { get; set; }
        public VALNEVIKGridFormatStyle TableHeaderFormatStyle { get; private set; }
        public VALNEVIKGridInheritableBoolean TotalRow { get; set; }
        public VALNEVIKGridTotalRowPosition TotalRowPosition { get; set; }
        public VALNEVIKGridUpdateMode UpdateMode { get; set; }
        public bool UpdateOnLeave { get; set; }
        public bool UseGroupRowSelector { get; set; }
        public int VerticalScrollPosition { get; set; }
        public VALNEVIKGridView View { get; set; }

        private VALNEVIKGridInheritableBoolean _tableHeaders;
        public VALNEVIKGridInheritableBoolean TableHeaders
        {
            get { return _tableHeaders; }
            set { _tableHeaders = value; ColumnsChanged(); }
        }

        public VALNEVIKGridInheritableBoolean RowHeaders
        {
            get { return _view.RowHeadersVisible ? VALNEVIKGridInheritableBoolean.True : VALNEVIKGridInheritableBoolean.False; }
            set { _view.RowHeadersVisible = value == VALNEVIKGridInheritableBoolean.True; }
        }

        public VALNEVIKGridInheritableBoolean ColumnHeaders
        {
            get { return _view.ColumnHeadersVisible ? VALNEVIKGridInheritableBoolean.True : VALNEVIKGridInheritableBoolean.False; }
            set { _view.ColumnHeadersVisible = value != VALNEVIKGridInheritableBoolean.False; }
        }

        public bool ColumnAutoResize
        {
            get { return _view.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill; }
            set { _view.AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }

        public bool AlternatingColors { get; set; }

        public override ContextMenuStrip ContextMenuStrip
        {
            get { return base.ContextMenuStrip; }
            set { base.ContextMenuStrip = value; _view.ContextMenuStrip = value; }
        }
        #endregion

        #region Binding
        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Rebind(); }
        }

        public string DataMember
        {
            get { return _dataMember; }
            set { _dataMember = value ?? string.Empty; Rebind(); }
        }

        public VALNEVIKGridTable RootTable
        {
            get { return _rootTable; }
            set { _rootTable = value; ColumnsChanged(); }
        }

        public void SetDataBinding(object dataSource, string dataMember)
        {
            _dataSource = dataSource;
            _dataMember = dataMember ?? string.Empty;
            Rebind();
        }

        public int RowCount
        {
            get { return _items.Count; }
        }

        /// <summary>Reads the bound list again; without columns of its own the grid shows each field of the list.</summary>
        private void Rebind()
        {
            _source = _dataSource == null ? new ArrayList() : (ListBindingHelper.GetList(_dataSource, _dataMember) as IList ?? new ArrayList());
            if (_rootTable == null || _rootTable.Columns.Count == 0)
            {
                VALNEVIKGridTable table = _rootTable ?? new VALNEVIKGridTable(this);
                _rootTable = table;
                foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(_source))
                {
                    VALNEVIKGridColumn column = new VALNEVIKGridColumn(null, property.Name,
                        property.PropertyType == typeof(bool) ? VALNEVIKGridColumnType.Bool : VALNEVIKGridColumnType.Text);
                    column.Caption = property.DisplayName;
                    table.Columns.Add(column);
                }
            }
            FilterChanged();
        }

        internal void FilterChanged()
        {
            _items = new List<object>();
            foreach (object item in _source)
            {
                if (_rootTable == null || _rootTable.Filter == null || _rootTable.Filter.Evaluate(this, item))
                {
                    _items.Add(item);
                }
            }
            ResetRows();
            if (FilterApplied != null)
            {
                FilterApplied(this, EventArgs.Empty);
            }
        }

        private void ResetRows()
        {
            _formattedRows.Clear();
            _view.RowCount = 0;
            _view.RowCount = _items.Count;
            _view.Invalidate();
        }

        /// <summary>Builds the shown columns from the root table's columns.</summary>
        internal void ColumnsChanged()
        {
            _view.Columns.Clear();
            _caption.Visible = _tableHeaders == VALNEVIKGridInheritableBoolean.True && _rootTable != null && !string.IsNullOrEmpty(_rootTable.Caption);
            _caption.Text = _rootTable == null ? string.Empty : _rootTable.Caption;
            _caption.Font = new Font(Font, TableHeaderFormatStyle.FontBold == VALNEVIKGridTriState.True ? FontStyle.Bold : FontStyle.Regular);
            _caption.TextAlign = TableHeaderFormatStyle.TextAlignment == VALNEVIKGridTextAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            if (_rootTable == null)
            {
                return;
            }
            foreach (VALNEVIKGridColumn column in _rootTable.Columns)
            {
                DataGridViewColumn viewColumn;
                if (column.ColumnType == VALNEVIKGridColumnType.Image || column.ColumnType == VALNEVIKGridColumnType.Icon)
                {
                    viewColumn = new DataGridViewImageColumn { DefaultCellStyle = { NullValue = null } };
                }
                else if (IsCheckColumn(column))
                {
                    viewColumn = new DataGridViewCheckBoxColumn();
                }
                else if (column.ColumnType == VALNEVIKGridColumnType.Link)
                {
                    viewColumn = new DataGridViewLinkColumn();
                }
                else
                {
                    viewColumn = new DataGridViewTextBoxColumn();
                }
                viewColumn.Name = column.Key;
                viewColumn.HeaderText = column.Caption ?? column.Key;
                viewColumn.Width = Math.Max(column.Width, 5);
                viewColumn.FillWeight = Math.Max(column.Width, 5); // widths keep their proportion when the columns fill the grid
                viewColumn.MinimumWidth = 5;
                viewColumn.Visible = column.Visible;
                viewColumn.SortMode = DataGridViewColumnSortMode.Programmatic;
                viewColumn.Tag = column;
                _view.Columns.Add(viewColumn);
            }
            if (AlternatingColors)
            {
                _view.AlternatingRowsDefaultCellStyle.BackColor = AlternatingRowFormatStyle.BackColor;
            }
            if (_pendingLayout != null)
            {
                ApplyLayout(_pendingLayout);
            }
            ResetRows();
        }

        private static bool IsCheckColumn(VALNEVIKGridColumn column)
        {
            // A Select column shows its value as text (the status column of the outstanding documents).
            return column.ActAsSelector || column.ColumnType == VALNEVIKGridColumnType.Bool
                || column.ColumnType == VALNEVIKGridColumnType.Boolean;
        }

        /// <summary>The item's value of a field (a table column or a property); null without one.</summary>
        internal object GetItemValue(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member))
            {
                return null;
            }
            DataRowView rowView = item as DataRowView;
            if (rowView != null)
            {
                return rowView.Row.Table.Columns.Contains(member) ? rowView[member] : null;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(member, true);
            return property == null ? null : property.GetValue(item);
        }

        internal int GetColumnPosition(VALNEVIKGridColumn column)
        {
            return column.Index >= 0 && column.Index < _view.Columns.Count ? _view.Columns[column.Index].DisplayIndex : column.Index;
        }

        private int SourceIndex(object item)
        {
            DataRowView rowView = item as DataRowView;
            return rowView != null ? rowView.Row.Table.Rows.IndexOf(rowView.Row) : _source.IndexOf(item);
        }

        private static object CheckKey(object item)
        {
            DataRowView rowView = item as DataRowView;
            return rowView != null ? rowView.Row : item;
        }

        internal bool IsItemChecked(object item)
        {
            return _checked.Contains(CheckKey(item));
        }

        internal void SetItemChecked(object item, bool isChecked)
        {
            if (isChecked) _checked.Add(CheckKey(item)); else _checked.Remove(CheckKey(item));
            _view.Invalidate();
        }
        #endregion

        #region Rows
        /// <summary>The shown row at a place, after the FormattingRow handlers have set its cells.</summary>
        private VALNEVIKGridRow RowAt(int position)
        {
            VALNEVIKGridRow row;
            if (!_formattedRows.TryGetValue(position, out row))
            {
                row = new VALNEVIKGridRow(this, _items[position], SourceIndex(_items[position]));
                _formattedRows[position] = row;
                if (FormattingRow != null)
                {
                    FormattingRow(this, new VALNEVIKRowLoadEventArgs(row));
                }
            }
            return row;
        }

        public VALNEVIKGridRow GetRow()
        {
            return _view.CurrentCell == null || _view.CurrentCell.RowIndex >= _items.Count ? null : RowAt(_view.CurrentCell.RowIndex);
        }

        public VALNEVIKGridRow[] GetRows()
        {
            List<VALNEVIKGridRow> rows = new List<VALNEVIKGridRow>();
            for (int i = 0; i < _items.Count; i++)
            {
                rows.Add(RowAt(i));
            }
            return rows.ToArray();
        }

        public VALNEVIKGridRow[] GetCheckedRows()
        {
            return Array.FindAll(GetRows(), r => r.IsChecked);
        }

        /// <summary>Makes the row of the bound list's item at rowIndex the current one.</summary>
        public void MoveTo(int rowIndex)
        {
            for (int i = 0; i < _items.Count; i++)
            {
                if (SourceIndex(_items[i]) == rowIndex)
                {
                    SetCurrentRow(i);
                    return;
                }
            }
        }

        private void SetCurrentRow(int position)
        {
            foreach (DataGridViewColumn column in _view.Columns)
            {
                if (column.Visible)
                {
                    _view.CurrentCell = _view.Rows[position].Cells[column.Index];
                    return;
                }
            }
        }

        public override void Refresh()
        {
            _formattedRows.Clear();
            base.Refresh();
        }
        #endregion

        #region View events
        private void View_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (e.RowIndex >= _items.Count || e.ColumnIndex >= _rootTable.Columns.Count)
            {
                return;
            }
            VALNEVIKGridColumn column = _rootTable.Columns[e.ColumnIndex];
            VALNEVIKGridRow row = RowAt(e.RowIndex);
            VALNEVIKGridCell cell = row.Cells[e.ColumnIndex];
            if (column.ColumnType == VALNEVIKGridColumnType.Image || column.ColumnType == VALNEVIKGridColumnType.Icon)
            {
                // Mono draws its error image for a null value whatever the column's NullValue, so no image is a blank one.
                e.Value = cell.Image ?? NoImage;
            }
            else if (IsCheckColumn(column))
            {
                e.Value = column.ActAsSelector || string.IsNullOrEmpty(column.DataMember) ? row.IsChecked : cell.Value is bool && (bool)cell.Value;
            }
            else
            {
                e.Value = cell.Text ?? FormatValue(column, cell.Value);
            }
        }

        private static string FormatValue(VALNEVIKGridColumn column, object value)
        {
            if (value == null || value == DBNull.Value)
            {
                return string.Empty;
            }
            if (column.ValueList != null)
            {
                VALNEVIKValueListItem listItem = column.ValueList.Find(i => Equals(i.Value, value));
                if (listItem != null)
                {
                    return listItem.Text;
                }
            }
            IFormattable formattable = value as IFormattable;
            return formattable != null && !string.IsNullOrEmpty(column.FormatString) ? formattable.ToString(column.FormatString, null) : value.ToString();
        }

        private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0 || e.RowIndex >= _items.Count)
            {
                return;
            }
            foreach (VALNEVIKGridFormatCondition condition in _rootTable.FormatConditions)
            {
                if (condition.Column != null && condition.Evaluate(this, _items[e.RowIndex]))
                {
                    VALNEVIKGridFormatStyle style = condition.FormatStyle;
                    FontStyle fontStyle = (style.FontStrikeout == VALNEVIKGridTriState.True ? FontStyle.Strikeout : FontStyle.Regular)
                        | (style.FontBold == VALNEVIKGridTriState.True ? FontStyle.Bold : FontStyle.Regular);
                    if (fontStyle != FontStyle.Regular)
                    {
                        e.CellStyle.Font = new Font(e.CellStyle.Font ?? Font, fontStyle);
                    }
                    if (!style.ForeColor.IsEmpty) e.CellStyle.ForeColor = style.ForeColor;
                    if (!style.BackColor.IsEmpty) e.CellStyle.BackColor = style.BackColor;
                }
            }
        }

        private void View_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < _items.Count && e.ColumnIndex >= 0)
            {
                e.ToolTipText = RowAt(e.RowIndex).Cells[e.ColumnIndex].ToolTipText ?? string.Empty;
            }
        }

        private void View_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || e.ColumnIndex < 0 || e.RowIndex >= _items.Count)
            {
                return;
            }
            VALNEVIKGridColumn column = _rootTable.Columns[e.ColumnIndex];
            if (IsCheckColumn(column) && (column.ActAsSelector || string.IsNullOrEmpty(column.DataMember)))
            {
                SetItemChecked(_items[e.RowIndex], !IsItemChecked(_items[e.RowIndex]));
            }
            else if (column.ColumnType == VALNEVIKGridColumnType.Link && LinkClicked != null)
            {
                LinkClicked(this, new VALNEVIKColumnActionEventArgs(column));
            }
        }

        private void View_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0 && e.RowIndex < _items.Count && RowDoubleClick != null)
            {
                RowDoubleClick(this, new VALNEVIKRowActionEventArgs(RowAt(e.RowIndex)));
            }
        }

        private void View_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A right click picks the row first, so a context menu acts on it.
            if (e.Button == MouseButtons.Right && e.RowIndex >= 0 && e.RowIndex < _items.Count)
            {
                SetCurrentRow(e.RowIndex);
            }
        }

        /// <summary>The selector's header ticks or clears every row; another header sorts by its column.</summary>
        private void View_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            VALNEVIKGridColumn column = _rootTable.Columns[e.ColumnIndex];
            if (column.ActAsSelector)
            {
                if (column.UseHeaderSelector)
                {
                    bool check = !_items.TrueForAll(IsItemChecked);
                    _items.ForEach(i => SetItemChecked(i, check));
                }
                return;
            }
            bool descending = _view.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection == SortOrder.Ascending;
            _items.Sort((a, b) =>
            {
                int compared = Comparer.Default.Compare(Normalise(GetItemValue(a, column.DataMember)), Normalise(GetItemValue(b, column.DataMember)));
                return descending ? -compared : compared;
            });
            foreach (DataGridViewColumn viewColumn in _view.Columns)
            {
                viewColumn.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
            _view.Columns[e.ColumnIndex].HeaderCell.SortGlyphDirection = descending ? SortOrder.Descending : SortOrder.Ascending;
            ResetRows();
        }

        private static object Normalise(object value)
        {
            return value == DBNull.Value ? null : value;
        }
        #endregion

        #region Field chooser, layout, export
        /// <summary>A window listing the columns that may be shown; ticking one shows it.</summary>
        public void ShowFieldChooser(Form owner)
        {
            Form chooser = new Form { Text = "Field Chooser", FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Size = new Size(200, 300) };
            CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
            List<VALNEVIKGridColumn> columns = _rootTable == null ? new List<VALNEVIKGridColumn>()
                : _rootTable.Columns.FindAll(c => c.ShowInFieldChooser && !c.ActAsSelector && !string.IsNullOrEmpty(c.Caption));
            foreach (VALNEVIKGridColumn column in columns)
            {
                list.Items.Add(column.Caption, column.Visible);
            }
            list.ItemCheck += delegate(object sender, ItemCheckEventArgs e)
            {
                columns[e.Index].Visible = e.NewValue == CheckState.Checked;
            };
            chooser.Controls.Add(list);
            chooser.Show(owner);
        }

        /// <summary>The columns' place, width and visibility as XML.</summary>
        public string GetGridLayoutXml()
        {
            StringBuilder xml = new StringBuilder("<GridLayout>");
            if (_rootTable != null)
            {
                foreach (VALNEVIKGridColumn column in _rootTable.Columns)
                {
                    DataGridViewColumn viewColumn = column.Index < _view.Columns.Count ? _view.Columns[column.Index] : null;
                    xml.AppendFormat("<Column Key=\"{0}\" Visible=\"{1}\" Width=\"{2}\" Position=\"{3}\" />",
                        System.Security.SecurityElement.Escape(column.Key ?? string.Empty), column.Visible,
                        viewColumn != null ? viewColumn.Width : column.Width, GetColumnPosition(column));
                }
            }
            return xml.Append("</GridLayout>").ToString();
        }

        /// <summary>Puts the columns back as GetGridLayoutXml saved them (now, or when the columns are made).</summary>
        public void RestoreGridLayout(string layout)
        {
            _pendingLayout = layout;
            ColumnsChanged();
        }

        private void ApplyLayout(string layout)
        {
            if (_rootTable == null || _rootTable.Columns.Count == 0)
            {
                return;
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(layout);
                foreach (XmlElement element in doc.GetElementsByTagName("Column"))
                {
                    VALNEVIKGridColumn column = _rootTable.GetColumnByKey(element.GetAttribute("Key"));
                    if (column != null && column.Index < _view.Columns.Count)
                    {
                        DataGridViewColumn viewColumn = _view.Columns[column.Index];
                        viewColumn.Visible = bool.Parse(element.GetAttribute("Visible"));
                        viewColumn.Width = int.Parse(element.GetAttribute("Width"));
                        viewColumn.DisplayIndex = Math.Min(int.Parse(element.GetAttribute("Position")), _view.Columns.Count - 1);
                    }
                }
                _pendingLayout = null;
            }
            catch (Exception ex)
            {
                ValnevikLog.Warn("Grid layout not restored: " + ex.Message);
                _pendingLayout = null;
            }
        }

        /// <summary>Writes the shown rows and columns to a CSV file in the temp folder and opens it (in Excel where it is installed).</summary>
        public void ExportToExcel()
        {
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in _view.Columns)
            {
                if (column.Visible && !(column is DataGridViewImageColumn) && !((VALNEVIKGridColumn)column.Tag).ActAsSelector)
                {
                    columns.Add(column);
                }
            }
            columns.Sort((a, b) => a.DisplayIndex.CompareTo(b.DisplayIndex));
            StringBuilder csv = new StringBuilder();
            csv.AppendLine(string.Join(",", columns.ConvertAll(c => Quote(c.HeaderText)).ToArray()));
            for (int i = 0; i < _items.Count; i++)
            {
                int rowIndex = i;
                csv.AppendLine(string.Join(",", columns.ConvertAll(c => Quote(Convert.ToString(_view.Rows[rowIndex].Cells[c.Index].FormattedValue))).ToArray()));
            }
            string file = Path.Combine(Path.GetTempPath(), (string.IsNullOrEmpty(Name) ? "Grid" : Name) + DateTime.Now.ToString("_yyyyMMdd_HHmmss") + ".csv");
            File.WriteAllText(file, csv.ToString(), Encoding.UTF8);
            try
            {
                Process.Start(file);
            }
            catch (Exception ex)
            {
                ValnevikLog.Warn(string.Format("Exported to {0}, but it could not be opened: {1}", file, ex.Message));
            }
        }

        private static string Quote(string text)
        {
            return "\"" + (text ?? string.Empty).Replace("\"", "\"\"") + "\"";
        }
        #endregion
    }
}
