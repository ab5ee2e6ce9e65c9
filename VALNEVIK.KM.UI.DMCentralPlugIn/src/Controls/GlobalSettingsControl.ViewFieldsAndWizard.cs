/*
 * Handles several pages of a global settings tab control. On the view extra fields page, two grids
 * show the fields linked to a document view and the ones still available, with at most 30 linked
 * fields. It also loads and saves per-employee settings for an employee picked through a search
 * dialog, and validates and saves a default months value. Error icons are shown or cleared by
 * walking the control tree. The tab change handler records the current page in _curSetupPage, and
 * SaveCurPage and btnWizardBack use it to pick which save to run and which tab comes before. The
 * linked set _dsViewExtraField must be filled before the available grid is built, because that
 * grid is everything not already linked.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Tab;
using VALNEVIK.CSS;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.FileStore;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
using System.Collections;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Controls
{
    public partial class GlobalSettingsControl : UserControl
    {

        #region Privates
        /// <summary>
        /// Builds the available list as all extra fields minus those already in _dsViewExtraField.
        /// For example, if all fields are ids {1,2,3,4} and the view holds {2,4}, the grid shows
        /// {1,3}. Any exception is reported in a message box and the grid binding is left as it
        /// was.
        /// </summary>
        private void LoadAvailableExtraFieldGrid()
        {
            try
            {
                _dsAllDMExtraField = DMExtraFieldTDSet.GetAllDMExtraField();
                // A copy is taken so removals only touch the available set; the full set stays
                // whole, because UnLinkExtraField looks rows up there to put them back.
                _dsAvailDMExtraField = _dsAllDMExtraField.Copy() as DMExtraFieldTDSet;

                foreach (DMExtraFieldTDSet.ExtraFieldRow row in _dsViewExtraField.ExtraField)
                {
                    // Produces a numeric filter such as "ExtraFieldId=7" for DataTable.Select.
                    string filter = string.Format("{0}={1}", "ExtraFieldId", row.ExtraFieldId);
                    DMExtraFieldTDSet.ExtraFieldRow[] availRows = _dsAvailDMExtraField.ExtraField.Select(filter) as DMExtraFieldTDSet.ExtraFieldRow[];
                    // Only the first match is removed; a linked id missing from the full set is
                    // skipped.
                    if (availRows.Length > 0)
                    {
                        _dsAvailDMExtraField.ExtraField.RemoveExtraFieldRow(availRows[0]);
                    }
                }
                // Commits the removals so the table has no pending row changes when it is bound.
                _dsAvailDMExtraField.ExtraField.AcceptChanges();

                gridAvailField.SetDataBinding(_dsAvailDMExtraField, "ExtraField");

                // Sorts the available grid by field name, ascending.
                GridEXSortKey sortKeyFieldName = new GridEXSortKey(gridAvailField.RootTable.Columns["FieldName"],
                                                                   Janus.Windows.GridEX.SortOrder.Ascending);
                gridAvailField.RootTable.SortKeys.Add(sortKeyFieldName);

                // After binding, the link buttons are enabled only if the grid already has a
                // selection; later changes are tracked by gridAvailField_SelectionChanged.
                bool bHasSelection = gridAvailField.SelectedItems.Count > 0;
                btnLinkAll.Enabled = bHasSelection;
                btnLink.Enabled = bHasSelection;
            }
            catch (Exception ex)
            {
                MessageBox.Show("LoadAvailableExtraFieldGrid : " + ex.Message, Resources.Document_Manager);
            }
        }

        /// <summary>
        /// Binds the view grid straight to the linked-fields table, so rows added or removed
        /// through _dsViewExtraField show up after a Refresh.
        /// </summary>
        private void LoadViewFieldGrid()
        {
            try
            {
                gridViewField.SetDataBinding(_dsViewExtraField.ExtraField, string.Empty);

                GridEXSortKey sortKeyFieldName = new GridEXSortKey(gridViewField.RootTable.Columns["FieldName"],
                                                                   Janus.Windows.GridEX.SortOrder.Ascending);
                gridViewField.RootTable.SortKeys.Add(sortKeyFieldName);
                gridViewField.Refresh();

                // Enables the unlink buttons only when the view grid has a selection, in the same
                // way as the available grid.
                bool bHasSelection = gridViewField.SelectedItems.Count > 0;
                btnUnLinkAll.Enabled = bHasSelection;
                btnUnLink.Enabled = bHasSelection;
            }
            catch (Exception ex)
            {
                MessageBox.Show("LoadViewFieldGrid : " + ex.Message, Resources.Document_Manager);
            }
        }

        /// <summary>
        /// Returns the first selected row of the available grid, or null when nothing is selected;
        /// callers check for null.
        /// </summary>
        private GridEXRow GetSelectedAvailExtraFieldRow()
        {
            if (gridAvailField.SelectedItems.Count > 0)
            {
                GridEXRow row = gridAvailField.SelectedItems[0].GetRow();
                return row;
            }
            return null;
        }

        /// <summary>
        /// Returns the first selected row of the view grid, or null when nothing is selected.
        /// </summary>
        private GridEXRow GetSelectedViewExtraFieldRow()
        {
            if (gridViewField.SelectedItems.Count > 0)
            {
                GridEXRow row = gridViewField.SelectedItems[0].GetRow();
                return row;
            }
            return null;
        }

        /// <summary>
        /// Adds the grid row's field (id and name taken from the cell text) to the view set.
        /// bDeleteRow also takes the row out of the available table, and bRefresh redraws both
        /// grids. Every call sets _bModified, even when the caller skips the refresh.
        /// </summary>
        private void LinkExtraField(GridEXRow row, bool bRefresh, bool bDeleteRow)
        {
            BePrimaryKey fieldKey = new BePrimaryKey(row.Cells["ExtraFieldId"].Text);
            string fieldName = row.Cells["FieldName"].Text;
            _dsViewExtraField.SetExtraField(fieldKey, fieldName);

            if (bDeleteRow)
            {
                // The grid row wraps a DataRowView over the bound table; it is unwrapped to the
                // typed row that the table's remove method expects.
                DataRowView rowView = (DataRowView)row.DataRow;
                DMExtraFieldTDSet.ExtraFieldRow availRow = (DMExtraFieldTDSet.ExtraFieldRow)rowView.Row;
                _dsAvailDMExtraField.ExtraField.RemoveExtraFieldRow(availRow);

                _dsAvailDMExtraField.ExtraField.AcceptChanges();
            }

            if (bRefresh)
            {
                gridAvailField.Refresh();
                gridViewField.Refresh();
            }

            _bModified = true;
        }


        /// <summary>
        /// Links the single selected field. The 30-field cap is checked first, so a view already
        /// holding 30 fields gets a message and nothing is added.
        /// </summary>
        private void btnLink_Click(object sender, EventArgs e)
        {
            GridEXRow row = GetSelectedAvailExtraFieldRow();
            if (row != null)
            {
                //check if the limit of extra fields per view has been reached
                if (_dsViewExtraField.ExtraField.Count >= 30)
                {
                    DMMessageBox.ShowMessage(Resources.MSG_ExtraFieldView_ReachLimit);
                    return;
                }

                // Passes true for both flags: the row leaves the available table and the grids are
                // redrawn right away.
                LinkExtraField(row, true, true);
            }
        }

        /// <summary>
        /// Links available rows in grid order until the view holds 30 fields. For example, with 28
        /// already linked and 5 available, two are linked, the loop stops, those two are removed
        /// from the available list and the limit message is shown.
        /// </summary>
        private void btnLinkAll_Click(object sender, EventArgs e)
        {
            ArrayList linkedRows = new ArrayList();
            bool bExceedLimit = false;
            // GetRows gives a snapshot array; removal from the bound table is held back until
            // after the loop, so the table does not change while this array is walked.
            GridEXRow[] rows = gridAvailField.GetRows();
            foreach (GridEXRow row in rows)
            {
                //check if the limit of extra fields per view has been reached
                if (_dsViewExtraField.ExtraField.Count >= 30)
                {
                    bExceedLimit = true;
                    break;
                }

                // Neither refresh nor delete here; both are done once after the loop.
                LinkExtraField(row, false, false);

                DataRowView rowView = (DataRowView)row.DataRow;
                DMExtraFieldTDSet.ExtraFieldRow availRow = (DMExtraFieldTDSet.ExtraFieldRow)rowView.Row;
                linkedRows.Add(availRow);
            }

            // Removes each row collected above from the available table, committing after each
            // removal.
            for (int i = 0; i < linkedRows.Count; i++)
            {
                DMExtraFieldTDSet.ExtraFieldRow availRow = (DMExtraFieldTDSet.ExtraFieldRow)linkedRows[i];
                if (availRow != null)
                {
                    _dsAvailDMExtraField.ExtraField.RemoveExtraFieldRow(availRow);
                    _dsAvailDMExtraField.ExtraField.AcceptChanges();
                }
            }

            gridAvailField.Refresh();
            gridViewField.Refresh();
            _bModified = true;

            // The limit message comes after the grids are redrawn, so the user sees the fields
            // that were linked before the cap was reached.
            if (bExceedLimit)
            {
                DMMessageBox.ShowMessage(Resources.MSG_ExtraFieldView_ReachLimit);
            }
        }

        /// <summary>
        /// Unlinks the single selected view field, putting it back in the available list and
        /// redrawing.
        /// </summary>
        private void btnUnLink_Click(object sender, EventArgs e)
        {
            GridEXRow row = GetSelectedViewExtraFieldRow();
            if (row != null)
            {
                UnLinkExtraField(row, true, true);
            }
        }

        /// <summary>
        /// Clears every linked field and then rebuilds the available grid from the full set. Since
        /// the view is now empty, the available grid shows every extra field.
        /// </summary>
        private void btnUnLinkAll_Click(object sender, EventArgs e)
        {
            _dsViewExtraField.RemoveAllExtraField();

            //re-new Available Extra Field grid
            LoadAvailableExtraFieldGrid();

            gridAvailField.Refresh();
            gridViewField.Refresh();
            _bModified = true;
        }

        /// <summary>
        /// Removes the field from the view set. bAddRow puts the field back into the available
        /// table, and bRefresh redraws both grids. _bModified is set on every call.
        /// </summary>
        private void UnLinkExtraField(GridEXRow row, bool bRefresh, bool bAddRow)
        {
            BePrimaryKey fieldKey = new BePrimaryKey(row.Cells["ExtraFieldId"].Text);
            _dsViewExtraField.RemoveExtraField(fieldKey);

            if (bAddRow)
            {
                // The row that goes back is looked up in the full set by numeric id, so its name
                // comes from the stored data and not from the grid cell.
                string filter = string.Format("{0}={1}", "ExtraFieldId", fieldKey.ToInt());
                DMExtraFieldTDSet.ExtraFieldRow[] allRows = _dsAllDMExtraField.ExtraField.Select(filter) as DMExtraFieldTDSet.ExtraFieldRow[];
                // If the id is not in the full set, nothing is added back, but the field is still
                // removed from the view.
                if (allRows.Length > 0)
                {
                    DMExtraFieldTDSet.ExtraFieldRow allRow = allRows[0];
                    _dsAvailDMExtraField.ExtraField.AddExtraFieldRow(allRow.ExtraFieldId, allRow.FieldName);
                    _dsAvailDMExtraField.ExtraField.AcceptChanges();
                }
            }
            if (bRefresh)
            {
                gridAvailField.Refresh();
                gridViewField.Refresh();
            }
            _bModified = true;
        }

        /// <summary>
        /// Keeps both link buttons enabled only while the available grid has a selection.
        /// </summary>
        private void gridAvailField_SelectionChanged(object sender, EventArgs e)
        {
            bool bHasSelection = gridAvailField.SelectedItems.Count > 0;
            btnLinkAll.Enabled = bHasSelection;
            btnLink.Enabled = bHasSelection;
        }

        /// <summary>
        /// Keeps both unlink buttons enabled only while the view grid has a selection.
        /// </summary>
        private void gridViewField_SelectionChanged(object sender, EventArgs e)
        {
            bool bHasSelection = gridViewField.SelectedItems.Count > 0;
            btnUnLinkAll.Enabled = bHasSelection;
            btnUnLink.Enabled = bHasSelection;
        }

        /// <summary>
        /// Writes the view name and its linked-field table for _viewId in one update call, with a
        /// null key as the second argument. Returns false and shows an error box on any exception.
        /// _bModified is not cleared here.
        /// </summary>
        public bool SaveDocViewExtraFields()
        {
            bool bResult = true;
            try
            {
                ExtraFieldViewTDSet.UpdateExtraFieldView(_viewId,
                                                     BePrimaryKey.NULL_PRIMARY_KEY,
                                                     tbViewName.Text,
                                                     _dsViewExtraField.ExtraField);
            }
            catch(Exception ex)
            {
                string msg = string.Format("Fail to update Extra Field view.\nreason : {0}",
                                           ex.Message);
                MessageBox.Show(this, 
                                msg, 
                                Resources.Document_Manager, 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error);
                bResult = false;
            }
            return bResult;
        }

        /// <summary>
        /// Sets the label texts for the employee page and hides the approver checkbox in AO mode.
        /// </summary>
        private void LoadEmployeeSettings()
        {
            EmployeeSettingPageInitialResourceText();
            chkApprover.Visible = !CentralDBInfo.IsAoMode;
        }

        /// <summary>
        /// Returns the null key when the combo has no selection. Otherwise SelectedValue is unboxed
        /// as int, which matches the FilingCabinetId value member set in LoadFilingCabinetCombo.
        /// </summary>
        public BePrimaryKey FilingCabinetKey
        {
            get
            {
                // Starts from the null key so that an empty combo saves as an empty setting.
                BePrimaryKey filingCabinetKey = BePrimaryKey.NULL_PRIMARY_KEY; ;
                if (cmbFilingCabinet.SelectedValue != null)
                {
                    filingCabinetKey = new BePrimaryKey((int)cmbFilingCabinet.SelectedValue);
                }
                return filingCabinetKey;
            }
        }

        private void EmployeeSettingPageInitialResourceText()
        {
            lbFilingCabinet.Text = Resources.Default_Filing_Cabinet_Label;
            gbCheckout.Text = Resources.EMP_SET_Group_CheckOutLocation;
            radEmployeeCheckoutLocation.Text = Resources.EMP_SET_Employee_Set_Loc;
            radPracticeCheckoutLocation.Text = Resources.EMP_SET_Practice_Default_Setting;
            gbExport.Text = Resources.EMP_SET_Group_ExportLocation;
            radPracticeExportLocation.Text = Resources.EMP_SET_Practice_Default_Setting;
            radEmployeeExportLocation.Text = Resources.EMP_SET_Employee_Set_Loc;
        }

        /// <summary>
        /// Fills the employee page for _employeeId. An empty stored location means the practice
        /// default is used. For example, an empty DMCheckoutLocation checks the practice radio,
        /// while a stored path checks the employee radio and shows the path.
        /// </summary>
        private void LoadEmployeeSettingsData()
        {
            // The combo is loaded first, so the employee's default cabinet can be selected in it.
            LoadFilingCabinetCombo();

            //for checkout location
            lbPracticeCheckoutLocation.Text = CheckoutLocation.GetPracticeDefaultCheckoutLocation();
            txtCheckOutLocation.Text = DMEmployeeSetting.GeKeyValue(_employeeId, "DMCheckoutLocation");
            if (txtCheckOutLocation.Text == string.Empty)
                radPracticeCheckoutLocation.Checked = true;
            else
                radEmployeeCheckoutLocation.Checked = true;

            //for export location
            txtExportLocation.Text = DMEmployeeSetting.GeKeyValue(_employeeId, "DEFAULT_EXPORT_LOCATION");
            lbPracticeExportLocation.Text = ExportLocation.SystemLevelLocation;
            if (txtExportLocation.Text == string.Empty)
                radPracticeExportLocation.Checked = true;
            else
                radEmployeeExportLocation.Checked = true;

            // Each checkbox shows one boolean configuration value, stored under a key that
            // SaveEmployeeSettings writes back.
            chkSendEmail.Checked = DMEmployeeSetting.GetConfigurationBooleanValue(_employeeId, "SendEmailByDefault");
            chkEditEmailBeforeSend.Checked = DMEmployeeSetting.GetConfigurationBooleanValue(_employeeId, "EditEmailBeforeSendByDefault");
            chkApprover.Checked = DMEmployeeSetting.GetConfigurationBooleanValue(_employeeId, "IsApprover");
            chkDMAdministrator.Checked = DMEmployeeSetting.GetConfigurationBooleanValue(_employeeId, "IsDMAdministrator");
            chkCreatorCanDeleteIP.Checked = DMEmployeeSetting.GetConfigurationBooleanValue(_employeeId, "AllowCreatorSoftDelete");
        }

        /// <summary>
        /// Loads the filing cabinets for _employeeId; the call also returns the employee's default
        /// cabinet id by ref. A failed load is only logged, and the combo is left with no data
        /// source.
        /// </summary>
        protected void LoadFilingCabinetCombo()
        {
            int defaultFilCabEmpID = 0;
            DMGetFilingCabAllTDSet alls = null;

            try
            {
                alls = DMGetFilingCabAllTDSet.GetDMFilingCabinetListAll(_employeeId, false, true, ref defaultFilCabEmpID);
            }
            catch (Exception e)
            {
                ValnevikLog.Error("Error : " + e.Message + '\n' + e.StackTrace);
            }

            if (alls != null)
            {
                cmbFilingCabinet.DataSource = alls.dtGetFilingCabAll;
                cmbFilingCabinet.DisplayMember = "Name";
                cmbFilingCabinet.ValueMember = "FilingCabinetId";

                // The default is selected only when it is positive and present in the loaded list;
                // otherwise the combo keeps its own initial selection.
                if (defaultFilCabEmpID > 0 && alls.GetFilingCabinetRow(new BePrimaryKey(defaultFilCabEmpID)) != null)
                {
                    cmbFilingCabinet.SelectedValue = defaultFilCabEmpID;
                }
            }
            else
            {
                cmbFilingCabinet.DataSource = null;
            }
        }

        /// <summary>
        /// The employee checkout path can be edited only while the practice default is not chosen.
        /// </summary>
        private void radPracticeCheckoutLocation_CheckedChanged(object sender, EventArgs e)
        {
            txtCheckOutLocation.Enabled = !radPracticeCheckoutLocation.Checked;
        }

        /// <summary>
        /// The employee export path can be edited only while the practice default is not chosen.
        /// </summary>
        private void radPracticeExportLocation_CheckedChanged(object sender, EventArgs e)
        {
            txtExportLocation.Enabled = !radPracticeExportLocation.Checked;
        }

        /// <summary>
        /// Before switching employee, the current one's settings are saved, but only when an
        /// employee is already loaded (id above zero). Only the first result from the search dialog
        /// is used. If the dialog returns nothing or a non-positive id, the previous employee stays
        /// loaded.
        /// </summary>
        private void ebEmployee_ButtonClick(object sender, EventArgs e)
        {
            //first save old employee data
            if (_employeeId.ToInt() > 0)
            {
                SaveEmployeeSettings();
            }

            CSSFindResult[] css_Results = CssContext.Instance.Find(EntityType.Employee,
                                                                   true,
                                                                   null);
            if (css_Results.Length > 0)
            {
                CSSFindResult css_Result = css_Results[0];

                if (css_Result.Id > 0)
                {
                    // Changes _employeeId before the reload, so LoadEmployeeSettingsData reads the
                    // new employee's values.
                    _employeeId = new BePrimaryKey(css_Result.Id);
                    ebEmployee.Text = css_Result.Name;

                    //enable tabEmployeeSettings
                    tcEmployeeSettings.Enabled = true;

                    LoadEmployeeSettingsData();
                }
            }
        }

        /// <summary>
        /// Writes each employee setting for _employeeId in turn. If a write throws, the rest are
        /// skipped, earlier writes are not undone here, and false is returned after an error box.
        /// </summary>
        public bool SaveEmployeeSettings()
        {
            bool bResult = true;
            try
            {
                BePrimaryKey filingCabinetKey = FilingCabinetKey;
                // A null filing cabinet key is stored as an empty string.
                DMEmployeeSetting.SetKeyValue(_employeeId,
                                              "DefaultFilingCab",
                                              filingCabinetKey.IsNull() ? string.Empty : filingCabinetKey.ToString(),
                                              "Default filing cabinet id for employee",
                                              false);

                //for checkout location
                string strCheckoutLocation = string.Empty;
                // An empty location is stored when the practice default is chosen; on load,
                // LoadEmployeeSettingsData reads this as "use practice".
                if (radPracticeCheckoutLocation.Checked)
                    strCheckoutLocation = string.Empty; //use practise
                else
                    strCheckoutLocation = txtCheckOutLocation.Text.Trim();

                DMEmployeeSetting.SetKeyValue(_employeeId,
                                              "DMCheckoutLocation",
                                              strCheckoutLocation,
                                              "Default checkout location for employee",
                                              false);

                //for export location
                string strExportLocation = string.Empty;
                // The export location follows the same empty-means-practice rule as the checkout
                // location.
                if (radPracticeExportLocation.Checked)
                    strExportLocation = string.Empty; //use practise
                else
                    strExportLocation = txtExportLocation.Text.Trim();

                DMEmployeeSetting.SetKeyValue(_employeeId,
                                              "DEFAULT_EXPORT_LOCATION",
                                              strExportLocation,
                                              "Default export location for employee",
                                              false);

                // The checkbox values are saved under the same keys that LoadEmployeeSettingsData
                // reads.
                DMEmployeeSetting.SetConfigurationBooleanValue(_employeeId,
                                                               "SendEmailByDefault",
                                                               chkSendEmail.Checked);

                DMEmployeeSetting.SetConfigurationBooleanValue(_employeeId,
                                                               "EditEmailBeforeSendByDefault",
                                                               chkEditEmailBeforeSend.Checked);
                DMEmployeeSetting.SetConfigurationBooleanValue(_employeeId,
                                                                "IsApprover",
                                                                chkApprover.Checked);

                DMEmployeeSetting.SetConfigurationBooleanValue(_employeeId,
                                                               "IsDMAdministrator",
                                                               chkDMAdministrator.Checked);

                DMEmployeeSetting.SetConfigurationBooleanValue(_employeeId,
                                                               "AllowCreatorSoftDelete",
                                                               chkCreatorCanDeleteIP.Checked);
            }
            catch (Exception ex)
            {
                string msg = string.Format("Fail to update Employee Settings.\nreason : {0}",
                                           ex.Message);
                MessageBox.Show(this, 
                                msg,
                                Resources.Document_Manager, 
                                MessageBoxButtons.OK, 
                                MessageBoxIcon.Error);
                bResult = false;
            }
            return bResult;
        }
        
        private void LoadDocumentsDefaultSettings()
        {
            // Shows the stored default months value as raw text; it is checked only on save.
            txtDefaultMonths.Text = DMConfiguration.GetConfigurationValue("DM_DOCUMENTS_DEFAULT_MONTHS");
        }

        /// <summary>
        /// Accepts a whole number of months from 6 to 120, inclusive. For example, "5" and "121"
        /// fail, while "6" and "120" pass. A failure is recorded under the text box's Name, so the
        /// display walk can find that control.
        /// </summary>
        protected ErrorCollection ValidateDefaultMonths()
        {
            ErrorCollection errorCollection = new ErrorCollection();
            int months = StringUtil.ConvertToInt32_NoException(txtDefaultMonths.Text.Trim());
            if (months < 6 || months > 120)
            {
                errorCollection.Add(txtDefaultMonths.Name, Resources.Global_Settings_DefaultMonths);
            }

            return errorCollection;
        }

        /// <summary>
        /// Clears earlier error icons first, then validates. Nothing is saved if validation fails.
        /// Otherwise the trimmed text is stored, and false is returned if the store call throws.
        /// </summary>
        public bool SaveDocumentDefaultSettings()
        {
            bool bResult = true;

            // Must run before validation, so icons left from an earlier failed save do not remain
            // on controls that are now valid.
            ResetAllErrors();
            ErrorCollection errorCollection = ValidateDefaultMonths();
            if (errorCollection.Count > 0)
            {
                DisplayErrors(errorCollection);
                bResult = false;
            }
            else
            {
                try
                {
                    DMConfiguration.SetConfigurationValue("DM_DOCUMENTS_DEFAULT_MONTHS", txtDefaultMonths.Text.Trim());
                }
                catch (Exception ex)
                {
                    DMMessageBox.ShowErrorMessage(this, string.Format("Fail to update Default Documents Settings.\nreason : {0}", ex.Message));
                    bResult = false;
                }
            }

            return bResult;
        }

        #endregion

        #region Implementation of IErrorHandling

        /// <summary>
        /// Returns true if any form validation errors have been registered.
        /// </summary>
        /// <returns></returns>
        public bool HasErrors()
        {
            // _bHasErrors is set by every SetError call and cleared only at the end of
            // ResetAllErrors.
            return _bHasErrors;
        }

        /// <summary>
        /// Resets error for control.
        /// </summary>
        /// <param name="ctrl"></param>
        protected virtual void ResetError(Control ctrl)
        {
            // Clears the icon by setting an empty message. Because this goes through SetError, it
            // also sets _bHasErrors.
            SetError(ctrl, string.Empty);
        }

        /// <summary>
        /// Sets error for control.
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="strError"></param>
        public virtual void SetError(Control ctrl, string strError)
        {
            // Mono keeps the error icons as child controls of the control's parent: the walks over
            // Controls reach them, and a tab control takes no such child.
            if (ctrl.GetType().DeclaringType == typeof(ErrorProvider) || ctrl.Parent is TabControl) return;
            // Puts the icon to the right of the control, with no padding, before setting the
            // message.
            enError.SetIconAlignment(ctrl, ErrorIconAlignment.MiddleRight);
            enError.SetIconPadding(ctrl, 0);
            enError.SetError(ctrl, strError);
            _bHasErrors = true;
        }

        /// <summary>
        /// Display errors.
        /// </summary>
        /// <param name="errorCollection"></param>
        public virtual void DisplayErrors(ErrorCollection errorCollection)
        {
            // Does nothing for a null or empty collection; otherwise it walks down from this
            // control.
            if ((errorCollection != null) && !errorCollection.IsEmpty())
                DisplayErrors(errorCollection, this);
        }

        /// <summary>
        /// Walks the control tree depth first. A container marked ErrorGroupable gets the error on
        /// itself instead of on its children. Every visited control, container or not, is also
        /// matched by its own Name.
        /// </summary>
        protected virtual void DisplayErrors(ErrorCollection errorCollection, Control control)
        {
            if (control.Controls.Count > 0)
            {
                //if the contol contains some child controls, we need to reset the error for the entire group container
                if (control is ErrorGroupable)
                {
                    ShowErrorOnControl(errorCollection, control);
                }
                else
                {
                    foreach (Control ctrl in control.Controls)
                    {
                        DisplayErrors(errorCollection, ctrl);
                    }
                }
            }

            ShowErrorOnControl(errorCollection, control);
        }

        /// <summary>
        /// Clears the control's icon, then sets the message of the first error whose Field equals
        /// the control's Name. For example, the months error lands on txtDefaultMonths.
        /// </summary>
        protected virtual void ShowErrorOnControl(ErrorCollection errorCollection, Control control)
        {
            ResetError(control);
            //Loops through Error collection and if there are any matches, sets the error to the control
            foreach (Error error in errorCollection)
            {
                if (control.Name == error.Field)
                {
                    SetError(control, error.Message);
                    // Only the first matching error is shown when several errors name the same
                    // field.
                    break;
                }
            }
        }

        /// <summary>
        /// Resets errors on form.
        /// </summary>
        public virtual void ResetAllErrors()
        {
            // The flag is cleared after the walk because each ResetError in the walk sets it
            // through SetError.
            ResetAllErrors(this);
            _bHasErrors = false;
        }

        /// <summary>
        /// Resets errors on form.
        /// </summary>
        protected virtual void ResetAllErrors(Control control)
        {
            if (control.Controls.Count > 0)
            {
                //if the contol contains some child controls, we need to reset the error for the entire group container
                if (control is ErrorGroupable)
                {
                    ResetError(control);
                }
                else
                {
                    foreach (Control ctrl in control.Controls)
                    {
                        ResetAllErrors(ctrl);
                    }
                }
            }

            ResetError(control);
        }
        #endregion

        #region WizardFunction

        /// <summary>
        /// Records the page for SaveCurPage and btnWizardBack. The extra fields view is reloaded
        /// only when its tab is entered, so each visit to that tab starts from freshly loaded data.
        /// </summary>
        private void tcGlobalSettings_SelectedTabChanged(object sender, Janus.Windows.UI.Tab.TabEventArgs e)
        {
            _curSetupPage = GetCurPage(e.Page.Name);
      
            if (e.Page == tabpgApplication)
            {
                return;
            }
            if (e.Page == tabpgDocViewExtraFields)
            {
                LoadDocViewExtraFields();
                return;
            }
        }

        /// <summary>
        /// Save form data
        /// </summary>
        public bool SaveCurPage()
        {
            bool bResult = true;
            switch (_curSetupPage)
            {
                case SetupPages.Welcome:
                    break;
                case SetupPages.FileStore:
                    bResult = SaveFilestorePage();
                    break;
                case SetupPages.DocType:
                    bResult = SaveDocumentTypes();
                    break;
                case SetupPages.Applications:
                    bResult = SaveApplications();
                    break;
                case SetupPages.EmailSettings:
                    bResult = SaveEmailSettings();
                    break;
                case SetupPages.DocLocations:
                    bResult = SaveDocumentLocations();
                    break;
                case SetupPages.AuditTrail:
                    bResult = SaveAuditTrail();
                    break;
                case SetupPages.FilingCabinets:
                    bResult = SaveFilingCabinets();
                    break;
                case SetupPages.DocViewExtraFields:
                    bResult = SaveDocViewExtraFields();
                    break;
                case SetupPages.EmployeeSettings:
                    bResult = SaveEmployeeSettings();
                    break;
                case SetupPages.DocumentsDefaultSettings:
                    bResult = SaveDocumentDefaultSettings();
                    break;
            }

            return bResult;
        }

        /// <summary>
        /// Maps a tab's Name to its page value; the strings must match the tab names exactly. An
        /// unknown name gives Default, which SaveCurPage treats as nothing to save.
        /// </summary>
        private SetupPages GetCurPage(string pageName)
        {
            SetupPages setupPage = SetupPages.Default;
            switch (pageName)
            {
                case "tabpgWelcome":
                    setupPage = SetupPages.Welcome;
                    break;
                case "tabpgFilestore":
                    setupPage = SetupPages.FileStore;
                    break;
                case "tabpgDocumenttypes":
                    setupPage = SetupPages.DocType;
                    break;
                case "tabpgApplication":
                    setupPage = SetupPages.Applications;
                    break;
                case "tabpgEmailSettings":
                    setupPage = SetupPages.EmailSettings;
                    break;
                case "tabpgDocumentLocations":
                    setupPage = SetupPages.DocLocations;
                    break;
                case "tabpgAuditTrail":
                    setupPage = SetupPages.AuditTrail;
                    break;
                case "tabpgDocCatFields":
                    setupPage = SetupPages.DocCategoryFields;
                    break;
                case "tabpgDocExtraFields":
                    setupPage = SetupPages.DocExtraFields;
                    break;
                case "tabpgFililngCabinets":
                    setupPage = SetupPages.FilingCabinets;
                    break;
                case "tabpgDocViewExtraFields":
                    setupPage = SetupPages.DocViewExtraFields;
                    break;
                case "tabpgEmployeeSettings":
                    setupPage = SetupPages.EmployeeSettings;
                    break;
                case "tabpgDocumentsDefaultSettings":
                    setupPage = SetupPages.DocumentsDefaultSettings;
                    break;
            }
            return setupPage;
        }

        /// <summary>
        /// btnWizardBack_Click
        /// </summary>
        public bool btnWizardBack()
        {
            bool bResult = true;
            // The save runs before navigation; its result is both the move condition and the
            // return value.
            bResult = SaveCurPage();
            if (bResult)
            {
                switch (_curSetupPage)
                {
                    case SetupPages.Welcome:
                        break;
                    case SetupPages.FileStore:
                        tcGlobalSettings.SelectedTab = tabpgWelcome;
                        break;
                    case SetupPages.DocType:
                        tcGlobalSettings.SelectedTab = tabpgFilestore;
                        break;
                    case SetupPages.Applications:
                        tcGlobalSettings.SelectedTab = tabpgDocumenttypes;
                        break;
                    case SetupPages.EmailSettings:
                        tcGlobalSettings.SelectedTab = tabpgApplication;
                        break;
                    case SetupPages.DocLocations:
                        tcGlobalSettings.SelectedTab = tabpgEmailSettings;
                        break;
                    case SetupPages.AuditTrail:
                        tcGlobalSettings.SelectedTab = tabpgDocumentLocations;
                        break;
                    case SetupPages.DocCategoryFields:
                        tcGlobalSettings.SelectedTab = tabpgAuditTrail;
                        break;
                    case SetupPages.DocExtraFields:
                        tcGlobalSettings.SelectedTab = tabpgDocCatFields;
                        break;
                    case SetupPages.FilingCabinets:
                        tcGlobalSettings.SelectedTab = tabpgDocExtraFields;
                        break;
                    case SetupPages.DocViewExtraFields:
                        tcGlobalSettings.SelectedTab = tabpgFililngCabinets;
                        break;
                    case SetupPages.EmployeeSettings:
                        tcGlobalSettings.SelectedTab = tabpgDocViewExtraFields;
                        break;
                    case SetupPages.DocumentsDefaultSettings:
                        tcGlobalSettings.SelectedTab = tabpgEmployeeSettings; //it must be end of setting page tabs
                        break;
                }
            }

            return bResult;
        }

        #endregion

    }
}
