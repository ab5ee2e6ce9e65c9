// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.WinForm): the dialogs that pick extra fields for a
// filing cabinet and that enter a filing cabinet's extra field values.
using System;
using System.Drawing;
using System.Windows.Forms;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.DM.Class;
using VALNEVIK.KM.UI.CommonUI.DM.UserControls;

namespace VALNEVIK.KM.UI.CommonUI.DM.WinForm
{
    /// <summary>Lists the active extra fields not yet linked and lets the user tick the ones to add.</summary>
    public class ExtraFieldSelect : Form
    {
        private readonly CheckedListBox _list = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true, DisplayMember = ExtraFieldsTDSet.COL_FieldName };
        private FilingCabinetExtraFieldsTDSet _excluded;

        public ExtraFieldSelect()
        {
            Text = "Select Extra Fields";
            Size = new Size(320, 400);
            StartPosition = FormStartPosition.CenterParent;
            SelectedExtraFields = new ExtraFieldsTDSet().FieldInfo;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_list);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
            Load += delegate { LoadFields(); };
            FormClosing += delegate
            {
                if (DialogResult != DialogResult.OK) return;
                foreach (ExtraFieldsTDSet.FieldInfoRow row in _list.CheckedItems)
                {
                    SelectedExtraFields.ImportRow(row);
                }
            };
        }

        /// <summary>The ticked fields, once the dialog closed with OK.</summary>
        public ExtraFieldsTDSet.FieldInfoDataTable SelectedExtraFields { get; private set; }

        /// <summary>Fields already in this set are not offered.</summary>
        public void SetExcludedFieldSet(FilingCabinetExtraFieldsTDSet excluded)
        {
            _excluded = excluded;
        }

        private void LoadFields()
        {
            try
            {
                foreach (ExtraFieldsTDSet.FieldInfoRow row in ExtraFieldsTDSet.GetDataSet().FieldInfo)
                {
                    if (_excluded == null || _excluded.GetExtraFieldDetail(new BePrimaryKey(row.ExtraFieldID)) == null)
                    {
                        _list.Items.Add(row);
                    }
                }
            }
            catch (Exception ex)
            {
                ValnevikLog.Error("ExtraFieldSelect.LoadFields: " + ExceptionHelper.GetExceptionDetails(ex));
                DMMessageBox.ShowErrorMessage(this, ex.Message);
            }
        }
    }

    /// <summary>Enters the values of a filing cabinet's extra fields, one editor a field; mandatory ones must be filled.</summary>
    public class SetFilingCabinetExtraValueForm : Form
    {
        private readonly TableLayoutPanel _fields = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 2, AutoScroll = true };

        public SetFilingCabinetExtraValueForm()
        {
            Text = "Filing Cabinet Extra Values";
            Size = new Size(460, 380);
            StartPosition = FormStartPosition.CenterParent;
            FilingCabinetExtraFieldsSet = new FilingCabinetExtraFieldsTDSet();
            _fields.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 160));
            _fields.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK" };
            ok.Click += delegate
            {
                StoreValues();
                if (!FilingCabinetExtraFieldsSet.IsAllMandatoryFieldsEntered())
                {
                    DMMessageBox.ShowWarningMessage(this, "Please enter a value for every mandatory extra field (marked *).");
                    return;
                }
                DialogResult = DialogResult.OK;
            };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_fields);
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        /// <summary>A copy of the values handed to InitData, with what the user entered.</summary>
        public FilingCabinetExtraFieldsTDSet FilingCabinetExtraFieldsSet { get; private set; }

        public void InitData(BePrimaryKey filingCabinetId, FilingCabinetExtraFieldsTDSet extraFields)
        {
            FilingCabinetExtraFieldsSet = new FilingCabinetExtraFieldsTDSet();
            FilingCabinetExtraFieldsSet.CopyDataFrom(extraFields);
            _fields.Controls.Clear();
            _fields.RowCount = 0;
            foreach (FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow row in FilingCabinetExtraFieldsSet.LinkedExtraFields)
            {
                bool mandatory = !row.IsIsMandatoryNull() && row.IsMandatory;
                DocCategoryValueUserControl editor = new DocCategoryValueUserControl { Dock = DockStyle.Fill, Height = 22, Tag = row };
                editor.ResetData(FilingCabinetHelper.GetEditType(row),
                    row.IsCategory ? ExtraFieldValuesTDSet.GetAllValues(new BePrimaryKey(row.ExtraFieldID)) : new ExtraFieldValuesTDSet(),
                    row.IsCategoryValueNull() ? string.Empty : row.CategoryValue,
                    row.IsCategoryValueIdsNull() ? string.Empty : row.CategoryValueIds);
                _fields.RowStyles.Add(new RowStyle(SizeType.Absolute, 28));
                _fields.Controls.Add(new Label { Text = row.FieldName + (mandatory ? " *" : string.Empty), Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft }, 0, _fields.RowCount);
                _fields.Controls.Add(editor, 1, _fields.RowCount);
                _fields.RowCount++;
            }
            // An empty last row takes the spare height, so each field keeps its own 28 pixels beside its name.
            _fields.RowStyles.Add(new RowStyle(SizeType.Percent, 100));
            _fields.RowCount++;
        }

        private void StoreValues()
        {
            foreach (Control control in _fields.Controls)
            {
                DocCategoryValueUserControl editor = control as DocCategoryValueUserControl;
                if (editor == null) continue;
                FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow row = (FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow)editor.Tag;
                row.CategoryValue = editor.GetValueText();
                row.CategoryValueIds = editor.SelectedExtraValueIds;
            }
            FilingCabinetExtraFieldsSet.AcceptChanges();
        }
    }
}
