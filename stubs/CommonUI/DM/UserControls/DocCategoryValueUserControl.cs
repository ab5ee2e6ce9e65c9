// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.UserControls): the in-cell editor of an extra field
// value - text, number, date, or one or several values of a category (ids kept as a comma list).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;

namespace VALNEVIK.KM.UI.CommonUI.DM.UserControls
{
    public class DocCategoryValueUserControl : UserControl
    {
        public enum EDIT_TYPE
        {
            ET_TEXT,
            ET_NUMBER,
            ET_DATE,
            ET_SINGLE_VALUE_LIST,
            ET_MULTI_VALUE_LIST,
            editMultilineSelection = ET_MULTI_VALUE_LIST
        }

        private readonly TextBox _text = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
        private readonly DateTimePicker _date = new DateTimePicker { Dock = DockStyle.Fill, Format = DateTimePickerFormat.Short, ShowCheckBox = true };
        private readonly ComboBox _list = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly Button _browse = new Button { Dock = DockStyle.Right, Width = 22, Text = "..." };

        private EDIT_TYPE _editType = EDIT_TYPE.ET_TEXT;
        private ExtraFieldValuesTDSet _values = new ExtraFieldValuesTDSet();
        private readonly List<int> _selectedIds = new List<int>();

        public DocCategoryValueUserControl()
        {
            Controls.Add(_text);
            Controls.Add(_date);
            Controls.Add(_list);
            Controls.Add(_browse);
            _browse.Click += delegate { OpenMultiSelection(); };
            _text.KeyPress += delegate(object sender, KeyPressEventArgs e)
            {
                if (_editType == EDIT_TYPE.ET_NUMBER && !char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != '-')
                    e.Handled = true;
            };
            ShowEditor();
        }

        /// <summary>The comma list of the chosen category value ids (empty for a field that is no category).</summary>
        public string SelectedExtraValueIds
        {
            get
            {
                if (_editType == EDIT_TYPE.ET_SINGLE_VALUE_LIST)
                {
                    ExtraFieldValuesTDSet.ExtraFieldValueRow row = _list.SelectedItem as ExtraFieldValuesTDSet.ExtraFieldValueRow;
                    return row == null ? string.Empty : row.ExtraValueID.ToString();
                }
                return string.Join(",", _selectedIds.ConvertAll(id => id.ToString()).ToArray());
            }
            set
            {
                _selectedIds.Clear();
                foreach (string id in (value ?? string.Empty).Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    int n;
                    if (int.TryParse(id.Trim(), out n)) _selectedIds.Add(n);
                }
            }
        }

        /// <summary>Sets up the editor for a field of the given kind, its category values and its current value.</summary>
        public void ResetData(EDIT_TYPE editType, ExtraFieldValuesTDSet valueSet, string valueText, string valueIds)
        {
            _editType = editType;
            _values = valueSet ?? new ExtraFieldValuesTDSet();
            SelectedExtraValueIds = valueIds;
            _text.Text = valueText ?? string.Empty;
            _list.Items.Clear();
            _list.DisplayMember = ExtraFieldValuesTDSet.COL_Value;
            foreach (ExtraFieldValuesTDSet.ExtraFieldValueRow row in _values.ExtraFieldValue)
            {
                _list.Items.Add(row);
                if (_selectedIds.Contains(row.ExtraValueID)) _list.SelectedItem = row;
            }
            if (editType == EDIT_TYPE.ET_DATE)
            {
                DateTime date;
                _date.Checked = DateTime.TryParse(valueText, out date);
                if (_date.Checked) _date.Value = date;
            }
            ShowEditor();
        }

        /// <summary>Lets the user tick the category values to keep.</summary>
        public void OpenMultiSelection()
        {
            using (Form dialog = new Form { Text = "Select Values", Size = new Size(300, 360), StartPosition = FormStartPosition.CenterParent, FormBorderStyle = FormBorderStyle.SizableToolWindow })
            {
                CheckedListBox list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = ExtraFieldValuesTDSet.COL_Value };
                foreach (ExtraFieldValuesTDSet.ExtraFieldValueRow row in _values.ExtraFieldValue)
                {
                    list.Items.Add(row, _selectedIds.Contains(row.ExtraValueID));
                }
                FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32, FlowDirection = FlowDirection.RightToLeft };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                dialog.Controls.Add(list);
                dialog.Controls.Add(buttons);
                dialog.AcceptButton = ok;
                dialog.CancelButton = cancel;
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                {
                    _selectedIds.Clear();
                    List<string> texts = new List<string>();
                    foreach (ExtraFieldValuesTDSet.ExtraFieldValueRow row in list.CheckedItems)
                    {
                        _selectedIds.Add(row.ExtraValueID);
                        texts.Add(row.Value);
                    }
                    _text.Text = string.Join(", ", texts.ToArray());
                }
            }
        }

        /// <summary>The value as the cell shows it.</summary>
        public string GetValueText()
        {
            switch (_editType)
            {
                case EDIT_TYPE.ET_DATE:
                    return _date.Checked ? _date.Value.ToShortDateString() : string.Empty;
                case EDIT_TYPE.ET_SINGLE_VALUE_LIST:
                    ExtraFieldValuesTDSet.ExtraFieldValueRow row = _list.SelectedItem as ExtraFieldValuesTDSet.ExtraFieldValueRow;
                    return row == null ? string.Empty : row.Value;
                case EDIT_TYPE.ET_NUMBER:
                    decimal number;
                    return decimal.TryParse(_text.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out number) ? _text.Text.Trim() : string.Empty;
                default:
                    return _text.Text;
            }
        }

        private void ShowEditor()
        {
            _date.Visible = _editType == EDIT_TYPE.ET_DATE;
            _list.Visible = _editType == EDIT_TYPE.ET_SINGLE_VALUE_LIST;
            _browse.Visible = _editType == EDIT_TYPE.ET_MULTI_VALUE_LIST;
            _text.Visible = !_date.Visible && !_list.Visible;
            _text.ReadOnly = _editType == EDIT_TYPE.ET_MULTI_VALUE_LIST;
        }
    }
}
