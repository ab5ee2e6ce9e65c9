/*
 * Runs the document migration wizard's page flow and the first few option pages. The Next handler
 * validates the current tab, saves that page's controls into the shared _docMigration object, and
 * then picks the next tab from the mode and migrate flags it has just saved, so pages whose flag
 * is off are skipped. Each page has Reset, Save and Validate methods. Reset fills the controls
 * only while that page's reset flag is set and then clears the flag, Save copies control values
 * into _docMigration, and Validate returns an ErrorCollection that stops the wizard from moving
 * on. The Confirmation step saves the directory mappings and starts the migration, and Finish
 * writes the exception report and opens the log.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Tab;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.FileStore;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.CommonUI.DM.Class;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
using VALNEVIK.CSSInterface;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    public partial class DMDocumentMigrationForm : KMBaseForm, ICSSDisplayMainArea
    {
        #region Buttons Event Handler

        /// <summary>
        /// Moves the wizard one page forward. Paths: VPM in directory view goes Welcome, VPM
        /// options, assignments, client setup and validation, contact setup and validation,
        /// additional detail, application type, excluded extensions, filing cabinet extra values,
        /// confirmation, finish. VPM in other views skips from the options page straight to
        /// additional detail. AO goes Welcome, options, client setup, additional detail. A page
        /// whose migrate flag is off is skipped.
        /// </summary>
        private void btnWizardNext_Click(object sender, EventArgs e)
        {
            // Marks this move as forward in the form's shared state before any page change
            // happens.
            _bForwardPage = true;

            // the error provider need to reset error; otherwise, if there is error, the next button will not become enable
            ResetAllErrors();
            // validate the page first
            ErrorCollection oErrors = ValidateTabPage(mainTabControl.SelectedTab);
            // Any validation error keeps the user on the current tab, and the page's Save method
            // is not called, so _docMigration keeps its earlier values.
            if (oErrors.Count > 0)
            {
                DisplayErrors(oErrors);
                return;
            }

            #region WelcomePage

            // In each branch the current page is saved before the next tab is chosen, because the
            // choice reads the flags and mode that the save has just written.
            if (mainTabControl.SelectedTab == tpWelcome)
            {
                SaveWelcomePage();
                // SingleView has no branch here, so in that mode the wizard stays on the Welcome
                // tab.
                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM)
                {
                    mainTabControl.SelectedTab = tpDocMigrationOption_VPM;
                }
                else if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.DirStructure || _docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.AO)
                {
                    mainTabControl.SelectedTab = tpDocMigrationOption_DirStruct;
                }
            }

            #endregion --WelcomePage--

            #region MigrationOption_VPM.

            else if (mainTabControl.SelectedTab == tpDocMigrationOption_VPM)
            {
                SaveDocMigrationOption_VPM_Page();
                // Only directory view goes through the per-entity setup pages. If assignments,
                // clients and contacts are all unchecked, no branch sets a tab and the wizard
                // stays on this page.
                if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView)
                {
                    if (_docMigration.IsMigrate_VPM_Assignments_Doc)
                    {
                        mainTabControl.SelectedTab = tpVPMAssignment;
                    }
                    else
                    {
                        if (_docMigration.IsMigrate_Clients_Doc)
                        {
                            mainTabControl.SelectedTab = tpClientDocSetup;
                        }
                        else
                        {
                            if (_docMigration.IsMigrate_Contacts_Doc)
                            {
                                mainTabControl.SelectedTab = tpContactDocSetup;
                            }
                        }
                    }
                }
                else
                {
                    mainTabControl.SelectedTab = tpAdditionalDetail;
                }
            }

            #endregion --MigrationOption_VPM--

            #region MigrationOption_DirStruct

            else if (mainTabControl.SelectedTab == tpDocMigrationOption_DirStruct)
            {
                // In AO mode this save forces both the client and the contact flags to false, so
                // AO always reaches the AO branch below and lands on client setup.
                SaveDocMigrationOption_DirStruct_Page();
                if (_docMigration.IsMigrate_Clients_Doc)
                {
                    mainTabControl.SelectedTab = tpClientDocSetup;
                }
                else
                {
                    if (_docMigration.IsMigrate_Contacts_Doc)
                    {
                        mainTabControl.SelectedTab = tpContactDocSetup;
                    }
                    else
                    {
                        // With both flags false, only AO advances. In DirStructure mode with
                        // nothing selected, the tab is left unchanged.
                        if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.AO)
                        {
                            mainTabControl.SelectedTab = tpClientDocSetup;
                        }
                    }
                }
            }

            #endregion MigrationOption_DirStruct

            #region VPM Assignment

            else if (mainTabControl.SelectedTab == tpVPMAssignment)
            {
                SaveVPMAssignmentsPage();
                // The assignments page is reached only in VPM mode, so the next page is chosen
                // only for VPM. It goes to client setup, then contact setup, then additional
                // detail, each only if the earlier ones are switched off.
                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM)
                {
                    if (_docMigration.IsMigrate_Clients_Doc)
                    {
                        mainTabControl.SelectedTab = tpClientDocSetup;
                    }
                    else
                    {
                        if (_docMigration.IsMigrate_Contacts_Doc)
                        {
                            mainTabControl.SelectedTab = tpContactDocSetup;
                        }
                        else
                        {
                            mainTabControl.SelectedTab = tpAdditionalDetail;
                        }
                    }
                }
            }

            #endregion --VPM Assignment--

            #region ClientDocSetup

            else if (mainTabControl.SelectedTab == tpClientDocSetup)
            {
                SaveClientDocSetupPage();
                // In VPM and DirStructure modes client setup is followed by its validation page.
                // AO has no validation page and goes straight to additional detail.
                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM || _docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.DirStructure)
                {
                    mainTabControl.SelectedTab = tpClientDocValidation;
                }
                else if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.AO)
                {
                    mainTabControl.SelectedTab = tpAdditionalDetail;
                }
            }

            #endregion --ClientDocSetup--

            #region ClientDocValidation

            else if (mainTabControl.SelectedTab == tpClientDocValidation)
            {
                SaveClientDocValidationPage();
                // After client validation, contacts come next when selected. Otherwise the wizard
                // jumps to additional detail.
                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM || _docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.DirStructure)
                {
                    if (_docMigration.IsMigrate_Contacts_Doc)
                    {
                        mainTabControl.SelectedTab = tpContactDocSetup;
                    }
                    else
                    {
                        mainTabControl.SelectedTab = tpAdditionalDetail;
                    }
                }
            }

            #endregion --ClientDocValidation--

            #region ContactDocSetup

            else if (mainTabControl.SelectedTab == tpContactDocSetup)
            {
                SaveContactDocSetupPage();
                // Contact setup advances only in VPM and DirStructure modes, since only those
                // reach it.
                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM || _docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.DirStructure)
                {
                    mainTabControl.SelectedTab = tpContactDocValidation;
                }
            }

            #endregion --ContactDocSetup--

            #region ContactDocValidation

            else if (mainTabControl.SelectedTab == tpContactDocValidation)
            {
                SaveContactDocValidationPage();
                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM || _docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.DirStructure)
                {
                    mainTabControl.SelectedTab = tpAdditionalDetail;
                }
            }

            #endregion --ContactDocValidation--

            #region AdditionalDetail

            else if (mainTabControl.SelectedTab == tpAdditionalDetail)
            {
                // From additional detail onward the order is fixed and does not depend on mode or
                // flags.
                SaveAdditionalDetailsPage();
                mainTabControl.SelectedTab = tpApplicationType;
            }

            #endregion --AdditionalDetail--

            #region ApplicationType

            else if (mainTabControl.SelectedTab == tpApplicationType)
            {
                SaveApplicationTypePage();
                mainTabControl.SelectedTab = tpFileExtNotMigrated;
            }

            #endregion --ApplicationType--

            #region FileExtNotMigrated

            else if (mainTabControl.SelectedTab == tpFileExtNotMigrated)
            {
                SaveFileExtNotMigratedPage();
                mainTabControl.SelectedTab = tpFilingCabinetExtraValue;
            }

            #endregion --FileExtNotMigrated--

            #region FilingCabinetExtraValue

            else if (mainTabControl.SelectedTab == tpFilingCabinetExtraValue)
            {
                SaveFilingCabinetExtraValuePage();
                mainTabControl.SelectedTab = tpConfirmation;
            }

            #endregion --FilingCabinetExtraValue--

            #region Confirmation

            else if (mainTabControl.SelectedTab == tpConfirmation && DMMessageBox.ShowYesNoMessage(Resources.Confirm_Start_Migration) == DialogResult.Yes)
            {
                // Client directory mappings are always saved. Contact mappings are saved only in
                // DirStructure mode with the contacts checkbox ticked.
                SaveClientDirMapping();
                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.DirStructure && chkOption_Contacts_DirStruct.Checked)
                {
                    SaveContactDirectoryMapping();
                }

                // The Finish tab is shown only when the migration reports success. On false the
                // wizard stays on Confirmation.
                if (StartDocumentMigration())
                {
                    mainTabControl.SelectedTab = tpFinish;
                }
            }

            #endregion --Confirmation--
        }

        /// <summary>
        /// Builds the exception report, opens the migration log file in Notepad, then closes the
        /// wizard.
        /// </summary>
        private void btnWizardFinish_Click(object sender, EventArgs e)
        {
            _docMigration.GenerateExceptionReport();
            DMOpenDocController.OpenWithNotepad(_docMigration.DocMigrationReport.LogFileName);
            this.Close();
        }

        #endregion --Buttons Event Handler--

        #region WelcomePage

        /// <summary>
        /// The reset flag guards this method: the body runs only while the flag is true and clears
        /// it at the end. Later calls therefore keep the user's choices.
        /// </summary>
        private void ResetWelcomePage()
        {
            if(_bWelcomePageReset == false)
                return;
            // enable radio button
            radAO.Enabled               = true;
            // SingleView cannot be chosen. It is disabled here and hidden below.
            radSingleView.Enabled       = false;
            radViztopia.Enabled         = true;
            radDirectoryStructure.Enabled = true;

            // set default value
            radViztopia.Checked         = true;
            // The Viztopia radio caption depends on whether Central runs in AO mode.
            radViztopia.Text = Central.Instance.IsAoMode ? Resources.strNewAOCaptionForDocMigration : Resources.strAECaptionForDocMigration; ;
            radAO.Text = Resources.strAOCaptionForDocMigration;           
            radSingleView.Visible = false;
            // Moves the directory-structure radio up into the slot of the hidden SingleView radio,
            // so no gap is left.
            radDirectoryStructure.Top = radSingleView.Top;
            SetWizardHeaderText(tpWelcome);
            // set default log file location
            tbMigrationReportFile.Text = DirUtil.MakeDirPath(DMFile.GetUserDataAppLocation());

            _bWelcomePageReset = false;
        }

        /// <summary>
        /// The first checked radio in this order sets the mode. If none is checked, the mode keeps
        /// its previous value.
        /// </summary>
        private void SaveWelcomePage()
        {
            if(radViztopia.Checked)
                _docMigration.DocManagementMode = DMDocMigration.DocumentManagementMode.VPM;
            else if(radAO.Checked)
                _docMigration.DocManagementMode = DMDocMigration.DocumentManagementMode.AO;
            else if(radSingleView.Checked)
                _docMigration.DocManagementMode = DMDocMigration.DocumentManagementMode.SingleView;
            else if(radDirectoryStructure.Checked)
                _docMigration.DocManagementMode = DMDocMigration.DocumentManagementMode.DirStructure;

            _docMigration.MigrationReportLocation= tbMigrationReportFile.Text.Trim();
        }

        /// <summary>
        /// Checks that the report location is not blank and that it exists, creating the folder
        /// when it is missing. In AO mode it also checks for the AO client database.
        /// </summary>
        private ErrorCollection ValidateWelcomePage()
        {
            ErrorCollection oErrors = new ErrorCollection();
            string migrationReportLocation = tbMigrationReportFile.Text.Trim();
            if(migrationReportLocation ==  string.Empty)
            {
                oErrors.Add(tbMigrationReportFile.Name, "The location of the migration report cannot be blank");
            }
            else
            {
                // Validation has a side effect: a missing report folder is created here, so it
                // already exists when the report is written. A failure such as a denied path
                // becomes an error on the report textbox.
                if(!System.IO.Directory.Exists(migrationReportLocation))
                {
                    try
                    {
                        System.IO.Directory.CreateDirectory(migrationReportLocation);
                    }
                    catch(Exception ex)
                    {                        
                        oErrors.Add(tbMigrationReportFile.Name, string.Format("Fail to create directory. Reason : {0}", ex.Message));
                    }
                }
            }

            //If Accountant Office:
            //Check for client table
            //If not found, show an error.
            if(_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.AO || radAO.Checked)
            {   
                string AOClientTablePath = string.Empty;
                // get Accountant Office path
                Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\CA-Systems\Accountants Office");
                // If the registry key or the DataPath value is missing, the path stays empty or
                // null. The concatenation below then yields just the file name part, and the
                // existence check decides the result.
                if(regKey != null)
                {
                    AOClientTablePath = (string)regKey.GetValue("DataPath");
                }
                AOClientTablePath += "\\CADATA.DBC";
                if(!System.IO.File.Exists(AOClientTablePath))
                {
                    // The error is filed under the report textbox's name, so it shows against that
                    // control.
                    oErrors.Add(tbMigrationReportFile.Name, "Cannot locate the AO client table using the registry key HKEY_LOCAL_MACHINE\\SOFTWARE\\CA-Systems\\Accountants Office\\DataPath" );
                }
                else
                {
                    // The AO client table path is stored in _docMigration only when the file is
                    // found, which makes this validation also set model state.
                    _docMigration.AOClientTable = AOClientTablePath;
                }
            }
            return oErrors;
        }


        #region MigrationReportLocation

        /// <summary>
        /// Opens a folder picker that starts at the current text and allows new folders. The
        /// textbox changes only when the user confirms with OK.
        /// </summary>
        private void tbMigrationReportFile_ButtonClick(object sender, EventArgs e)
        {
            FolderBrowserDialog fileDialog = new FolderBrowserDialog();
            fileDialog.Description = "Select the location of the migration report." + "\n" +
                                        "Please make sure you have full access right to that directory.";
            fileDialog.SelectedPath = tbMigrationReportFile.Text;
            fileDialog.ShowNewFolderButton = true;
            DialogResult dlgResult = fileDialog.ShowDialog(this);
            if(dlgResult == DialogResult.OK)
            {
                tbMigrationReportFile.Text = fileDialog.SelectedPath;
            }
        }

        #endregion --MigrationReportLocation--

        #endregion --WelcomePage--

        #region DocMigrationOption_VPM_Page

        #region resource file

        /// <summary>
        /// Has an empty body, so calling it changes nothing.
        /// </summary>
        private void InitialResourceText_DocMigrationOption_VPM_Page()
        {
        }

        #endregion --resource file--

        /// <summary>
        /// Prepares the VPM options page. The directory-view block runs on every visit; everything
        /// after the reset guard runs only once per reset.
        /// </summary>
        private void ResetDocMigrationOption_VPM_Page()
        {
            // Because this block comes before the reset guard, directory view hides the assignment
            // and document-title controls on every visit. On a first visit, the guarded block
            // below may then set some of these controls again.
            if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView)
            {
                chkOption_Assignment.Checked = false;
                chkOption_Assignment.Visible = false;
                lbDirSettingRule_Assignment.Visible = false;
                chkUseVPMDocTitle.Checked = false;
                chkUseVPMDocTitle.Visible = false;

                label15.Text = Resources.strVPMSelectFilingCabinetforDirectoryView;
            }

            if (_bDocMigrationOption_VPM_PageReset == false)
                return;

            chkOption_Clients.Checked          = true;
            chkOption_Contacts.Checked         = true;

            // In VPM mode each rule label shows the configured document creation rule for that
            // entity, using the AO or non-AO format depending on Central's mode. Other modes blank
            // the labels and disable or hide the VPM-only options.
            if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM)
            {
                string documentCreationRule = string.Empty;

                if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView)
                {
                    documentCreationRule = CentralConfiguration.GetConfigurationValue("DocumentCreationAssignment");
                    lbDirSettingRule_Assignment.Text = Central.Instance.IsAoMode
                        ? string.Format(Resources.VPM_AO_Doc_Dir_Rules_Fmt, documentCreationRule)
                        : string.Format(Resources.VPM_Doc_Dir_Rules_Fmt, documentCreationRule);
                    lbDirSettingRule_Assignment.Text = Central.Instance.IsAoMode
                        ? string.Format(Resources.VPM_AO_Doc_Dir_Rules_Fmt, documentCreationRule)
                        : string.Format(Resources.VPM_Doc_Dir_Rules_Fmt, documentCreationRule);
                    chkOption_Assignment.Checked = true;
                    chkMigrateClosedContacts.Checked = false;

                    chkUseVPMDocTitle.Checked = true;

                    chkMigrateClosedContacts.Visible = true;
                    chkUseVPMDocTitle.Visible = true;
                }

                documentCreationRule = CentralConfiguration.GetConfigurationValue("DocumentCreationClient");
                lbDirSettingRule_Client.Text = Central.Instance.IsAoMode
                    ? string.Format(Resources.VPM_AO_Doc_Dir_Rules_Fmt, documentCreationRule)
                    : string.Format(Resources.VPM_Doc_Dir_Rules_Fmt, documentCreationRule);

                documentCreationRule = CentralConfiguration.GetConfigurationValue("DocumentCreationContact");
                lbDirSettingRule_Contact.Text = Central.Instance.IsAoMode
                    ? string.Format(Resources.VPM_AO_Doc_Dir_Rules_Fmt, documentCreationRule)
                    : string.Format(Resources.VPM_Doc_Dir_Rules_Fmt, documentCreationRule);
            }
            else
            {
                chkOption_Assignment.Enabled       = false;
                chkOption_Assignment.Checked       = false;
                lbDirSettingRule_Assignment.Text   = string.Empty;
                lbDirSettingRule_Client.Text       = string.Empty;
                lbDirSettingRule_Contact.Text      = string.Empty;

                chkMigrateClosedContacts.Checked   = false;
                chkUseVPMDocTitle.Checked          = false;

                chkMigrateClosedContacts.Visible   = false;
                chkUseVPMDocTitle.Visible          = false;
            }
            // The filing cabinet combo is reloaded with no selection, so the user must pick a
            // central cabinet before validation passes.
            LoadDefaultCentral_FilingCabinetCombo();
            _bDocMigrationOption_VPM_PageReset = false;
        }

        /// <summary>
        /// Copies the VPM checkboxes and the chosen central filing cabinet into _docMigration. The
        /// Next handler uses these values to choose the following page.
        /// </summary>
        private void SaveDocMigrationOption_VPM_Page()
        {
            _docMigration.IsMigrate_VPM_Assignments_Doc      = chkOption_Assignment.Checked;
            _docMigration.IsMigrate_Clients_Doc              = chkOption_Clients.Checked;
            _docMigration.IsMigrate_Contacts_Doc             = chkOption_Contacts.Checked;
            _docMigration.IsMigratedClosedContacts           = chkMigrateClosedContacts.Checked;
            _docMigration.IsUseVPMDocTitle                   = chkUseVPMDocTitle.Checked;

            _docMigration.DefaultCentralFilingCabinet        = DefaulCentral_FilingCabinetKey;
            if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView)
            {
                // In directory view with the Viztopia radio selected, the client filing cabinet
                // default is set to the same key as the central default.
                if (radViztopia.Checked)
                {
                    _docMigration.DefaultClientFilingCabinet = DefaulCentral_FilingCabinetKey;
                }
            }
        }

        /// <summary>
        /// Requires at least one of the three migrate options and a selected central filing
        /// cabinet. Each failure is reported against its own control.
        /// </summary>
        private ErrorCollection ValidateDocMigrationOption_VPM_Page()
        {
            ErrorCollection oErrors = new ErrorCollection();

            if(!chkOption_Assignment.Checked && !chkOption_Clients.Checked && !chkOption_Contacts.Checked)
            {
                oErrors.Add(chkOption_Assignment.Name, "You must select one of document migration options");
            }

            if(DefaulCentral_FilingCabinetKey.IsNull())
            {
                oErrors.Add(cmbDefCentralFC.Name, Resources.DOCMigration_Error_Central_FC);
            }

            return oErrors;
        }

        #region Default FilingCabinet

        /// <summary>
        /// Binds the combo to all filing cabinets, showing Name and storing FilingCabinetId, with
        /// no row selected. If no filing cabinet data set is present, the combo is unbound.
        /// </summary>
        protected void LoadDefaultCentral_FilingCabinetCombo()
        {
            if(_dsFilingCabinet != null)
            {
                cmbDefCentralFC.DataSource = _dsFilingCabinet.dtGetFilingCabAll;
                cmbDefCentralFC.DisplayMember = "Name";
                cmbDefCentralFC.ValueMember = "FilingCabinetId";
                cmbDefCentralFC.SelectedIndex = -1;
            }
            else
            {
                cmbDefCentralFC.DataSource = null;
            }
        }

        /// <summary>
        /// Returns the selected cabinet's id as a key, or NULL_PRIMARY_KEY when nothing is
        /// selected. Any exception, for example when the selected value is not a boxed int, is
        /// swallowed and the null key is returned.
        /// </summary>
        public BePrimaryKey DefaulCentral_FilingCabinetKey
        {
            get
            {
                BePrimaryKey rtnFilingCab = BePrimaryKey.NULL_PRIMARY_KEY;
                try
                {
                    if(cmbDefCentralFC.SelectedValue != null)
                    {
                        rtnFilingCab = new BePrimaryKey((int)cmbDefCentralFC.SelectedValue);
                    }
                }
                catch(Exception)
                {
                }

                return rtnFilingCab;
            }
        }

        #endregion --Default FilingCabinet--

        #endregion --DocMigrationOption_VPM_Page--

        #region DocMigration_DocMigrationOption_AO_Page

        #region reset/save/validate

        /// <summary>
        /// Shares its checkboxes with the DirStruct page but has its own reset flag. It hides and
        /// unchecks the client and contact options, so whichever reset runs last decides how those
        /// controls look.
        /// </summary>
        private void ResetDocMigrationOption_AO_Page()
        {
            if(_bDocMigrationOption_AO_PageReset == false)
                return;

            chkOption_Clients_DirStruct.Visible      = false;
            chkOption_Contacts_DirStruct.Visible     = false;

            chkOption_Clients_DirStruct.Checked      = false;
            chkOption_Contacts_DirStruct.Checked     = false;
            lbDocMigrationNote_DirStruct.Visible     = false;

            chkMigrateClosedContacts_DirStruct.Checked = false;
            _bDocMigrationOption_AO_PageReset = false;
        }

        /// <summary>
        /// AO mode migrates no assignments, clients or contacts through these flags and uses no
        /// central filing cabinet. Only the closed-contacts choice is taken from the form.
        /// </summary>
        private void SaveDocMigrationOption_AO_Page()
        {
            _docMigration.IsMigrate_VPM_Assignments_Doc  = false;
            _docMigration.IsMigrate_Clients_Doc          = false;
            _docMigration.IsMigrate_Contacts_Doc         = false;

            _docMigration.IsMigratedClosedContacts       = chkMigrateClosedContacts_DirStruct.Checked;
            _docMigration.IsUseVPMDocTitle               = false;
            _docMigration.DefaultCentralFilingCabinet    = BePrimaryKey.NULL_PRIMARY_KEY;
        }

        #endregion reset/save/validate

        #endregion DocMigration_DocMigrationOption_AO_Page

        #region DocMigration_DocMigrationOption_DirStruct_Page

        #region resource file

        private void InitialResourceText_DocMigrationOption_DirStruct_Page()
        {
        }

        #endregion --resource file--

        #region reset/save/validate

        /// <summary>
        /// Shows and ticks both client and contact options by default, leaving closed contacts
        /// unticked, and only once per reset.
        /// </summary>
        private void ResetDocMigrationOption_DirStruct_Page()
        {
            if(_bDocMigrationOption_DirStruct_PageReset == false)
                return;

            chkOption_Clients_DirStruct.Visible      = true;
            chkOption_Contacts_DirStruct.Visible     = true;
            chkOption_Clients_DirStruct.Checked      = true;
            chkOption_Contacts_DirStruct.Checked     = true;
            lbDocMigrationNote_DirStruct.Visible     = true;

            chkMigrateClosedContacts_DirStruct.Checked = false;
            _bDocMigrationOption_DirStruct_PageReset = false;
        }

        /// <summary>
        /// Assignments never apply to directory-structure migration. In AO mode both entity flags
        /// are forced off whatever the checkboxes show.
        /// </summary>
        private void SaveDocMigrationOption_DirStruct_Page()
        {
            _docMigration.IsMigrate_VPM_Assignments_Doc  = false;
            if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.AO)
            {
                _docMigration.IsMigrate_Clients_Doc = false;
                _docMigration.IsMigrate_Contacts_Doc = false;
            }
            else
            {
                _docMigration.IsMigrate_Clients_Doc = chkOption_Clients_DirStruct.Checked;
                _docMigration.IsMigrate_Contacts_Doc = chkOption_Contacts_DirStruct.Checked;
            }

            _docMigration.IsMigratedClosedContacts       = chkMigrateClosedContacts_DirStruct.Checked;
            _docMigration.IsUseVPMDocTitle               = false;
            _docMigration.DefaultCentralFilingCabinet    = BePrimaryKey.NULL_PRIMARY_KEY;
        }

        /// <summary>
        /// At least one of the client and contact checkboxes must be ticked, otherwise an error is
        /// reported on the clients checkbox.
        /// </summary>
        private ErrorCollection ValidateDocMigrationOption_DirStruct_Page()
        {
            ErrorCollection oErrors = new ErrorCollection();

            if(!chkOption_Clients_DirStruct.Checked && !chkOption_Contacts_DirStruct.Checked)
            {
                oErrors.Add(chkOption_Clients_DirStruct.Name, "You must select one of document migration options");
            }
            return oErrors;
        }

        #endregion --reset/save/validate--

        #endregion --DocMigration_DocMigrationOption_DirStruct_Page--

        #region VPM Assignments Page

        #region resource file
        private void InitialResourceText_VPMAssignmentsPage()
        {
        }

        #endregion --resource file--

        /// <summary>
        /// The assignment type setup is loaded before the grid is bound, so the grid shows the
        /// loaded rows.
        /// </summary>
        private void ResetVPMAssignmentsPage()
        {
            if (_bVPMAssignmentsReset == false)
                return;

            _docMigration.DataMigrationSetup.LoadVPMAssignmentTypeSetup();

            RefreshVPMAssignmentGrid();
            LoadDefaultAssignmentType_FilingCabinetCombo();
            _bVPMAssignmentsReset = false;
        }

        /// <summary>
        /// UpdateData commits any pending grid edit into the bound table. The default cabinet is
        /// stored only when that commit succeeds.
        /// </summary>
        private void SaveVPMAssignmentsPage()
        {
            if (gridAssignment.UpdateData())
            {
                _docMigration.DefaultAssignmentTypeFilingCabinet = DefaultAssignmentType_FilingCabinetKey;
            }
        }

        /// <summary>
        /// Requires a default assignment filing cabinet and a cabinet on every assignment row. For
        /// example, three rows with one null FilingCabinetId give one match from Select, and the
        /// error is added.
        /// </summary>
        private ErrorCollection ValidateVPMAssignmentsPage()
        {
            ErrorCollection oErrors = new ErrorCollection();
            if(DefaultAssignmentType_FilingCabinetKey.IsNull())
            {
                oErrors.Add(cmbDef_FC_Assignment.Name, Resources.DOCMigration_Error_Assign_FC);
            }


            if(gridAssignment.UpdateData())
            {
                string findUnmappedFC = string.Format("{0} is null", "FilingCabinetId");
                if(_docMigration.DataMigrationSetup.AssignmentSetup.Select(findUnmappedFC).Length > 0)
                {
                    oErrors.Add(gridAssignment.Name, Resources.DOCMigration_Error_FC_Mapping);
                }
            }
            return oErrors;
        }

        #region Default FilingCabinet

        /// <summary>
        /// Follows the same pattern as the central key: the selected id as a key, or
        /// NULL_PRIMARY_KEY when there is no selection or the conversion throws.
        /// </summary>
        public BePrimaryKey DefaultAssignmentType_FilingCabinetKey
        {
            get
            {
                BePrimaryKey rtnFilingCab = BePrimaryKey.NULL_PRIMARY_KEY;
                try
                {
                    if(cmbDef_FC_Assignment.SelectedValue != null)
                    {
                        rtnFilingCab = new BePrimaryKey((int)cmbDef_FC_Assignment.SelectedValue);
                    }
                }
                catch(Exception)
                {
                }

                return rtnFilingCab;
            }
        }

        #endregion --Default FilingCabinet--

        #region Default FilingCabinet

        /// <summary>
        /// Binds the assignment default combo to all filing cabinets with no initial selection, or
        /// clears it when no filing cabinet data set is present.
        /// </summary>
        protected void LoadDefaultAssignmentType_FilingCabinetCombo()
        {
            if(_dsFilingCabinet != null)
            {
                cmbDef_FC_Assignment.DataSource = _dsFilingCabinet.dtGetFilingCabAll;
                cmbDef_FC_Assignment.DisplayMember = "Name";
                cmbDef_FC_Assignment.ValueMember = "FilingCabinetId";
                cmbDef_FC_Assignment.SelectedIndex = -1;
            }
            else
            {
                cmbDef_FC_Assignment.DataSource = null;
            }
        }

        #endregion --Default FilingCabinet--

        #region VPM Assignment Grid

        /// <summary>
        /// Binds the grid to the assignment setup table and turns the FilingCabinetId column into a
        /// drop-down of cabinet id to name pairs. Any failure is shown to the user and logged
        /// rather than thrown.
        /// </summary>
        private void RefreshVPMAssignmentGrid()
        {
            try
            {
                // data source
                gridAssignment.SetDataBinding(_docMigration.DataMigrationSetup.AssignmentSetup, string.Empty);

                // get the filing cabinet column
                GridEXColumn comboColumn = gridAssignment.RootTable.Columns["FilingCabinetId"];

                comboColumn.HasValueList = true;
                foreach(DMGetFilingCabAllTDSet.dtGetFilingCabAllRow FCRow in _dsFilingCabinet.dtGetFilingCabAll)
                {
                    comboColumn.ValueList.Add(new GridEXValueListItem(FCRow.FilingCabinetId, FCRow.Name));
                }
            }
            catch(Exception ex)
            {
                string strMsg = "Fail to refresh VPM Assignment Grid.\nReason : " + ex.Message;
                DMMessageBox.ShowErrorMessage(this, strMsg);
                ValnevikLog.Error(strMsg);
            }
        }

        private DataMigrationSetupTDSet.AssignmentSetupRow GetAssignmentSetupRow(Janus.Windows.GridEX.GridEXRow gridRow)
        {
            DataMigrationSetupTDSet.AssignmentSetupRow rtnRow = null;
            if(gridRow != null)
            {
                // The table row is the one bound to the grid row, whatever the grid's order. A
                // row with no bound data gives null.
                if(gridRow.DataRow is DataRowView)
                {
                    rtnRow = ((DataRowView)gridRow.DataRow).Row as DataMigrationSetupTDSet.AssignmentSetupRow;
                }
            }
            return rtnRow;
        }

        #region Event

        /// <summary>
        /// For record rows only, replaces the cabinet id in the cell with the cabinet's name. A
        /// null id or one of zero or below shows an empty cell.
        /// </summary>
        private void gridAssignment_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if(e.Row.RowType == RowType.Record)
            {
                // get assigmentsetup row
                DataMigrationSetupTDSet.AssignmentSetupRow docMigFCMappingRow = GetAssignmentSetupRow(e.Row);
                string rtnContainerFullName = string.Empty;
                if(!docMigFCMappingRow.IsFilingCabinetIdNull() && docMigFCMappingRow.FilingCabinetId > 0 )
                {
                    rtnContainerFullName = _dsFilingCabinet.GetFilingCabinetName(new BePrimaryKey(docMigFCMappingRow.FilingCabinetId));
                }

                e.Row.Cells["FilingCabinetId"].Text = rtnContainerFullName;
            }
        }

        #endregion --Event--

        #endregion --VPM Assignment Grid--

        #endregion --VPM Assignments Page--

        #region ClientPage

        #region resource file

        /// <summary>
        /// Has an empty body, so calling it changes nothing.
        /// </summary>
        private void InitialResourceText_ClientDocSetupPage()
        {
        }
        #endregion --resource file--


        #endregion
    }
}
