/*
 * Shows and saves one employee's document settings (default filing cabinet, checkout and export
 * locations, mail defaults and approval and admin flags) as a host plug-in page. The host hands
 * over the area through PropertyBag and the client id through LoadClient, which must come in that
 * order, because LoadClient only records the id when the stored area is Employee; otherwise every
 * read and write uses the null key. Load and RefreshForm both run LoadData, which fills the
 * controls from stored settings. SaveChanges validates, then writes each control back under the
 * same keys LoadData reads, and sets e.Cancel to stop the host when either step fails.
 */
using System;
using System.Windows.Forms;
using VALNEVIK.AF.Core.DataObjects;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.FileStore;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    /// <summary>
    /// Employee document settings form
    /// </summary>
    [AvailableArea(AvailableArea.Employee)]
    public partial class DMEmployeeSettingForm : KMBaseForm, ICSSClientFormPlugIn, ICSSPropertyBag
    {
        #region Private variables

        /// <summary>
        /// Remains the null key until LoadClient accepts a client id.
        /// </summary>
        private BePrimaryKey _employeeId = BePrimaryKey.NULL_PRIMARY_KEY;

        /// <summary>
        /// Set only by PropertyBag and read by LoadClient.
        /// </summary>
        private AvailableArea _currentAvailableArea;

        #endregion

        #region Constructors
        public DMEmployeeSettingForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Plug-in members

        /// <summary>
        /// Depends only on the user's permission for the employee settings tab; the Origin argument
        /// is not used.
        /// </summary>
        public bool CheckSecurityPermission(AvailableArea Origin)
        {
            return DMSecurity.HasPermission(DMTask.EmployeeSettingsTab);
        }

        public void CloseForm(object sender, CSSChildEventArgs e)
        {
            Close();
        }

        public void LoadClient(int ClientId, ICSSHost Host)
        {
            // Ids from any other area are ignored, so the form keeps whatever key it had.
            if (_currentAvailableArea == AvailableArea.Employee)
            {
                _employeeId = new BePrimaryKey(ClientId);
            }
        }

        public int Position
        {
            get { return 10; }
        }

        public void RefreshForm()
        {
            LoadData();
        }

        /// <summary>
        /// Any collected error cancels the save before anything is written; a false result from
        /// SaveEmployeeSettings also cancels it.
        /// </summary>
        public void SaveChanges(object sender, CSSChildSaveEventArgs e)
        {
            ResetAllErrors();
            // ValidateForm currently returns an empty collection, so this branch is not taken.
            ErrorCollection errors = ValidateForm();
            if (errors.Count > 0)
            {
                DisplayErrors(errors);
                e.Cancel = true;
                return;
            }

            if (!SaveEmployeeSettings())
            {
                e.Cancel = true;
            }
        }

        public void PropertyBag(PropertyBag PropertyBag)
        {
            _currentAvailableArea = PropertyBag.AvailableArea;
        }

        #endregion

        #region Event handler

        /// <summary>
        /// Resource text is set before LoadData so the labels are localized before the data fills
        /// the controls.
        /// </summary>
        private void DMEmployeeSettingForm_Load(object sender, EventArgs e)
        {
            InitialResourceText();
            _helpContext = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMEmployeeSettingForm;
            LoadData();
        }

        private void InitialResourceText()
        {
            lbFilingCabinet.Text = Resources.Default_Filing_Cabinet_Label;
            gbCheckout.Text = Resources.EMP_SET_Group_CheckOutLocation;
            radEmployeeCheckoutLocation.Text = Resources.EMP_SET_Employee_Set_Loc;
            radPracticeCheckoutLocation.Text = Resources.EMP_SET_Practice_Default_Setting;
            gbExport.Text = Resources.EMP_SET_Group_ExportLocation;
            radPracticeExportLocation.Text = Resources.EMP_SET_Practice_Default_Setting;
            radEmployeeExportLocation.Text = Resources.EMP_SET_Employee_Set_Loc;
        }

        private void LoadData()
        {
            // Loaded first so the stored default cabinet can be selected before the other settings
            // are read.
            LoadFilingCabinetCombo();

            //Checkout Location
            lbPracticeCheckoutLocation.Text = CheckoutLocation.GetPracticeDefaultCheckoutLocation();
            // An empty stored value means the employee uses the practice default;
            // SaveEmployeeSettings writes an empty string when that radio is chosen, so the two
            // sides match.
            txtDefaultCheckOutLocation.Text = DMEmployeeSetting.GeKeyValue(_employeeId, "DMCheckoutLocation");
            if (txtDefaultCheckOutLocation.Text == string.Empty)
            {
                // Setting Checked raises radPracticeCheckoutLocation_CheckedChanged, which
                // disables the text box, so the loaded value stays visible but cannot be edited.
                radPracticeCheckoutLocation.Checked = true;
            }
            else
            {
                radEmployeeCheckoutLocation.Checked = true;
            }

            //Export Location
            txtDefaultExportLocation.Text = DMEmployeeSetting.GeKeyValue(_employeeId, "DEFAULT_EXPORT_LOCATION");
            lbPracticeExportLocation.Text = ExportLocation.SystemLevelLocation;

            if (txtDefaultExportLocation.Text == string.Empty)
            {
                radPracticeExportLocation.Checked = true;
            }
            else
            {
                radEmployeeExportLocation.Checked = true;
            }

            // Mail Settings
            chkSendEmail.Checked = DMEmployeeSetting.GetConfigurationBooleanValue(_employeeId, "SendEmailByDefault");
            chkEditEmailBeforeSend.Checked = DMEmployeeSetting.GetConfigurationBooleanValue(_employeeId, "EditEmailBeforeSendByDefault");
            
            //Check if it is AO Mode
            chkApprover.Checked = DMEmployeeSetting.GetConfigurationBooleanValue(_employeeId, "IsApprover");
            // The approver flag is still loaded and saved while hidden in AO mode.
            chkApprover.Visible = !CentralDBInfo.IsAoMode;
            chkDMAdministrator.Checked = DMEmployeeSetting.GetConfigurationBooleanValue(_employeeId, "IsDMAdministrator");
            chkCreatorCanDeleteIP.Checked = DMEmployeeSetting.GetConfigurationBooleanValue(_employeeId, "AllowCreatorSoftDelete");

            #region Security tab setting
            // The Security tab is taken out of the tab control for users without the security-tab
            // permission; its checkboxes still hold the loaded values and are saved as they stand.
            bool isDmAdmin = DMSecurity.HasPermission(DMTask.EmployeeSecurityTab);
            if (!isDmAdmin)
            {
                tcEmployeeSettings.TabPages.Remove(tpSecurity);
            }
            #endregion
        }

        #endregion

        #region Employee Tab Handler

        private void radPracticeCheckoutLocation_CheckedChanged(object sender, EventArgs e)
        {
            // With the practice default chosen, the path box is disabled, and its text is ignored
            // on save.
            txtDefaultCheckOutLocation.Enabled = !radPracticeCheckoutLocation.Checked;
        }

        private void radPracticeExportLocation_CheckedChanged(object sender, EventArgs e)
        {
            txtDefaultExportLocation.Enabled = !radPracticeExportLocation.Checked;
        }

        private ErrorCollection ValidateForm()
        {
            ErrorCollection error = new ErrorCollection();

            return error;
        }

        private bool SaveEmployeeSettings()
        {
            BePrimaryKey filingComId = FilingCabinetKey;
            // A null key (no cabinet chosen) is stored as an empty string, not as an id.
            DMEmployeeSetting.SetKeyValue(_employeeId, "DefaultFilingCab", (filingComId.IsNull() ? string.Empty : filingComId.ToString()), "Default filing cabinet id for employee", false);

            string location = string.Empty;
            if (radPracticeCheckoutLocation.Checked)
            {
                location = string.Empty;
            }
            else
            {
                // Surrounding spaces are trimmed; if only spaces were typed, the empty result
                // reads back as the practice default on the next load.
                location = txtDefaultCheckOutLocation.Text.Trim();
            }
            DMEmployeeSetting.SetKeyValue(_employeeId, "DMCheckoutLocation", location, "Default checkout location for employee", false);

            string exportLocation = string.Empty;
            if (radPracticeExportLocation.Checked)
            {
                exportLocation = string.Empty;
            }
            else
            {
                exportLocation = txtDefaultExportLocation.Text.Trim();
            }
            DMEmployeeSetting.SetKeyValue(_employeeId, "DEFAULT_EXPORT_LOCATION", exportLocation, "Default export location for employee", false);

            //Mail Setting
            DMEmployeeSetting.SetConfigurationBooleanValue(_employeeId, "SendEmailByDefault", chkSendEmail.Checked);
            DMEmployeeSetting.SetConfigurationBooleanValue(_employeeId, "EditEmailBeforeSendByDefault", chkEditEmailBeforeSend.Checked);

            DMEmployeeSetting.SetConfigurationBooleanValue(_employeeId, "IsApprover", chkApprover.Checked);
            DMEmployeeSetting.SetConfigurationBooleanValue(_employeeId, "IsDMAdministrator", chkDMAdministrator.Checked);
            DMEmployeeSetting.SetConfigurationBooleanValue(_employeeId, "AllowCreatorSoftDelete", chkCreatorCanDeleteIP.Checked);
            
            // No step reports failure, so SaveChanges never cancels through this path.
            return true;
        }

        protected void LoadFilingCabinetCombo()
        {
            int defalutFilingCabId = 0;
            DMGetFilingCabAllTDSet filingCabTds = null;
            try
            {
                // The id of the employee's default cabinet comes back through the ref argument; it
                // stays 0 if the call throws.
                filingCabTds = DMGetFilingCabAllTDSet.GetDMFilingCabinetListAll(_employeeId, false, true, ref defalutFilingCabId);
            }
            catch (Exception ex)
            {
                // A failure is only logged, which leaves filingCabTds null and empties the combo
                // below.
                ValnevikLog.Error("Error : " + ex.Message + '\n' + ex.StackTrace);
            }

            if (filingCabTds != null)
            {
                cmbFilingCabinet.DataSource = filingCabTds.dtGetFilingCabAll;
                cmbFilingCabinet.DisplayMember = "Name";
                cmbFilingCabinet.ValueMember = "FilingCabinetId";

                // The default is selected only if it is positive and its row is in the returned
                // list; for example, an id of 7 that is missing from the list leaves no selection.
                if (defalutFilingCabId > 0
                    && filingCabTds.GetFilingCabinetRow(new BePrimaryKey(defalutFilingCabId)) != null)
                {
                    cmbFilingCabinet.SelectedValue = defalutFilingCabId;
                }
            }
            else
            {
                cmbFilingCabinet.DataSource = null;
            }
        }

        public BePrimaryKey FilingCabinetKey
        {
            get
            {
                BePrimaryKey key = BePrimaryKey.NULL_PRIMARY_KEY;
                if (cmbFilingCabinet.SelectedValue != null)
                {
                    // The cast relies on ValueMember pointing at the integer FilingCabinetId
                    // column.
                    key = new BePrimaryKey((int)cmbFilingCabinet.SelectedValue);
                }
                return key;
            }
        }
        #endregion

        #region Security tab handler
        /// <summary>
        /// This runs on every change of Checked, including the change LoadData makes.
        /// </summary>
        private void chkApprover_CheckedChanged(object sender, EventArgs e)
        {
            CurrentDocApproveInfoByUserTDSet tds = new CurrentDocApproveInfoByUserTDSet();
            // Only unchecking is checked: if any documents still wait for this employee's
            // approval, a warning is shown and the box is checked again. That second change
            // re-enters this handler with Checked true and does nothing.
            if (!chkApprover.Checked)
            {
                tds = CurrentDocApproveInfoByUserTDSet.GetDocWaitingMyApproval(_employeeId);
                if (tds.Tables["Info"].Rows.Count > 0)
                {
                    DMMessageBox.ShowMessage(Resources.EMP_Security_Approval_Warning);
                    chkApprover.Checked = true;
                }
            }
        }
        #endregion
    }
}
