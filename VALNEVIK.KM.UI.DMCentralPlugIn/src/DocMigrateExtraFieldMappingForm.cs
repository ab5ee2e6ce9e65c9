/*
 * Lets the user choose an extra field and map folder names to that field's values for one
 * migration level, working on the form's own mapping set. InitData fills that set and the title
 * before the form is shown. On Load, the field combo is filled first, then LoadMappingData sets up
 * the grid's value list, the default-value combo and which panel shows, and the grid is bound
 * last. Choosing a different field clears all mappings after a confirmation. The grid handlers
 * reject blank or duplicate folder names, OK checks the whole set, and callers read the result
 * through FolderExtraValueMappingSet.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.Common;
using Janus.Windows.GridEX;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    public partial class DocMigrateExtraFieldMappingForm : KMBaseForm
    {
        /// <summary>
        /// All extra field definitions, set by ReloadExtraFieldCombo; LoadMappingData,
        /// ResetMappingGridExtraValueList and ReloadDefaultExtraValueCombo look fields up here, so
        /// it must be loaded before they run.
        /// </summary>
        private ExtraFieldsTDSet _dsAllDMExtraField;
        /// <summary>
        /// The set the dialog edits and returns; it starts empty unless InitData fills it.
        /// </summary>
        private FolderExtraValueMappingTDSet _dsFolderExtraValueMapping = new FolderExtraValueMappingTDSet();

        public DocMigrateExtraFieldMappingForm()
        {
            InitializeComponent();

            // AllowEdit is set only here, not in the designer code, so removing these lines would
            // make grid rows read-only.
            gridMapping.AllowAddNew = InheritableBoolean.True;
            gridMapping.AllowDelete = InheritableBoolean.True;
            gridMapping.AllowEdit = InheritableBoolean.True;
        }

        /// <summary>
        /// Call before showing the form: Load reads the set filled here, and the title format takes
        /// the level text as {0} and the level number as {1}.
        /// </summary>
        public void InitData(string sLevelText, int nDirLevel, FolderExtraValueMappingTDSet dsFolderFCMapping)
        {
            _dsFolderExtraValueMapping.CopyDataFrom(dsFolderFCMapping);
            this.Text = String.Format(
                Properties.Resources.FolderExtraFieldMapping_Title,
                sLevelText, nDirLevel);
        }

        /// <summary>
        /// Order matters: the combo load fills _dsAllDMExtraField, which LoadMappingData needs, and
        /// the grid is bound after its value list column is built.
        /// </summary>
        private void DocMigrateExtraFieldMappingForm_Load(object sender, EventArgs e)
        {
            ReloadExtraFieldCombo();
            LoadMappingData();
            RefreshMappingGrid();
        }

        public FolderExtraValueMappingTDSet FolderExtraValueMappingSet
        {
            get { return _dsFolderExtraValueMapping; }
        }

        #region Grid Control

        /// <summary>
        /// Binding errors are shown and logged instead of thrown, so the dialog stays open with an
        /// unbound grid.
        /// </summary>
        private void RefreshMappingGrid()
        {
            // bound the grid view
            try
            {
                gridMapping.SetDataBinding(_dsFolderExtraValueMapping.Mapping, String.Empty);
            }
            catch (Exception ex)
            {
                string sErrorMsg = "Fail to refresh FolderName ExtraField mapping Grid.\nReason : " + ex.Message;
                DMMessageBox.ShowErrorMessage(this, sErrorMsg);
                ValnevikLog.Error(sErrorMsg);
            }
        }

        /// <summary>
        /// Rebuilds the ExtraValueId column's drop-down so stored ids show as value text. The list
        /// stays empty for a null id, an unknown field or a non-category field, because dsValue
        /// starts as an empty set and is only replaced for category fields.
        /// </summary>
        private void ResetMappingGridExtraValueList(BePrimaryKey selExtraFieldId)
        {
            // set extra value to empty
            GridEXColumn extraValueIdCol = gridMapping.RootTable.Columns["ExtraValueId"];
            extraValueIdCol.HasValueList = true;
            extraValueIdCol.ValueList.Clear();

            if(!selExtraFieldId.IsNull())
            {
                ExtraFieldsTDSet.FieldInfoRow rowField = _dsAllDMExtraField.GetFieldRow(selExtraFieldId);
                ExtraFieldValuesTDSet dsValue = new ExtraFieldValuesTDSet();

                if(rowField != null && rowField.IsCategory)
                {
                    dsValue = ExtraFieldValuesTDSet.GetAllValues(selExtraFieldId);
                }

                foreach (ExtraFieldValuesTDSet.ExtraFieldValueRow rowValue in dsValue.ExtraFieldValue)
                {
                    extraValueIdCol.ValueList.Add(new GridEXValueListItem(rowValue.ExtraValueID, rowValue.Value));
                }
            }
        }

        #endregion

        #region Button Action

        /// <summary>
        /// All checks run before anything is shown, so the user sees every error at once rather
        /// than one per click.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            ResetAllErrors();

            // check validity
            ErrorCollection errorList = new ErrorCollection();

            if (SelectedExtraFieldId.IsNull())
            {
                errorList.Add(cmb_ExtraField.Name, Properties.Resources.FolderExtraFieldMapping_Error_ExtraField);
            }

            // The default value is required only for category fields; IsExtraFieldCategory is set
            // by LoadMappingData.
            if (DefaultExtraValueId.IsNull() && _dsFolderExtraValueMapping.IsExtraFieldCategory)
            {
                errorList.Add(cmbDef_Value.Name, Properties.Resources.FolderExtraFieldMapping_Error_Default_ExtraValue);
            }

            // UpdateData commits any row still being edited, so the completeness check sees it. If
            // the commit fails, this folder-name error is added as well.
            if (!gridMapping.UpdateData() || !_dsFolderExtraValueMapping.IsAllFolderNameMappingDone())
            {
                errorList.Add(gridMapping.Name, Properties.Resources.FolderExtraFieldMapping_Error_FolderName);
            }

            if (errorList.Count > 0)
            {
                DisplayErrors(errorList);
                return;
            }

            // Reached only when no error was found, so this is the only path that reports OK.
            this.DialogResult = DialogResult.OK;

            // Set category
            if (_dsFolderExtraValueMapping.IsExtraFieldCategory)
            {
                _dsFolderExtraValueMapping.DefaultCategoryValueId = DefaultExtraValueId;
            }
            else
            {
                // Non-category fields store a null default, so a value left in the hidden default
                // combo is not returned.
                _dsFolderExtraValueMapping.DefaultCategoryValueId = BePrimaryKey.NULL_PRIMARY_KEY;
            }

            this.Close();
        }

        /// <summary>
        /// The caller gets Cancel from the button's DialogResult setting in the designer code.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        #endregion

        #region Row Search Action

        /// <summary>
        /// Used by UpdatingRecord to tell the row being edited apart from other rows with the same
        /// folder name.
        /// </summary>
        private FolderExtraValueMappingTDSet.MappingRow GetMappingRow(GridEXRow gridRow)
        {
            FolderExtraValueMappingTDSet.MappingRow selRow = null;
            // The Mapping row is the one bound to the grid row, whatever the grid's order. Rows
            // with no bound data, such as the new-row placeholder, give null.
            if (gridRow != null && gridRow.DataRow is System.Data.DataRowView)
            {
                selRow = ((System.Data.DataRowView)gridRow.DataRow).Row as FolderExtraValueMappingTDSet.MappingRow;
            }

            return selRow;
        }

        #endregion

        private void gridMapping_AddingRecord(object sender, CancelEventArgs e)
        {
            // The add is refused unless a check below clears this, so a new row is committed only
            // with a non-empty folder name not already in the set.
            bool bCancel = true;
            string sName = gridMapping.GetValue("FolderName") as string;
            if (sName != null && sName != string.Empty)
            {
                if (!_dsFolderExtraValueMapping.IsFolderNameExist(sName))
                {
                    bCancel = false;
                }
                else
                {
                    DMMessageBox.ShowMessage(Properties.Resources.FCMapping_FolderName_Exist);
                }
            }
            else
            {
                DMMessageBox.ShowMessage(Properties.Resources.FCMapping_FolderName_Blank);
            }

            e.Cancel = bCancel;
        }

        private void gridMapping_UpdatingRecord(object sender, CancelEventArgs e)
        {
            // Check Duplicate on FolderName
            bool bCancel = true;
            // Unlike adding, an existing row may keep its own name: renaming row "A" to "A" finds
            // rowByName equal to selRow and is accepted, while renaming row "B" to "A" finds A's
            // row and is refused.
            string sName = gridMapping.GetValue("FolderName") as string;
            FolderExtraValueMappingTDSet.MappingRow selRow = GetMappingRow(gridMapping.GetRow());

            if (sName != null && sName != string.Empty)
            {
                FolderExtraValueMappingTDSet.MappingRow rowByName =
                    _dsFolderExtraValueMapping.GetRowByFolderName(sName);

                if (rowByName == null)
                {
                    bCancel = false;
                }
                else if (rowByName == selRow)
                {
                    bCancel = false;
                }
                else
                {
                    DMMessageBox.ShowMessage(Properties.Resources.FCMapping_FolderName_Exist);
                }
            }
            else
            {
                DMMessageBox.ShowMessage(Properties.Resources.FCMapping_FolderName_Blank);
            }

            e.Cancel = bCancel;
        }

        private void gridMapping_DeletingRecord(object sender, RowActionCancelEventArgs e)
        {
            // Only an explicit No cancels; any other answer lets the row be deleted.
            if (DMMessageBox.ShowYesNoMessage(
                Properties.Resources.FolderExtraFieldMapping_Confirm_Delete) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        #region Extra Field

        // load all extra field
        protected void ReloadExtraFieldCombo()
        {
            // If no dataset comes back, the combo is unbound and _dsAllDMExtraField stays null.
            _dsAllDMExtraField = ExtraFieldsTDSet.GetDataSet();

            if (_dsAllDMExtraField != null)
            {
                cmb_ExtraField.DataSource = _dsAllDMExtraField.FieldInfo;
                cmb_ExtraField.DisplayMember = "FieldName";
                cmb_ExtraField.ValueMember = "ExtraFieldID";

                if (_dsFolderExtraValueMapping.ExtraFieldId.IsNull())
                {
                    cmb_ExtraField.SelectedIndex = -1;
                }
                else
                {
                    // Restores the stored field; ValueMember is ExtraFieldID and
                    // SelectedExtraFieldId casts it to int, so the int form is set here.
                    cmb_ExtraField.SelectedValue = _dsFolderExtraValueMapping.ExtraFieldId.ToInt();
                }
            }
            else
            {
                cmb_ExtraField.DataSource = null;
            }
        }

        /// <summary>
        /// Gives the null key when nothing is selected or the selected value cannot be cast to int,
        /// since the exception is swallowed.
        /// </summary>
        private BePrimaryKey SelectedExtraFieldId
        {
            get
            {
                BePrimaryKey id = BePrimaryKey.NULL_PRIMARY_KEY;

                try
                {
                    if (cmb_ExtraField.SelectedValue != null)
                    {
                        id = new BePrimaryKey((int)cmb_ExtraField.SelectedValue);
                    }
                }
                catch (Exception)
                {
                }

                return id;
            }
        }

        #endregion

        private void cmb_ExtraField_SelectedValueChanged(object sender, EventArgs e)
        {
            if (_dsFolderExtraValueMapping.ExtraFieldId == SelectedExtraFieldId)
            {
                return;
            }

            // The confirmation is asked only when a field was already chosen; a first choice
            // clears nothing the user entered.
            if (!_dsFolderExtraValueMapping.ExtraFieldId.IsNull())
            {
                // if changed, warning user all current mapping will be cleared
                if (DMMessageBox.ShowYesNoMessage("All current Extra Field mappings will be lost. Are you sure?") == DialogResult.No)
                {
                    // Puts the old field back; the event that follows hits the equal-id check
                    // above and returns.
                    cmb_ExtraField.SelectedValue = _dsFolderExtraValueMapping.ExtraFieldId.ToInt();
                    return;
                }
            }

            _dsFolderExtraValueMapping.ExtraFieldId = SelectedExtraFieldId;
            _dsFolderExtraValueMapping.Mapping.Clear();
            // AcceptChanges after Clear leaves no deleted rows pending in the set.
            _dsFolderExtraValueMapping.AcceptChanges();
            gridMapping.Refresh();

            // The old default belongs to the old field, so it is reset before LoadMappingData
            // reloads the default combo, which then shows no selection.
            _dsFolderExtraValueMapping.DefaultCategoryValueId = BePrimaryKey.NULL_PRIMARY_KEY;
            LoadMappingData();
        }

        /// <summary>
        /// Does nothing for a null field id, leaving the panels as the designer set them. If the
        /// field is not found, the lists are rebuilt but IsExtraFieldCategory and the panels keep
        /// their earlier state.
        /// </summary>
        private void LoadMappingData()
        {
            if (!_dsFolderExtraValueMapping.ExtraFieldId.IsNull())
            {
                ExtraFieldsTDSet.FieldInfoRow rowField = _dsAllDMExtraField.GetFieldRow(_dsFolderExtraValueMapping.ExtraFieldId);
                ResetMappingGridExtraValueList(_dsFolderExtraValueMapping.ExtraFieldId);
                ReloadDefaultExtraValueCombo();

                if (rowField != null)
                {
                    // Sets the flag btnOK_Click uses to decide whether a default value is required
                    // and kept.
                    _dsFolderExtraValueMapping.IsExtraFieldCategory = rowField.IsCategory;
                    if (_dsFolderExtraValueMapping.IsExtraFieldCategory)
                    {
                        lbNonCategoryNote.Visible = false;
                        pnlExtraFieldCategory.Visible = true;
                    }
                    else
                    {
                        pnlExtraFieldCategory.Visible = false;
                        lbNonCategoryNote.Visible = true;
                    }
                }
            }
        }

        #region Default Extra Value

        /// <summary>
        /// Same rule as SelectedExtraFieldId: null key when nothing is selected or the value is not
        /// an int.
        /// </summary>
        private BePrimaryKey DefaultExtraValueId
        {
            get
            {
                BePrimaryKey id = BePrimaryKey.NULL_PRIMARY_KEY;

                try
                {
                    if (cmbDef_Value.SelectedValue != null)
                    {
                        id = new BePrimaryKey((int)cmbDef_Value.SelectedValue);
                    }
                }
                catch (Exception)
                {
                }

                return id;
            }
        }

        /// <summary>
        /// Non-category or unknown fields get an empty value list, so the combo shows nothing to
        /// choose.
        /// </summary>
        protected void ReloadDefaultExtraValueCombo()
        {
            // initial set to empty
            ExtraFieldValuesTDSet extraFieldValueSet = new ExtraFieldValuesTDSet();
            if (!_dsFolderExtraValueMapping.ExtraFieldId.IsNull())
            {
                ExtraFieldsTDSet.FieldInfoRow rowField = _dsAllDMExtraField.GetFieldRow(_dsFolderExtraValueMapping.ExtraFieldId);
                if (rowField != null && rowField.IsCategory)
                {
                    extraFieldValueSet = ExtraFieldValuesTDSet.GetAllValues(_dsFolderExtraValueMapping.ExtraFieldId);
                }
            }

            cmbDef_Value.DataSource = extraFieldValueSet.ExtraFieldValue;
            cmbDef_Value.DisplayMember = "Value";
            cmbDef_Value.ValueMember = "ExtraValueID";

            // Restores the saved default if any; a saved id missing from the list leaves the combo
            // with no selection and DefaultExtraValueId null.
            if (_dsFolderExtraValueMapping.DefaultCategoryValueId.IsNull())
            {
                cmbDef_Value.SelectedIndex = -1;
            }
            else
            {
                cmbDef_Value.SelectedValue = _dsFolderExtraValueMapping.DefaultCategoryValueId.ToInt();
            }
        }

        #endregion
    }
}
