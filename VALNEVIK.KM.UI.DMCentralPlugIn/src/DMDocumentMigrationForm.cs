/*
 * Runs a multi-page document migration wizard inside a tab control whose tabs are hidden, so pages
 * change only when code sets SelectedTab. Loading the form sets button and page texts, prepares
 * the shared DMDocMigration object that header text, navigation and validation all read, loads the
 * filing cabinet list and prepares the welcome page. Each page change first fires
 * ChangingSelectedTab, which rebuilds the target page only when _bForwardPage is true, and then
 * SelectedTabChanged, which sets the button states and the header text. The Back handler sets
 * _bForwardPage to false before it picks the previous page from the management mode and the chosen
 * document types, so a page the user goes back to keeps what was entered.
 */
using System;
using System.Diagnostics;
using System.Resources;
using System.Windows.Forms;

using Janus.Windows.UI.Tab;

using VALNEVIK.CSSInterface;

using VALNEVIK.KM.Lib.Core.Util;

using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.CommonUI.Components;

using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;

using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    public partial class DMDocumentMigrationForm : KMBaseForm, VALNEVIK.CSSInterface.ICSSDisplayMainArea
    {
        #region Member variables
        /// <summary>
        /// Root folder of the file store, read from the DMFileStore configuration value on load and
        /// placed into the welcome page description through string.Format.
        /// </summary>
        private string _sFileStoreLocation = String.Empty;

        /// <summary>
        /// Page flags that start true. Reset sets seven of these nine page flags back to true when
        /// the migration state is cleared, and leaves the welcome and AO flags as they are.
        /// </summary>
        private bool _bWelcomePageReset = true;
        /// <summary>
        /// True when the current move goes forward. ChangingSelectedTab returns at once while this
        /// is false, so a page reached through Back is not rebuilt. It starts false, and the Back
        /// handler sets it to false.
        /// </summary>
        private bool _bForwardPage;
        private bool _bDocMigrationOption_VPM_PageReset = true;
        private bool _bDocMigrationOption_AO_PageReset = true;
        private bool _bDocMigrationOption_DirStruct_PageReset = true;
        private bool _bVPMAssignmentsReset = true;
        private bool _bClientDocSetupReset = true;
        private bool _bContactDocSetupReset = true;
        private bool _bApplicationTypePageReset = true;
        private bool _bFilingCabinetExtraValuePageReset = true;

        /// <summary>
        /// Migration state shared by every page. It holds the management mode, the view mode, the
        /// document types chosen, the start locations and the employee key, and the header text,
        /// page resets, validation and Back navigation all branch on it.
        /// </summary>
        private DMDocMigration _docMigration = new DMDocMigration();
        public int _collectionID;

        /// <summary>
        /// Wraps the public _collectionID field. The getter and setter add no checks.
        /// </summary>
        public int CollectionID
        {
            get { return _collectionID; }
            set { _collectionID = value; }
        }

        /// <summary>
        /// Filing cabinet dataset. Load replaces this instance with the full parent and child list,
        /// and if that load throws, the instance created here stays in place.
        /// </summary>
        DMGetFilingCabAllTDSet _dsFilingCabinet = new DMGetFilingCabAllTDSet();

        private bool _bIsClientDocSetupError = false;
        private bool _bIsContactDocSetupError = false;
        #endregion

        #region Controls
        private System.ComponentModel.IContainer components;
        protected Janus.Windows.EditControls.UIButton btnWizardFinish;
        protected Janus.Windows.EditControls.UIButton btnWizardNext;
        protected Janus.Windows.EditControls.UIButton btnWizardBack;
        protected Janus.Windows.EditControls.UIButton btnWizardCancel;
        private KMTabControl mainTabControl;
        private UITabPage tpWelcome;
        private UITabPage tpDocMigrationOption_VPM;
        private WizardHeaderControl wizardHeaderControl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.RadioButton radDirectoryStructure;
        private System.Windows.Forms.RadioButton radSingleView;
        private System.Windows.Forms.RadioButton radAO;
        private System.Windows.Forms.RadioButton radViztopia;
        private System.Windows.Forms.Label lbBackupWarning;
        private Janus.Windows.EditControls.UIGroupBox gbWelcomeNote;
        private System.Windows.Forms.Label lbWelcomeNote;
        private System.Windows.Forms.Label lbDocMigrationNote;
        private System.Windows.Forms.CheckBox chkOption_Contacts;
        private System.Windows.Forms.CheckBox chkOption_Clients;
        private System.Windows.Forms.CheckBox chkOption_Assignment;
        private System.Windows.Forms.Label lbDirSettingRule_Contact;
        private System.Windows.Forms.Label lbDirSettingRule_Client;
        private System.Windows.Forms.Label lbDirSettingRule_Assignment;
        private System.Windows.Forms.CheckBox chkMigrateClosedContacts;
        private System.Windows.Forms.CheckBox chkUseVPMDocTitle;
        private UITabPage tpVPMAssignment;
        private UITabPage tpClientDocSetup;
        private UITabPage tpContactDocSetup;
        private VALNEVIK.KM.UI.CommonUI.FlatGrid gridAssignment;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbVPMAssignmentLabel;
        private System.Windows.Forms.PictureBox pbFilingCabinet;
        private Janus.Windows.EditControls.UIComboBox cmbDef_FC_Assignment;
        private UITabPage tpClientDocValidation;
        private UITabPage tpContactDocValidation;
        private UITabPage tpAdditionalDetail;
        private Janus.Windows.EditControls.UIComboBox cmbDef_FC_Clients;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbSpecifyDirLevelBelow;
        private VALNEVIK.KM.UI.CommonUI.FlatGrid gridClientDirLevel;
        private System.Windows.Forms.Label lbForClientDir;
        private System.Windows.Forms.Label lbStartLocation;
        private KMEditBox tbClientStartLocation;
        protected Janus.Windows.EditControls.UIButton btnClientPreviewDir;
        private Janus.Windows.EditControls.UIButton btnMoveDnClientDirLevel;
        private Janus.Windows.EditControls.UIButton btnMoveUpClientDirLevel;
        private KMEditBox tbClientSetupStatus;
        private KMEditBox tbClientSetupSummary;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private Janus.Windows.EditControls.UIButton btnMoveDnContactDirLevel;
        private Janus.Windows.EditControls.UIButton btnMoveUpContactDirLevel;
        protected Janus.Windows.EditControls.UIButton btnContactPreviewDir;
        private KMEditBox tbContactStartLocation;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private Janus.Windows.EditControls.UIComboBox cmbDef_FC_Contacts;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private VALNEVIK.KM.UI.CommonUI.FlatGrid gridContactDirLevel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private KMEditBox tbContactSetupStatus;
        private KMEditBox tbContactSetupSummary;
        private UITabPage tpApplicationType;
        private UITabPage tpFileExtNotMigrated;
        private UITabPage tpFilingCabinetExtraValue;
        private UITabPage tpConfirmation;
        private UITabPage tpFinish;
        private System.Windows.Forms.Label lbAdditionDetailsNote;
        private System.Windows.Forms.Label lbAuthor;
        private KMEditBox tbAuthor;
        private System.Windows.Forms.Label lbAppTypeHeader;
        private VALNEVIK.KM.UI.CommonUI.FlatGrid gridAppMapping;
        protected Janus.Windows.EditControls.UIButton btnRefresh;
        private VALNEVIK.KM.UI.CommonUI.FlatGrid gridFileExtNotMigrated;
        private VALNEVIK.KM.UI.CommonUI.FlatGrid gridFCExtraFieldMap;
        private KMEditBox tbConfirmation;
        private KMEditBox tbFinish;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Janus.Windows.EditControls.UIComboBox cmbDefCentralFC;
        private System.Windows.Forms.Label label15;
        protected Janus.Windows.EditControls.UIButton btnTest;
        private UITabPage tpDocMigrationOption_DirStruct;
        private System.Windows.Forms.CheckBox chkMigrateClosedContacts_DirStruct;
        private System.Windows.Forms.CheckBox chkOption_Contacts_DirStruct;
        private System.Windows.Forms.CheckBox chkOption_Clients_DirStruct;
        private System.Windows.Forms.Label lbDocMigrationNote_DirStruct;
        private System.Windows.Forms.Label label16;
        private KMEditBox tbMigrationReportFile;
        protected Janus.Windows.EditControls.UIButton btnRemoveAll;
        private UITabPage uiTabPage1;
        private System.Windows.Forms.Label lbForAO;
        private System.Windows.Forms.RadioButton radInProgress;
        private System.Windows.Forms.RadioButton radComplete;
        private System.Windows.Forms.Label lbStatusProgressComplete;
        private System.Windows.Forms.RadioButton radInbound;
        private System.Windows.Forms.RadioButton radOutbound;
        private System.Windows.Forms.Label lbStatusOutboundInbound;
        private System.Windows.Forms.GroupBox gbDocumentStatus;
        private System.Windows.Forms.GroupBox gbSource;
        #endregion

        #region Load form manipulation
        /// <summary>
        /// Tab headers are hidden so the user can move between pages only through the wizard
        /// buttons, which set SelectedTab in code.
        /// </summary>
        public DMDocumentMigrationForm(DMDocumentMigrationFrameworkForm form)
        {
            InitializeComponent();
            _helpContext = VALNEVIK.KM.UI.DMCentralPlugIn.Properties.Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMDocumentMigrationForm;
            mainTabControl.ShowTabs = false;
        }
        #endregion

        #region ICSSDisplayMainArea implement
        /// <summary>
        /// Closes the form when the hosting system asks. The cancel arguments are not read, so the
        /// close is never vetoed here.
        /// </summary>
        public void CloseForm(object sender, CSSCancelEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// This method is used to integrate the form with the CSS system
        /// </summary>
        /// <returns>SideBarGroups</returns>
        public VALNEVIK.CSSInterface.SideBarGroups Register()
        {
            // The form is shown as part of registering, so a caller gets a visible form as well as
            // the side bar description.
            Show();

            // Builds one group holding one sub-group, whose single item calls back to open an
            // earlier migration report.
            var grp = new VALNEVIK.CSSInterface.SideBarGroups("DMDocumentMigration");

            var grp2 = grp.Add("Migration Report");
            grp2.Add("View previous migration report", null, new SideBarCallBack(SideBarCallBack_ViewPreviousMigrationReport));

            return grp;
        }
        #endregion

        /// <summary>
        /// Clears the migration state and marks pages for rebuilding, so a later forward pass
        /// through the wizard starts fresh.
        /// </summary>
        private void Reset()
        {
            // The shared state is cleared before the flags are set, so any page rebuilt afterwards
            // reads the cleared values.
            _docMigration.Reset();

            _bDocMigrationOption_VPM_PageReset = true;
            _bDocMigrationOption_DirStruct_PageReset = true;

            _bVPMAssignmentsReset = true;

            _bClientDocSetupReset = true;
            _bContactDocSetupReset = true;

            _bApplicationTypePageReset = true;
            _bFilingCabinetExtraValuePageReset = true;
        }

        private void DMDocumentMigrationForm_Load(object sender, EventArgs e)
        {
            //Check if runtime environment is design time.
            if (DesignMode)
                return;

            // The test button is hidden at runtime and stays visible only in the designer view.
            btnTest.Visible = false;
            InitialResourceText();

            // Init runs before the employee key and the file store location are set, and before
            // the welcome page is prepared, so that page reads state that is already set up.
            _docMigration.Init();
            _docMigration.EmployeeKey = VALNEVIK.KM.UI.DMCentralPlugIn.Classes.CentralHelper.GetCurrentLoginEmployeeId();
            _sFileStoreLocation = CentralConfiguration.GetConfigurationValue("DMFileStore");

            //Load both parent and child filing cabinet list.
            try
            {
                // Both flags are passed as false, which the comment above describes as loading
                // both parent and child cabinets.
                _dsFilingCabinet = DMGetFilingCabAllTDSet.GetAllDMFilingCabinets(false, false);
            }
            catch (Exception ex)
            {
                // A load failure is reported with its message and stack trace but does not stop
                // the wizard. _dsFilingCabinet keeps the instance created with the field.
                DMMessageBox.ShowErrorMessage(this, "Fail to load Filing Cabinet : Error : " + ex.Message + '\n' + ex.StackTrace);
            }

            //Process welcome page
            ResetWelcomePage();
        }

        #region override methods
        /// <summary>
        /// Sets the form title and the four wizard button texts from resources, then lets each page
        /// set its own texts through its page method.
        /// </summary>
        private void InitialResourceText()
        {
            //Wizard description text

            this.Text = Properties.Resources.DocumentMigrationWizard_Title;
            btnWizardCancel.Text = Properties.Resources.Cancel;
            btnWizardBack.Text = Properties.Resources.Wizard_Back;
            btnWizardNext.Text = Properties.Resources.Wizard_Next;
            btnWizardFinish.Text = Properties.Resources.Wizard_Finish;

            InitialResourceText_DocMigrationOption_VPM_Page();
            InitialResourceText_VPMAssignmentsPage();
            InitialResourceText_ClientDocSetupPage();
            InitialResourceText_ClientDocValidation();
            InitialResourceText_ContactDocSetupPage();
            InitialResourceText_ContactDocValidation();
            InitialResourceText_AdditionalDetailsPage();
            InitialResourceText_ApplicationTypePage();
            InitialResourceText_FileExtNotMigratedPage();
            InitialResourceText_FilingCabinetExtraValuePage();
            InitialResourceText_ConfirmationPage();
            InitialResourceText_FinishPage();
        }

        /// <summary>
        /// Chooses a caption and a description by comparing the given page with each tab page in
        /// turn. Any page without a branch, such as uiTabPage1, gets an empty caption and an empty
        /// description. For the client setup page it also switches which hint label is visible, so
        /// this must run each time that page is shown for the right label to appear.
        /// </summary>
        protected void SetWizardHeaderText(UITabPage page)
        {
            string sCaption = String.Empty;
            string sDescription = String.Empty;

            if (page == tpWelcome)
            {
                sCaption = Properties.Resources.DocMigrationWiz_Caption_WelcomePage;
                // The file store location read on load fills the placeholder in the welcome
                // description.
                sDescription = string.Format(Properties.Resources.DocMigrationWiz_Description_WelcomePage, _sFileStoreLocation);
            }
            else if (page == tpDocMigrationOption_VPM)
            {
                sCaption = Properties.Resources.DocMigrationWiz_Caption_SelectDocTypePage;
                sDescription = Properties.Resources.DocMigrationWiz_Description_SelectDocTypePage;

                // In directory view the description is replaced. The global AO mode flag chooses
                // between the AO and VPM texts, and the client start location is appended to the
                // end.
                if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView)
                {
                    sDescription = Central.Instance.IsAoMode
                        ? Properties.Resources.strAOPageDescriptionforDirectoryView + _docMigration.DocumentStartUpLocation_Client
                        : Properties.Resources.strVPMPageDescriptionforDirecotoryView + _docMigration.DocumentStartUpLocation_Client;
                }
            }
            else if (page == tpDocMigrationOption_DirStruct)
            {
                sCaption = Properties.Resources.DocMigrationWiz_Caption_SelectDocTypePage;
                
                // This page serves both the DirStructure and the AO modes. Only AO gets its own
                // description, and every other mode gets the generic one.
                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.AO)
                {
                    sDescription = Properties.Resources.DocMigrationWiz_Description_SelectAOPage;
                }
                else
                {
                    sDescription = Properties.Resources.DocMigrationWiz_Description_SelectDocTypePage;
                }
            }
            else if (page == tpVPMAssignment)
            {
                sCaption = Properties.Resources.DocMigrationWiz_Caption_VPMAssignmentPage;
                sDescription = Properties.Resources.DocMigrationWiz_Description_VPMAssignmentPage;
            }
            else if (page == tpClientDocSetup)
            {
                // In AO mode the AO hint replaces the client directory hint. The two labels are
                // always set opposite to each other, so exactly one of them shows.
                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.AO)
                {
                    sCaption = Properties.Resources.DocMigrationWiz_Caption_AOPage;
                    sDescription = Properties.Resources.DocMigrationWiz_Description_AOClientsPage;
                    lbForAO.Visible = true;
                    lbForClientDir.Visible = false;
                }
                else
                {
                    sCaption = Properties.Resources.DocMigrationWiz_Caption_VPMClientsPage;
                    sDescription = Properties.Resources.DocMigrationWiz_Description_VPMClientsPage;
                    lbForAO.Visible = false;
                    lbForClientDir.Visible = true;
                }
            }
            else if (page == tpClientDocValidation)
            {
                sCaption = Properties.Resources.DocMigrationWiz_Caption_ClientDocValidationPage;
                // The validation, additional detail, confirmation and finish pages show a caption
                // with no description.
                sDescription = String.Empty;
            }
            else if (page == tpContactDocSetup)
            {
                sCaption = Properties.Resources.DocMigrationWiz_Caption_VPMContactsPage;
                sDescription = Properties.Resources.DocMigrationWiz_Description_VPMContactsPage;
            }
            else if (page == tpContactDocValidation)
            {
                sCaption = Properties.Resources.DocMigrationWiz_Caption_ContactDocValidationPage;
                sDescription = String.Empty;
            }
            else if (page == tpAdditionalDetail)
            {
                sCaption = Properties.Resources.DocMigrationWiz_Caption_AdditionalDetailPage;
                sDescription = String.Empty;
            }
            else if (page == tpApplicationType)
            {
                sCaption = Properties.Resources.DocMigrationWiz_Caption_ApplicationTypePage;
                sDescription = Properties.Resources.DocMigrationWiz_Description_ApplicationTypePage;
            }
            else if (page == tpFileExtNotMigrated)
            {
                sCaption = Properties.Resources.DocMigrationWiz_Caption_FileExtNotMigratedPage;
                sDescription = Properties.Resources.DocMigrationWiz_Description_FileExtNotMigratedPage;
            }
            else if (page == tpFilingCabinetExtraValue)
            {
                sCaption = Properties.Resources.DocMigrationWiz_Caption_FilingCabinetExtraValuePage;
                sDescription = Properties.Resources.DocMigrationWiz_Description_FilingCabinetExtraValuePage;
                // Directory view uses its own description in place of the default text that was
                // set just above.
                if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView)
                {
                    sDescription = Properties.Resources.strFilingCabinetExtraFieldsPageDescriptionforDirectoryView;
                }
            }
            else if (page == tpConfirmation)
            {
                sCaption = Properties.Resources.DocMigrationWiz_Caption_ConfirmationPage;
                sDescription = String.Empty;
            }
            else if (page == tpFinish)
            {
                sCaption = Properties.Resources.DocMigrationWiz_Caption_FinishPage;
                sDescription = String.Empty;
            }

            //set the title and description of all pages.
            wizardHeaderControl.Caption = sCaption;
            wizardHeaderControl.Description = sDescription;
        }

        /// <summary>
        /// Runs after a page is shown. Back is off on the welcome page, and on the finish page Back
        /// and Next are off and Finish is on. Every other page turns Back and Next on and Finish
        /// off.
        /// </summary>
        private void mainTabControl_SelectedTabChanged(object sender, Janus.Windows.UI.Tab.TabEventArgs e)
        {
            bool bBackPageNavigation = true;
            bool bForwardPageNavigation = true;
            bool bFinishButton = false;

            if (e.Page == tpWelcome)
            {
                bBackPageNavigation = false;
            }
            else if (e.Page == tpFinish)
            {
                bBackPageNavigation = false;
                bForwardPageNavigation = false;
                bFinishButton = true;
            }

            btnWizardBack.Enabled = bBackPageNavigation;
            btnWizardNext.Enabled = bForwardPageNavigation;
            btnWizardFinish.Enabled = bFinishButton;

            //set the title and description of current page.
            SetWizardHeaderText(e.Page);
        }


        /// <summary>
        /// Runs before the new page appears and rebuilds it only on forward moves, so going back
        /// with Back keeps what the user entered.
        /// </summary>
        private void mainTabControl_ChangingSelectedTab(object sender, Janus.Windows.UI.Tab.TabCancelEventArgs e)
        {
            if (_bForwardPage == false)
            {
                return;
            }

            if (e.Page == tpWelcome)
            {
                ResetWelcomePage();
            }
            else if (e.Page == tpDocMigrationOption_VPM)
            {
                ResetDocMigrationOption_VPM_Page();
            }
            else if (e.Page == tpDocMigrationOption_DirStruct)
            {
                // The shared page is rebuilt by mode: DirStructure gets its own reset, and every
                // other mode, AO included, gets the AO reset.
                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.DirStructure)
                {
                    ResetDocMigrationOption_DirStruct_Page();
                }
                else
                {
                    ResetDocMigrationOption_AO_Page();
                }
            }
            else if (e.Page == tpVPMAssignment)
            {
                ResetVPMAssignmentsPage();
            }
            else if (e.Page == tpClientDocSetup)
            {
                ResetClientDocSetupPage();
            }
            else if (e.Page == tpClientDocValidation)
            {
                ResetClientDocValidationPage();
            }
            else if (e.Page == tpContactDocSetup)
            {
                ResetContactDocSetupPage();
            }
            else if (e.Page == tpContactDocValidation)
            {
                ResetContactDocValidationPage();
            }
            else if (e.Page == tpAdditionalDetail)
            {
                ResetAdditionalDetailsPage();
            }
            else if (e.Page == tpApplicationType)
            {
                ResetApplicationTypePage();
            }
            else if (e.Page == tpFileExtNotMigrated)
            {
                ResetFileExtNotMigratedPage();
            }
            else if (e.Page == tpFilingCabinetExtraValue)
            {
                ResetFilingCabinetExtraValuePage();
            }
            else if (e.Page == tpConfirmation)
            {
                ResetConfirmationPage();
            }
            else if (e.Page == tpFinish)
            {
                ResetFinishPage();
            }
        }

        /// <summary>
        /// Returns the errors for the given page. It starts from an empty collection, so a page
        /// without a branch, or the DirStruct page outside DirStructure mode, yields that empty
        /// collection.
        /// </summary>
        private ErrorCollection ValidateTabPage(UITabPage page)
        {
            ErrorCollection validationErrors = new ErrorCollection();
            if (page == tpWelcome)
            {
                validationErrors = ValidateWelcomePage();
            }
            else if (page == tpDocMigrationOption_VPM)
            {
                validationErrors = ValidateDocMigrationOption_VPM_Page();
            }
            else if (page == tpDocMigrationOption_DirStruct)
            {
                // In AO mode this page has no validation here, so it passes with the empty
                // collection.
                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.DirStructure)
                {
                    validationErrors = ValidateDocMigrationOption_DirStruct_Page();
                }
            }
            else if (page == tpVPMAssignment)
            {
                validationErrors = ValidateVPMAssignmentsPage();
            }
            else if (page == tpClientDocSetup)
            {
                validationErrors = ValidateClientDocSetupPage();
            }
            else if (page == tpClientDocValidation)
            {
                validationErrors = ValidateClientDocValidationPage();
            }
            else if (page == tpContactDocSetup)
            {
                validationErrors = ValidateContactDocSetupPage();
            }
            else if (page == tpContactDocValidation)
            {
                validationErrors = ValidateContactDocValidationPage();
            }
            else if (page == tpAdditionalDetail)
            {
                validationErrors = ValidateAdditionalDetailsPage();
            }
            else if (page == tpApplicationType)
            {
                validationErrors = ValidateApplicationTypePage();
            }
            else if (page == tpFileExtNotMigrated)
            {
                validationErrors = ValidateFileExtNotMigratedPage();
            }
            else if (page == tpFilingCabinetExtraValue)
            {
                validationErrors = ValidateFilingCabinetExtraValuePage();
            }
            else if (page == tpConfirmation)
            {
                validationErrors = ValidateConfirmationPage();
            }
            else if (page == tpFinish)
            {
                validationErrors = ValidateFinishPage();
            }

            return validationErrors;
        }
        #endregion




        #region Controls Events Handle
        private void btnWizardCancel_Click(object sender, EventArgs e)
        {
            // The Cancel result is set before Close so whoever shows the form can tell that the
            // wizard was cancelled.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Maps the current page to the page shown before it on the forward path, based on the mode
        /// and the document types chosen. The forward flag is cleared first, so the page reached
        /// keeps its content.
        /// </summary>
        private void btnWizardBack_Click(object sender, EventArgs e)
        {
            _bForwardPage = false;

            // The welcome page has no predecessor. Back is already off there, and this guard
            // covers any other call.
            if (mainTabControl.SelectedTab == tpWelcome)
            {
                return;
            }
            else if (mainTabControl.SelectedTab == tpDocMigrationOption_VPM)
            {
                // Both option pages follow the welcome page directly: VPM uses one, and
                // DirStructure and AO use the other.
                mainTabControl.SelectedTab = tpWelcome;
            }
            else if (mainTabControl.SelectedTab == tpDocMigrationOption_DirStruct)
            {
                mainTabControl.SelectedTab = tpWelcome;
            }
            else if (mainTabControl.SelectedTab == tpVPMAssignment)
            {
                mainTabControl.SelectedTab = tpDocMigrationOption_VPM;
            }
            else if (mainTabControl.SelectedTab == tpClientDocSetup)
            {
                // In VPM mode the assignment page sits between the options and client setup only
                // when assignment documents are migrated.
                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM)
                {
                    if (_docMigration.IsMigrate_VPM_Assignments_Doc)
                    {
                        mainTabControl.SelectedTab = tpVPMAssignment;
                    }
                    else
                    {
                        mainTabControl.SelectedTab = tpDocMigrationOption_VPM;
                    }
                }
                else if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.DirStructure
                    || _docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.AO)
                {
                    // DirStructure and AO both go from the shared option page straight to client
                    // setup.
                    mainTabControl.SelectedTab = tpDocMigrationOption_DirStruct;
                }
            }
            else if (mainTabControl.SelectedTab == tpClientDocValidation)
            {
                mainTabControl.SelectedTab = tpClientDocSetup;
            }
            else if (mainTabControl.SelectedTab == tpContactDocSetup)
            {
                // Steps back past pages that were skipped. For example, in VPM mode with clients
                // off and assignments on, Back goes to tpVPMAssignment. In AO mode no branch
                // matches, so the page stays.
                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM)
                {
                    if (_docMigration.IsMigrate_Clients_Doc)
                        mainTabControl.SelectedTab = tpClientDocValidation;
                    else if (_docMigration.IsMigrate_VPM_Assignments_Doc)
                        mainTabControl.SelectedTab = tpVPMAssignment;
                    else
                        mainTabControl.SelectedTab = tpDocMigrationOption_VPM;
                }
                else if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.DirStructure)
                {
                    // DirStructure mode has no assignment page, so without clients it goes
                    // straight back to the option page.
                    if (_docMigration.IsMigrate_Clients_Doc)
                        mainTabControl.SelectedTab = tpClientDocValidation;
                    else
                        mainTabControl.SelectedTab = tpDocMigrationOption_DirStruct;
                }

            }
            else if (mainTabControl.SelectedTab == tpContactDocValidation)
            {
                mainTabControl.SelectedTab = tpContactDocSetup;
            }
            else if (mainTabControl.SelectedTab == tpAdditionalDetail)
            {
                // Finds the last page shown before additional details. In VPM mode all of the
                // per-type pages take part only in directory view.
                if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.VPM)
                {
                    // Example: VPM mode in directory view with contacts off, clients on and
                    // assignments on goes back to tpClientDocValidation, because clients are
                    // checked before assignments.
                    if (_docMigration.DmDocumentsTabViewMode == DMDocMigration.DocumentsTabViewMode.DirectoryView)
                    {
                        if (_docMigration.IsMigrate_Contacts_Doc)
                            mainTabControl.SelectedTab = tpContactDocValidation;
                        else if (_docMigration.IsMigrate_Clients_Doc)
                            mainTabControl.SelectedTab = tpClientDocValidation;
                        else if (_docMigration.IsMigrate_VPM_Assignments_Doc)
                            mainTabControl.SelectedTab = tpVPMAssignment;
                        else
                            mainTabControl.SelectedTab = tpDocMigrationOption_VPM;
                    }
                    else
                    {
                        // Outside directory view, VPM mode returns straight to the option page and
                        // skips the assignment, client and contact pages.
                        mainTabControl.SelectedTab = tpDocMigrationOption_VPM;
                    }
                }
                else if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.DirStructure)
                {
                    // Example: DirStructure mode with contacts off and clients on goes back to
                    // tpClientDocValidation, and with both off it goes back to the option page.
                    if (_docMigration.IsMigrate_Contacts_Doc)
                        mainTabControl.SelectedTab = tpContactDocValidation;
                    else if (_docMigration.IsMigrate_Clients_Doc)
                        mainTabControl.SelectedTab = tpClientDocValidation;
                    else
                        mainTabControl.SelectedTab = tpDocMigrationOption_DirStruct;
                }
                else if (_docMigration.DocManagementMode == DMDocMigration.DocumentManagementMode.AO)
                {
                    // AO mode goes back to client setup, since its path here has no validation or
                    // contact pages.
                    mainTabControl.SelectedTab = tpClientDocSetup;
                }
                else
                {
                    // Any other mode falls back to the VPM option page.
                    mainTabControl.SelectedTab = tpDocMigrationOption_VPM;
                }
            }
            else if (mainTabControl.SelectedTab == tpApplicationType)
            {
                // The last pages form a fixed chain: additional details, application type, file
                // extensions not migrated, filing cabinet extra values, then confirmation.
                mainTabControl.SelectedTab = tpAdditionalDetail;
            }
            else if (mainTabControl.SelectedTab == tpFileExtNotMigrated)
            {
                mainTabControl.SelectedTab = tpApplicationType;
            }
            else if (mainTabControl.SelectedTab == tpFilingCabinetExtraValue)
            {
                mainTabControl.SelectedTab = tpFileExtNotMigrated;
            }
            else if (mainTabControl.SelectedTab == tpConfirmation)
            {
                // The finish page has no branch, so Back leaves it in place. The button is also
                // disabled on that page.
                mainTabControl.SelectedTab = tpFilingCabinetExtraValue;
            }
        }
        #endregion
    }
}
