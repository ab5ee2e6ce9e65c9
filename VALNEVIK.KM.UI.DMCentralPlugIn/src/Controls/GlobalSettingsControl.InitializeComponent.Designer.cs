namespace VALNEVIK.KM.UI.DMCentralPlugIn.Controls
{
    partial class GlobalSettingsControl
    {
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GlobalSettingsControl));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout3 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout4 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout5 = new Janus.Windows.GridEX.GridEXLayout();
            this.enError = new System.Windows.Forms.ErrorProvider(this.components);
            this.tcGlobalSettings = new VALNEVIK.KM.UI.CommonUI.Components.KMTabControl();
            this.tabpgWelcome = new Janus.Windows.UI.Tab.UITabPage();
            this.lblLink12 = new System.Windows.Forms.Label();
            this.linklblDocumentsDefaultSettings = new System.Windows.Forms.LinkLabel();
            this.label29 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.linklblEmployeeSettings = new System.Windows.Forms.LinkLabel();
            this.linklblDocViewExtraFields = new System.Windows.Forms.LinkLabel();
            this.linklblFilingCabinets = new System.Windows.Forms.LinkLabel();
            this.linklblCustomFields = new System.Windows.Forms.LinkLabel();
            this.linklblCustomCategories = new System.Windows.Forms.LinkLabel();
            this.linklblAuditTrail = new System.Windows.Forms.LinkLabel();
            this.linklblDocLocations = new System.Windows.Forms.LinkLabel();
            this.linklblEmailSettings = new System.Windows.Forms.LinkLabel();
            this.linklblApplications = new System.Windows.Forms.LinkLabel();
            this.linklblDocTypes = new System.Windows.Forms.LinkLabel();
            this.linklblFileStore = new System.Windows.Forms.LinkLabel();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tabpgFilestore = new Janus.Windows.UI.Tab.UITabPage();
            this.chkIndexOptimising = new System.Windows.Forms.CheckBox();
            this.tbISPort = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.lblIndexingServicePort = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbSec = new System.Windows.Forms.Label();
            this.lbSearchHeader = new System.Windows.Forms.Label();
            this.tbSearchTimeout = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.lbSearchTimeout = new System.Windows.Forms.Label();
            this.tbFSPort = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbFSServer = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.lbFSServer = new System.Windows.Forms.Label();
            this.lbFilestoreNote = new System.Windows.Forms.Label();
            this.tbFileStore = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.lbFilestore = new System.Windows.Forms.Label();
            this.tabpgDocumenttypes = new Janus.Windows.UI.Tab.UITabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.btnDeleteDocumentType = new Janus.Windows.EditControls.UIButton();
            this.btnAddDocumentType = new Janus.Windows.EditControls.UIButton();
            this.ctrlDMDocumentTypes = new DMDocumentTypesControl();
            this.gridDocumentTypes = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
            this.tabpgApplication = new Janus.Windows.UI.Tab.UITabPage();
            this.chkShowReferenceNumber = new Janus.Windows.EditControls.UICheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.gridApplication = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
            this.tabpgEmailSettings = new Janus.Windows.UI.Tab.UITabPage();
            this.gbDefaultEmailAttachType = new Janus.Windows.EditControls.UIGroupBox();
            this.rbEmailAttachmentAsDocument = new Janus.Windows.EditControls.UIRadioButton();
            this.rbEmailAttachmentAsLink = new Janus.Windows.EditControls.UIRadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.gbRegisteredDomains = new Janus.Windows.EditControls.UIGroupBox();
            this.lblDomainRules2 = new System.Windows.Forms.Label();
            this.txtRegisteredDomains = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.lblDomainRules = new System.Windows.Forms.Label();
            this.gbDraftEmails = new Janus.Windows.EditControls.UIGroupBox();
            this.rbNone = new Janus.Windows.EditControls.UIRadioButton();
            this.rbMandatory = new Janus.Windows.EditControls.UIRadioButton();
            this.rbOptional = new Janus.Windows.EditControls.UIRadioButton();
            this.gbExernalEmailSettings = new Janus.Windows.EditControls.UIGroupBox();
            this.chkAllEmailApproved = new Janus.Windows.EditControls.UICheckBox();
            this.chkAutoLinkSendEmail = new Janus.Windows.EditControls.UICheckBox();
            this.chkShowReferenceExternalEmail = new Janus.Windows.EditControls.UICheckBox();
            this.chkSaveExternalEmails = new Janus.Windows.EditControls.UICheckBox();
            this.cbDefaultEmailDocumentType = new Janus.Windows.EditControls.UIComboBox();
            this.lblDefaultEmailDocumentType = new System.Windows.Forms.Label();
            this.tabpgDocumentLocations = new Janus.Windows.UI.Tab.UITabPage();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.tbDaysToDelete = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.gbExport = new Janus.Windows.EditControls.UIGroupBox();
            this.lbExportLocationNote = new System.Windows.Forms.Label();
            this.txtDefaultExportLocation = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.gbCheckout = new Janus.Windows.EditControls.UIGroupBox();
            this.lbCheckoutLocationNote = new System.Windows.Forms.Label();
            this.radPractiveCheckoutLocation = new Janus.Windows.EditControls.UIRadioButton();
            this.lbVALNEVIKLocationNote = new System.Windows.Forms.Label();
            this.radVALNEVIKDefaultLocation = new Janus.Windows.EditControls.UIRadioButton();
            this.txtDefaultCheckOutLocation = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.tabpgAuditTrail = new Janus.Windows.UI.Tab.UITabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.auditTrailSetupControl = new AuditTrailSetupControl();
            this.tabpgDocCatFields = new Janus.Windows.UI.Tab.UITabPage();
            this.panelCustomCategories = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.tabpgDocExtraFields = new Janus.Windows.UI.Tab.UITabPage();
            this.panelCustomFields = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.tabpgFililngCabinets = new Janus.Windows.UI.Tab.UITabPage();
            this.label10 = new System.Windows.Forms.Label();
            this.gridFilingCabinet = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
            this.filingCabinetMaintainceControl = new FilingCabinetMaintainceControl();
            this.tabpgDocViewExtraFields = new Janus.Windows.UI.Tab.UITabPage();
            this.label11 = new System.Windows.Forms.Label();
            this.lbHeader = new System.Windows.Forms.Label();
            this.tbViewName = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.lbViewName = new System.Windows.Forms.Label();
            this.lbFCSecuritySettings = new System.Windows.Forms.Label();
            this.lbAvailSecurityGroup = new System.Windows.Forms.Label();
            this.btnUnLinkAll = new Janus.Windows.EditControls.UIButton();
            this.btnUnLink = new Janus.Windows.EditControls.UIButton();
            this.btnLinkAll = new Janus.Windows.EditControls.UIButton();
            this.btnLink = new Janus.Windows.EditControls.UIButton();
            this.gridViewField = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
            this.gridAvailField = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
            this.tabpgEmployeeSettings = new Janus.Windows.UI.Tab.UITabPage();
            this.label12 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.ebEmployee = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.tcEmployeeSettings = new VALNEVIK.KM.UI.CommonUI.Components.KMTabControl();
            this.tpEmployee = new Janus.Windows.UI.Tab.UITabPage();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.lbPracticeExportLocation = new System.Windows.Forms.Label();
            this.radEmployeeExportLocation = new Janus.Windows.EditControls.UIRadioButton();
            this.radPracticeExportLocation = new Janus.Windows.EditControls.UIRadioButton();
            this.txtExportLocation = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.lbPracticeCheckoutLocation = new System.Windows.Forms.Label();
            this.radEmployeeCheckoutLocation = new Janus.Windows.EditControls.UIRadioButton();
            this.radPracticeCheckoutLocation = new Janus.Windows.EditControls.UIRadioButton();
            this.txtCheckOutLocation = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.cmbFilingCabinet = new Janus.Windows.EditControls.UIComboBox();
            this.lbFilingCabinet = new System.Windows.Forms.Label();
            this.tpMail = new Janus.Windows.UI.Tab.UITabPage();
            this.chkSendEmail = new Janus.Windows.EditControls.UICheckBox();
            this.chkEditEmailBeforeSend = new Janus.Windows.EditControls.UICheckBox();
            this.tpSecurity = new Janus.Windows.UI.Tab.UITabPage();
            this.chkCreatorCanDeleteIP = new Janus.Windows.EditControls.UICheckBox();
            this.chkDMAdministrator = new Janus.Windows.EditControls.UICheckBox();
            this.chkApprover = new Janus.Windows.EditControls.UICheckBox();
            this.tabpgDocumentsDefaultSettings = new Janus.Windows.UI.Tab.UITabPage();
            this.gbDocumentsDefaultSettings = new Janus.Windows.EditControls.UIGroupBox();
            this.lblMonthsRange = new System.Windows.Forms.Label();
            this.txtDefaultMonths = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.lblMonths = new System.Windows.Forms.Label();
            this.lblDefaultMonths = new System.Windows.Forms.Label();
            this.lblStep12 = new System.Windows.Forms.Label();
            this.rbEmailAttachmentBasedOnTeamEmail = new Janus.Windows.EditControls.UIRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.enError)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcGlobalSettings)).BeginInit();
            this.tcGlobalSettings.SuspendLayout();
            this.tabpgWelcome.SuspendLayout();
            this.tabpgFilestore.SuspendLayout();
            this.tabpgDocumenttypes.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDocumentTypes)).BeginInit();
            this.tabpgApplication.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridApplication)).BeginInit();
            this.tabpgEmailSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDefaultEmailAttachType)).BeginInit();
            this.gbDefaultEmailAttachType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbRegisteredDomains)).BeginInit();
            this.gbRegisteredDomains.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDraftEmails)).BeginInit();
            this.gbDraftEmails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbExernalEmailSettings)).BeginInit();
            this.gbExernalEmailSettings.SuspendLayout();
            this.tabpgDocumentLocations.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbExport)).BeginInit();
            this.gbExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbCheckout)).BeginInit();
            this.gbCheckout.SuspendLayout();
            this.tabpgAuditTrail.SuspendLayout();
            this.tabpgDocCatFields.SuspendLayout();
            this.tabpgDocExtraFields.SuspendLayout();
            this.tabpgFililngCabinets.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFilingCabinet)).BeginInit();
            this.tabpgDocViewExtraFields.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewField)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvailField)).BeginInit();
            this.tabpgEmployeeSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcEmployeeSettings)).BeginInit();
            this.tcEmployeeSettings.SuspendLayout();
            this.tpEmployee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            this.tpMail.SuspendLayout();
            this.tpSecurity.SuspendLayout();
            this.tabpgDocumentsDefaultSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDocumentsDefaultSettings)).BeginInit();
            this.gbDocumentsDefaultSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // enError
            // 
            this.enError.ContainerControl = this;
            // 
            // tcGlobalSettings
            // 
            this.tcGlobalSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tcGlobalSettings.Controls.Add(this.tabpgWelcome);
            this.tcGlobalSettings.Controls.Add(this.tabpgFilestore);
            this.tcGlobalSettings.Controls.Add(this.tabpgDocumenttypes);
            this.tcGlobalSettings.Controls.Add(this.tabpgApplication);
            this.tcGlobalSettings.Controls.Add(this.tabpgEmailSettings);
            this.tcGlobalSettings.Controls.Add(this.tabpgDocumentLocations);
            this.tcGlobalSettings.Controls.Add(this.tabpgAuditTrail);
            this.tcGlobalSettings.Controls.Add(this.tabpgDocCatFields);
            this.tcGlobalSettings.Controls.Add(this.tabpgDocExtraFields);
            this.tcGlobalSettings.Controls.Add(this.tabpgFililngCabinets);
            this.tcGlobalSettings.Controls.Add(this.tabpgDocViewExtraFields);
            this.tcGlobalSettings.Controls.Add(this.tabpgEmployeeSettings);
            this.tcGlobalSettings.Controls.Add(this.tabpgDocumentsDefaultSettings);
            this.tcGlobalSettings.Location = new System.Drawing.Point(8, 8);
            this.tcGlobalSettings.Name = "tcGlobalSettings";
            this.tcGlobalSettings.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tcGlobalSettings.Size = new System.Drawing.Size(760, 569);
            this.tcGlobalSettings.TabIndex = 1;
            this.tcGlobalSettings.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tabpgWelcome,
            this.tabpgFilestore,
            this.tabpgDocumenttypes,
            this.tabpgApplication,
            this.tabpgEmailSettings,
            this.tabpgDocumentLocations,
            this.tabpgAuditTrail,
            this.tabpgDocCatFields,
            this.tabpgDocExtraFields,
            this.tabpgFililngCabinets,
            this.tabpgDocViewExtraFields,
            this.tabpgEmployeeSettings,
            this.tabpgDocumentsDefaultSettings});
            this.tcGlobalSettings.TabsStateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tcGlobalSettings.TabStripFormatStyle.BackColor = System.Drawing.Color.White;
            this.tcGlobalSettings.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.OfficeXP;
            this.tcGlobalSettings.SelectedTabChanged += new Janus.Windows.UI.Tab.TabEventHandler(this.tcGlobalSettings_SelectedTabChanged);
            // 
            // tabpgWelcome
            // 
            this.tabpgWelcome.Controls.Add(this.lblLink12);
            this.tabpgWelcome.Controls.Add(this.linklblDocumentsDefaultSettings);
            this.tabpgWelcome.Controls.Add(this.label29);
            this.tabpgWelcome.Controls.Add(this.label28);
            this.tabpgWelcome.Controls.Add(this.label27);
            this.tabpgWelcome.Controls.Add(this.label26);
            this.tabpgWelcome.Controls.Add(this.label25);
            this.tabpgWelcome.Controls.Add(this.label24);
            this.tabpgWelcome.Controls.Add(this.label23);
            this.tabpgWelcome.Controls.Add(this.label22);
            this.tabpgWelcome.Controls.Add(this.label21);
            this.tabpgWelcome.Controls.Add(this.label20);
            this.tabpgWelcome.Controls.Add(this.label19);
            this.tabpgWelcome.Controls.Add(this.label18);
            this.tabpgWelcome.Controls.Add(this.linklblEmployeeSettings);
            this.tabpgWelcome.Controls.Add(this.linklblDocViewExtraFields);
            this.tabpgWelcome.Controls.Add(this.linklblFilingCabinets);
            this.tabpgWelcome.Controls.Add(this.linklblCustomFields);
            this.tabpgWelcome.Controls.Add(this.linklblCustomCategories);
            this.tabpgWelcome.Controls.Add(this.linklblAuditTrail);
            this.tabpgWelcome.Controls.Add(this.linklblDocLocations);
            this.tabpgWelcome.Controls.Add(this.linklblEmailSettings);
            this.tabpgWelcome.Controls.Add(this.linklblApplications);
            this.tabpgWelcome.Controls.Add(this.linklblDocTypes);
            this.tabpgWelcome.Controls.Add(this.linklblFileStore);
            this.tabpgWelcome.Controls.Add(this.label17);
            this.tabpgWelcome.Controls.Add(this.label16);
            this.tabpgWelcome.Controls.Add(this.label15);
            this.tabpgWelcome.Controls.Add(this.label14);
            this.tabpgWelcome.Location = new System.Drawing.Point(1, 21);
            this.tabpgWelcome.Name = "tabpgWelcome";
            this.tabpgWelcome.Size = new System.Drawing.Size(758, 547);
            this.tabpgWelcome.TabIndex = 6;
            this.tabpgWelcome.Text = "Welcome";
            // 
            // lblLink12
            // 
            this.lblLink12.AutoSize = true;
            this.lblLink12.Location = new System.Drawing.Point(21, 355);
            this.lblLink12.Name = "lblLink12";
            this.lblLink12.Size = new System.Drawing.Size(22, 13);
            this.lblLink12.TabIndex = 56;
            this.lblLink12.Text = "12.";
            // 
            // linklblDocumentsDefaultSettings
            // 
            this.linklblDocumentsDefaultSettings.AutoSize = true;
            this.linklblDocumentsDefaultSettings.Location = new System.Drawing.Point(41, 354);
            this.linklblDocumentsDefaultSettings.Name = "linklblDocumentsDefaultSettings";
            this.linklblDocumentsDefaultSettings.Size = new System.Drawing.Size(143, 13);
            this.linklblDocumentsDefaultSettings.TabIndex = 55;
            this.linklblDocumentsDefaultSettings.TabStop = true;
            this.linklblDocumentsDefaultSettings.Text = "Contact Documents Defaults";
            this.linklblDocumentsDefaultSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblDefaultSettings_LinkClicked);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.Location = new System.Drawing.Point(17, 15);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(295, 15);
            this.label29.TabIndex = 54;
            this.label29.Text = "Document Manager Setup Navigation Screen";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(21, 333);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(22, 13);
            this.label28.TabIndex = 26;
            this.label28.Text = "11.";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(20, 311);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(22, 13);
            this.label27.TabIndex = 25;
            this.label27.Text = "10.";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(20, 289);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(16, 13);
            this.label26.TabIndex = 24;
            this.label26.Text = "9.";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(20, 267);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(16, 13);
            this.label25.TabIndex = 23;
            this.label25.Text = "8.";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(20, 245);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(16, 13);
            this.label24.TabIndex = 22;
            this.label24.Text = "7.";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(20, 223);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(16, 13);
            this.label23.TabIndex = 21;
            this.label23.Text = "6.";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(20, 201);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(16, 13);
            this.label22.TabIndex = 20;
            this.label22.Text = "5.";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(20, 179);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(16, 13);
            this.label21.TabIndex = 19;
            this.label21.Text = "4.";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(20, 157);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(16, 13);
            this.label20.TabIndex = 18;
            this.label20.Text = "3.";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(20, 135);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(16, 13);
            this.label19.TabIndex = 17;
            this.label19.Text = "2.";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(20, 113);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(16, 13);
            this.label18.TabIndex = 16;
            this.label18.Text = "1.";
            // 
            // linklblEmployeeSettings
            // 
            this.linklblEmployeeSettings.AutoSize = true;
            this.linklblEmployeeSettings.Location = new System.Drawing.Point(41, 332);
            this.linklblEmployeeSettings.Name = "linklblEmployeeSettings";
            this.linklblEmployeeSettings.Size = new System.Drawing.Size(94, 13);
            this.linklblEmployeeSettings.TabIndex = 15;
            this.linklblEmployeeSettings.TabStop = true;
            this.linklblEmployeeSettings.Text = "Employee Settings";
            this.linklblEmployeeSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblEmployeeSettings_LinkClicked);
            // 
            // linklblDocViewExtraFields
            // 
            this.linklblDocViewExtraFields.AutoSize = true;
            this.linklblDocViewExtraFields.Location = new System.Drawing.Point(41, 310);
            this.linklblDocViewExtraFields.Name = "linklblDocViewExtraFields";
            this.linklblDocViewExtraFields.Size = new System.Drawing.Size(206, 13);
            this.linklblDocViewExtraFields.TabIndex = 14;
            this.linklblDocViewExtraFields.TabStop = true;
            this.linklblDocViewExtraFields.Text = "Extra fields to be used for document views";
            this.linklblDocViewExtraFields.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblDocViewExtraFields_LinkClicked);
            // 
            // linklblFilingCabinets
            // 
            this.linklblFilingCabinets.AutoSize = true;
            this.linklblFilingCabinets.Location = new System.Drawing.Point(41, 288);
            this.linklblFilingCabinets.Name = "linklblFilingCabinets";
            this.linklblFilingCabinets.Size = new System.Drawing.Size(75, 13);
            this.linklblFilingCabinets.TabIndex = 13;
            this.linklblFilingCabinets.TabStop = true;
            this.linklblFilingCabinets.Text = "Filing Cabinets";
            this.linklblFilingCabinets.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblFilingCabinets_LinkClicked);
            // 
            // linklblCustomFields
            // 
            this.linklblCustomFields.AutoSize = true;
            this.linklblCustomFields.Location = new System.Drawing.Point(41, 266);
            this.linklblCustomFields.Name = "linklblCustomFields";
            this.linklblCustomFields.Size = new System.Drawing.Size(215, 13);
            this.linklblCustomFields.TabIndex = 12;
            this.linklblCustomFields.TabStop = true;
            this.linklblCustomFields.Text = "Extra fields to be used for document profiling";
            this.linklblCustomFields.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblCustomFields_LinkClicked);
            // 
            // linklblCustomCategories
            // 
            this.linklblCustomCategories.AutoSize = true;
            this.linklblCustomCategories.Location = new System.Drawing.Point(41, 244);
            this.linklblCustomCategories.Name = "linklblCustomCategories";
            this.linklblCustomCategories.Size = new System.Drawing.Size(208, 13);
            this.linklblCustomCategories.TabIndex = 11;
            this.linklblCustomCategories.TabStop = true;
            this.linklblCustomCategories.Text = "Extra lists to be used for document profiling";
            this.linklblCustomCategories.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblCustomCategories_LinkClicked);
            // 
            // linklblAuditTrail
            // 
            this.linklblAuditTrail.AutoSize = true;
            this.linklblAuditTrail.Location = new System.Drawing.Point(41, 222);
            this.linklblAuditTrail.Name = "linklblAuditTrail";
            this.linklblAuditTrail.Size = new System.Drawing.Size(95, 13);
            this.linklblAuditTrail.TabIndex = 10;
            this.linklblAuditTrail.TabStop = true;
            this.linklblAuditTrail.Text = "Audit Trail Settings";
            this.linklblAuditTrail.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblAuditTrail_LinkClicked);
            // 
            // linklblDocLocations
            // 
            this.linklblDocLocations.AutoSize = true;
            this.linklblDocLocations.Location = new System.Drawing.Point(41, 200);
            this.linklblDocLocations.Name = "linklblDocLocations";
            this.linklblDocLocations.Size = new System.Drawing.Size(105, 13);
            this.linklblDocLocations.TabIndex = 9;
            this.linklblDocLocations.TabStop = true;
            this.linklblDocLocations.Text = "Document Locations";
            this.linklblDocLocations.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblDocLocations_LinkClicked);
            // 
            // linklblEmailSettings
            // 
            this.linklblEmailSettings.AutoSize = true;
            this.linklblEmailSettings.Location = new System.Drawing.Point(41, 178);
            this.linklblEmailSettings.Name = "linklblEmailSettings";
            this.linklblEmailSettings.Size = new System.Drawing.Size(73, 13);
            this.linklblEmailSettings.TabIndex = 8;
            this.linklblEmailSettings.TabStop = true;
            this.linklblEmailSettings.Text = "Email Settings";
            this.linklblEmailSettings.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblEmailSettings_LinkClicked);
            // 
            // linklblApplications
            // 
            this.linklblApplications.AutoSize = true;
            this.linklblApplications.Location = new System.Drawing.Point(41, 156);
            this.linklblApplications.Name = "linklblApplications";
            this.linklblApplications.Size = new System.Drawing.Size(64, 13);
            this.linklblApplications.TabIndex = 7;
            this.linklblApplications.TabStop = true;
            this.linklblApplications.Text = "Applications";
            this.linklblApplications.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblApplications_LinkClicked);
            // 
            // linklblDocTypes
            // 
            this.linklblDocTypes.AutoSize = true;
            this.linklblDocTypes.Location = new System.Drawing.Point(41, 134);
            this.linklblDocTypes.Name = "linklblDocTypes";
            this.linklblDocTypes.Size = new System.Drawing.Size(88, 13);
            this.linklblDocTypes.TabIndex = 6;
            this.linklblDocTypes.TabStop = true;
            this.linklblDocTypes.Text = "Document Types";
            this.linklblDocTypes.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblDocTypes_LinkClicked);
            // 
            // linklblFileStore
            // 
            this.linklblFileStore.AutoSize = true;
            this.linklblFileStore.Location = new System.Drawing.Point(41, 112);
            this.linklblFileStore.Name = "linklblFileStore";
            this.linklblFileStore.Size = new System.Drawing.Size(103, 13);
            this.linklblFileStore.TabIndex = 5;
            this.linklblFileStore.TabStop = true;
            this.linklblFileStore.Text = "Document File Store";
            this.linklblFileStore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linklblFileStore_LinkClicked);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(18, 380);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(315, 13);
            this.label17.TabIndex = 4;
            this.label17.Text = "Changes entered on each tab are saved as you move off the tab.";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(18, 399);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(500, 13);
            this.label16.TabIndex = 3;
            this.label16.Text = "It is recommended that all steps are completed initially! However, all details can" +
                " be edited at a later stage.";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(18, 80);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(127, 13);
            this.label15.TabIndex = 2;
            this.label15.Text = "The settings required are:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(18, 62);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(485, 13);
            this.label14.TabIndex = 1;
            this.label14.Text = "This wizard will take you through the steps required to configure Document Manage" +
                "r for your practice.";
            // 
            // tabpgFilestore
            // 
            this.tabpgFilestore.Controls.Add(this.chkIndexOptimising);
            this.tabpgFilestore.Controls.Add(this.tbISPort);
            this.tabpgFilestore.Controls.Add(this.lblIndexingServicePort);
            this.tabpgFilestore.Controls.Add(this.label2);
            this.tabpgFilestore.Controls.Add(this.lbSec);
            this.tabpgFilestore.Controls.Add(this.lbSearchHeader);
            this.tabpgFilestore.Controls.Add(this.tbSearchTimeout);
            this.tabpgFilestore.Controls.Add(this.lbSearchTimeout);
            this.tabpgFilestore.Controls.Add(this.tbFSPort);
            this.tabpgFilestore.Controls.Add(this.label3);
            this.tabpgFilestore.Controls.Add(this.tbFSServer);
            this.tabpgFilestore.Controls.Add(this.lbFSServer);
            this.tabpgFilestore.Controls.Add(this.lbFilestoreNote);
            this.tabpgFilestore.Controls.Add(this.tbFileStore);
            this.tabpgFilestore.Controls.Add(this.lbFilestore);
            this.tabpgFilestore.Location = new System.Drawing.Point(1, 21);
            this.tabpgFilestore.Name = "tabpgFilestore";
            this.tabpgFilestore.Size = new System.Drawing.Size(758, 485);
            this.tabpgFilestore.TabIndex = 4;
            this.tabpgFilestore.Text = "File Store";
            // 
            // chkIndexOptimising
            // 
            this.chkIndexOptimising.AutoSize = true;
            this.chkIndexOptimising.Enabled = false;
            this.chkIndexOptimising.Location = new System.Drawing.Point(40, 139);
            this.chkIndexOptimising.Name = "chkIndexOptimising";
            this.chkIndexOptimising.Size = new System.Drawing.Size(162, 17);
            this.chkIndexOptimising.TabIndex = 56;
            this.chkIndexOptimising.Text = "Enable Indexing Optimization";
            this.chkIndexOptimising.UseVisualStyleBackColor = true;
            // 
            // tbISPort
            // 
            this.tbISPort.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbISPort.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbISPort.Enabled = false;
            this.tbISPort.Image = ((System.Drawing.Image)(resources.GetObject("tbISPort.Image")));
            this.tbISPort.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Center;
            this.tbISPort.Location = new System.Drawing.Point(670, 60);
            this.tbISPort.MandatoryField = true;
            this.tbISPort.Name = "tbISPort";
            this.tbISPort.Size = new System.Drawing.Size(57, 20);
            this.tbISPort.TabIndex = 55;
            this.tbISPort.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // lblIndexingServicePort
            // 
            this.lblIndexingServicePort.AutoSize = true;
            this.lblIndexingServicePort.Location = new System.Drawing.Point(550, 64);
            this.lblIndexingServicePort.Name = "lblIndexingServicePort";
            this.lblIndexingServicePort.Size = new System.Drawing.Size(111, 13);
            this.lblIndexingServicePort.TabIndex = 54;
            this.lblIndexingServicePort.Text = "Indexing Service Port:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(17, 15);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(154, 15);
            this.label2.TabIndex = 53;
            this.label2.Text = "Step 1 of 11: File Store";
            // 
            // lbSec
            // 
            this.lbSec.AutoSize = true;
            this.lbSec.Location = new System.Drawing.Point(292, 190);
            this.lbSec.Name = "lbSec";
            this.lbSec.Size = new System.Drawing.Size(47, 13);
            this.lbSec.TabIndex = 52;
            this.lbSec.Text = "seconds";
            // 
            // lbSearchHeader
            // 
            this.lbSearchHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSearchHeader.Location = new System.Drawing.Point(37, 167);
            this.lbSearchHeader.Name = "lbSearchHeader";
            this.lbSearchHeader.Size = new System.Drawing.Size(567, 16);
            this.lbSearchHeader.TabIndex = 51;
            this.lbSearchHeader.Text = "Please enter the SQL time out in seconds for the Document Search screen.";
            // 
            // tbSearchTimeout
            // 
            this.tbSearchTimeout.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbSearchTimeout.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbSearchTimeout.Image = ((System.Drawing.Image)(resources.GetObject("tbSearchTimeout.Image")));
            this.tbSearchTimeout.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Center;
            this.tbSearchTimeout.Location = new System.Drawing.Point(171, 186);
            this.tbSearchTimeout.MandatoryField = true;
            this.tbSearchTimeout.Name = "tbSearchTimeout";
            this.tbSearchTimeout.Size = new System.Drawing.Size(111, 20);
            this.tbSearchTimeout.TabIndex = 49;
            this.tbSearchTimeout.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // lbSearchTimeout
            // 
            this.lbSearchTimeout.AutoSize = true;
            this.lbSearchTimeout.Location = new System.Drawing.Point(37, 190);
            this.lbSearchTimeout.Name = "lbSearchTimeout";
            this.lbSearchTimeout.Size = new System.Drawing.Size(114, 13);
            this.lbSearchTimeout.TabIndex = 50;
            this.lbSearchTimeout.Text = "Search SQL Time Out:";
            // 
            // tbFSPort
            // 
            this.tbFSPort.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbFSPort.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbFSPort.Enabled = false;
            this.tbFSPort.Image = ((System.Drawing.Image)(resources.GetObject("tbFSPort.Image")));
            this.tbFSPort.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Center;
            this.tbFSPort.Location = new System.Drawing.Point(455, 60);
            this.tbFSPort.MandatoryField = true;
            this.tbFSPort.Name = "tbFSPort";
            this.tbFSPort.Size = new System.Drawing.Size(57, 20);
            this.tbFSPort.TabIndex = 2;
            this.tbFSPort.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(337, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(110, 13);
            this.label3.TabIndex = 48;
            this.label3.Text = "File Store Server Port:";
            // 
            // tbFSServer
            // 
            this.tbFSServer.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbFSServer.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbFSServer.Image = ((System.Drawing.Image)(resources.GetObject("tbFSServer.Image")));
            this.tbFSServer.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Center;
            this.tbFSServer.Location = new System.Drawing.Point(168, 60);
            this.tbFSServer.MandatoryField = true;
            this.tbFSServer.Name = "tbFSServer";
            this.tbFSServer.Size = new System.Drawing.Size(151, 20);
            this.tbFSServer.TabIndex = 1;
            this.tbFSServer.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // lbFSServer
            // 
            this.lbFSServer.AutoSize = true;
            this.lbFSServer.Location = new System.Drawing.Point(34, 64);
            this.lbFSServer.Name = "lbFSServer";
            this.lbFSServer.Size = new System.Drawing.Size(88, 13);
            this.lbFSServer.TabIndex = 46;
            this.lbFSServer.Text = "File Store Server:";
            // 
            // lbFilestoreNote
            // 
            this.lbFilestoreNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbFilestoreNote.Location = new System.Drawing.Point(168, 115);
            this.lbFilestoreNote.Name = "lbFilestoreNote";
            this.lbFilestoreNote.Size = new System.Drawing.Size(550, 16);
            this.lbFilestoreNote.TabIndex = 44;
            this.lbFilestoreNote.Text = "The File Store location must be a directory on the File Store Server machine.";
            // 
            // tbFileStore
            // 
            this.tbFileStore.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFileStore.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbFileStore.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbFileStore.Enabled = false;
            this.tbFileStore.Image = ((System.Drawing.Image)(resources.GetObject("tbFileStore.Image")));
            this.tbFileStore.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Center;
            this.tbFileStore.Location = new System.Drawing.Point(168, 90);
            this.tbFileStore.MandatoryField = true;
            this.tbFileStore.Name = "tbFileStore";
            this.tbFileStore.Size = new System.Drawing.Size(566, 20);
            this.tbFileStore.TabIndex = 3;
            this.tbFileStore.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // lbFilestore
            // 
            this.lbFilestore.AutoSize = true;
            this.lbFilestore.Location = new System.Drawing.Point(34, 90);
            this.lbFilestore.Name = "lbFilestore";
            this.lbFilestore.Size = new System.Drawing.Size(94, 13);
            this.lbFilestore.TabIndex = 42;
            this.lbFilestore.Text = "File Store location:";
            // 
            // tabpgDocumenttypes
            // 
            this.tabpgDocumenttypes.Controls.Add(this.label4);
            this.tabpgDocumenttypes.Controls.Add(this.btnDeleteDocumentType);
            this.tabpgDocumenttypes.Controls.Add(this.btnAddDocumentType);
            this.tabpgDocumenttypes.Controls.Add(this.ctrlDMDocumentTypes);
            this.tabpgDocumenttypes.Controls.Add(this.gridDocumentTypes);
            this.tabpgDocumenttypes.Location = new System.Drawing.Point(1, 21);
            this.tabpgDocumenttypes.Name = "tabpgDocumenttypes";
            this.tabpgDocumenttypes.Size = new System.Drawing.Size(758, 485);
            this.tabpgDocumenttypes.TabIndex = 3;
            this.tabpgDocumenttypes.Text = "Document Types";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(17, 15);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(198, 15);
            this.label4.TabIndex = 54;
            this.label4.Text = "Step 2 of 11: Document Types";
            // 
            // btnDeleteDocumentType
            // 
            this.btnDeleteDocumentType.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteDocumentType.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteDocumentType.Image")));
            this.btnDeleteDocumentType.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnDeleteDocumentType.ImageIndex = 1;
            this.btnDeleteDocumentType.Location = new System.Drawing.Point(20, 93);
            this.btnDeleteDocumentType.Name = "btnDeleteDocumentType";
            this.btnDeleteDocumentType.Size = new System.Drawing.Size(26, 26);
            this.btnDeleteDocumentType.TabIndex = 29;
            this.btnDeleteDocumentType.ToolTipText = "Delete document type";
            this.btnDeleteDocumentType.Click += new System.EventHandler(this.btnDeleteDocumentType_Click);
            // 
            // btnAddDocumentType
            // 
            this.btnAddDocumentType.Image = ((System.Drawing.Image)(resources.GetObject("btnAddDocumentType.Image")));
            this.btnAddDocumentType.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnAddDocumentType.Location = new System.Drawing.Point(20, 61);
            this.btnAddDocumentType.Name = "btnAddDocumentType";
            this.btnAddDocumentType.Size = new System.Drawing.Size(26, 26);
            this.btnAddDocumentType.TabIndex = 28;
            this.btnAddDocumentType.ToolTipText = "Add document type";
            this.btnAddDocumentType.Click += new System.EventHandler(this.btnAddDocumentType_Click);
            // 
            // ctrlDMDocumentTypes
            // 
            this.ctrlDMDocumentTypes.Active = false;
            this.ctrlDMDocumentTypes.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlDMDocumentTypes.AutoSize = true;
            this.ctrlDMDocumentTypes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ctrlDMDocumentTypes.BackColor = System.Drawing.Color.White;
            this.ctrlDMDocumentTypes.CurrentApplicationKey = ((VALNEVIK.KM.Lib.Core.BePrimaryKey)(resources.GetObject("ctrlDMDocumentTypes.CurrentApplicationKey")));
            this.ctrlDMDocumentTypes.Details = "";
            this.ctrlDMDocumentTypes.DocumentTypeName = "";
            this.ctrlDMDocumentTypes.Location = new System.Drawing.Point(258, 61);
            this.ctrlDMDocumentTypes.Name = "ctrlDMDocumentTypes";
            this.ctrlDMDocumentTypes.Size = new System.Drawing.Size(497, 289);
            this.ctrlDMDocumentTypes.TabIndex = 16;
            this.ctrlDMDocumentTypes.VisibleToDocumentManager = false;
            // 
            // gridDocumentTypes
            // 
            this.gridDocumentTypes.AllowColumnDrag = false;
            this.gridDocumentTypes.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridDocumentTypes.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridDocumentTypes.AlternatingColors = true;
            this.gridDocumentTypes.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridDocumentTypes.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.gridDocumentTypes.ColumnAutoResize = true;
            this.gridDocumentTypes.Cursor = System.Windows.Forms.Cursors.Default;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.gridDocumentTypes.DesignTimeLayout = gridEXLayout1;
            this.gridDocumentTypes.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Borderless;
            this.gridDocumentTypes.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.gridDocumentTypes.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridDocumentTypes.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridDocumentTypes.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridDocumentTypes.GridLineColor = System.Drawing.SystemColors.ScrollBar;
            this.gridDocumentTypes.GroupByBoxVisible = false;
            this.gridDocumentTypes.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Office2007;
            this.gridDocumentTypes.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridDocumentTypes.Location = new System.Drawing.Point(52, 62);
            this.gridDocumentTypes.Name = "gridDocumentTypes";
            this.gridDocumentTypes.RowWithErrorsFormatStyle.ForeColor = System.Drawing.Color.MediumPurple;
            this.gridDocumentTypes.SelectedFormatStyle.Blend = 0.5F;
            this.gridDocumentTypes.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridDocumentTypes.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridDocumentTypes.Size = new System.Drawing.Size(200, 406);
            this.gridDocumentTypes.TabIndex = 15;
            this.gridDocumentTypes.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.gridDocumentTypes.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridDocumentTypes.VisualStyleAreas.CheckBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridDocumentTypes.VisualStyleAreas.ControlBorderStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridDocumentTypes.VisualStyleAreas.EditControlsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridDocumentTypes.VisualStyleAreas.GroupByBoxStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridDocumentTypes.VisualStyleAreas.GroupRowsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridDocumentTypes.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridDocumentTypes.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridDocumentTypes.VisualStyleAreas.TreeGliphsStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridDocumentTypes.SelectionChanged += new System.EventHandler(this.gridDocumentTypes_SelectionChanged);
            // 
            // tabpgApplication
            // 
            this.tabpgApplication.Controls.Add(this.chkShowReferenceNumber);
            this.tabpgApplication.Controls.Add(this.label5);
            this.tabpgApplication.Controls.Add(this.gridApplication);
            this.tabpgApplication.Location = new System.Drawing.Point(1, 21);
            this.tabpgApplication.Name = "tabpgApplication";
            this.tabpgApplication.Size = new System.Drawing.Size(758, 485);
            this.tabpgApplication.TabIndex = 5;
            this.tabpgApplication.Text = "Applications";
            this.tabpgApplication.Visible = false;
            // 
            // chkShowReferenceNumber
            // 
            this.chkShowReferenceNumber.Location = new System.Drawing.Point(17, 462);
            this.chkShowReferenceNumber.Name = "chkShowReferenceNumber";
            this.chkShowReferenceNumber.Size = new System.Drawing.Size(320, 23);
            this.chkShowReferenceNumber.TabIndex = 55;
            this.chkShowReferenceNumber.Text = "Show reference number in footer for MS Excel documents";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(17, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(170, 15);
            this.label5.TabIndex = 54;
            this.label5.Text = "Step 3 of 11: Applications";
            // 
            // gridApplication
            // 
            this.gridApplication.AcceptsEscape = false;
            this.gridApplication.AlternatingColors = true;
            this.gridApplication.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridApplication.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridApplication.ColumnAutoResize = true;
            this.gridApplication.Cursor = System.Windows.Forms.Cursors.Default;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.gridApplication.DesignTimeLayout = gridEXLayout2;
            this.gridApplication.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Borderless;
            this.gridApplication.EnterKeyBehavior = Janus.Windows.GridEX.EnterKeyBehavior.ControlNavigation;
            this.gridApplication.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.gridApplication.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridApplication.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridApplication.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridApplication.GridLineColor = System.Drawing.SystemColors.ScrollBar;
            this.gridApplication.GroupByBoxVisible = false;
            this.gridApplication.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Office2007;
            this.gridApplication.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridApplication.Location = new System.Drawing.Point(17, 65);
            this.gridApplication.Name = "gridApplication";
            this.gridApplication.SelectedFormatStyle.Blend = 0.5F;
            this.gridApplication.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridApplication.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridApplication.Size = new System.Drawing.Size(717, 390);
            this.gridApplication.TabIndex = 2;
            this.gridApplication.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.gridApplication.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridApplication.CellValueChanged += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridApplication_CellValueChanged);
            this.gridApplication.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridApplication_FormattingRow);
            this.gridApplication.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gridApplication_EditingCell);
            // 
            // tabpgEmailSettings
            // 
            this.tabpgEmailSettings.Controls.Add(this.gbDefaultEmailAttachType);
            this.tabpgEmailSettings.Controls.Add(this.label6);
            this.tabpgEmailSettings.Controls.Add(this.gbRegisteredDomains);
            this.tabpgEmailSettings.Controls.Add(this.gbDraftEmails);
            this.tabpgEmailSettings.Controls.Add(this.gbExernalEmailSettings);
            this.tabpgEmailSettings.Location = new System.Drawing.Point(1, 21);
            this.tabpgEmailSettings.Name = "tabpgEmailSettings";
            this.tabpgEmailSettings.Size = new System.Drawing.Size(758, 547);
            this.tabpgEmailSettings.TabIndex = 0;
            this.tabpgEmailSettings.Text = "Email Settings";
            // 
            // gbDefaultEmailAttachType
            // 
            this.gbDefaultEmailAttachType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDefaultEmailAttachType.Controls.Add(this.rbEmailAttachmentBasedOnTeamEmail);
            this.gbDefaultEmailAttachType.Controls.Add(this.rbEmailAttachmentAsDocument);
            this.gbDefaultEmailAttachType.Controls.Add(this.rbEmailAttachmentAsLink);
            this.gbDefaultEmailAttachType.Location = new System.Drawing.Point(17, 208);
            this.gbDefaultEmailAttachType.Name = "gbDefaultEmailAttachType";
            this.gbDefaultEmailAttachType.Size = new System.Drawing.Size(647, 91);
            this.gbDefaultEmailAttachType.TabIndex = 2;
            this.gbDefaultEmailAttachType.Text = "Default email attachment type";
            // 
            // rbEmailAttachmentAsDocument
            // 
            this.rbEmailAttachmentAsDocument.CheckedValue = "D";
            this.rbEmailAttachmentAsDocument.Location = new System.Drawing.Point(23, 40);
            this.rbEmailAttachmentAsDocument.Name = "rbEmailAttachmentAsDocument";
            this.rbEmailAttachmentAsDocument.Size = new System.Drawing.Size(81, 23);
            this.rbEmailAttachmentAsDocument.TabIndex = 2;
            this.rbEmailAttachmentAsDocument.TabStop = false;
            this.rbEmailAttachmentAsDocument.Text = "Document";
            // 
            // rbEmailAttachmentAsLink
            // 
            this.rbEmailAttachmentAsLink.CheckedValue = "L";
            this.rbEmailAttachmentAsLink.Location = new System.Drawing.Point(23, 17);
            this.rbEmailAttachmentAsLink.Name = "rbEmailAttachmentAsLink";
            this.rbEmailAttachmentAsLink.Size = new System.Drawing.Size(73, 23);
            this.rbEmailAttachmentAsLink.TabIndex = 1;
            this.rbEmailAttachmentAsLink.TabStop = false;
            this.rbEmailAttachmentAsLink.Tag = "";
            this.rbEmailAttachmentAsLink.Text = "Link";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(17, 15);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(185, 15);
            this.label6.TabIndex = 54;
            this.label6.Text = "Step 4 of 11: Email Settings";
            // 
            // gbRegisteredDomains
            // 
            this.gbRegisteredDomains.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbRegisteredDomains.Controls.Add(this.lblDomainRules2);
            this.gbRegisteredDomains.Controls.Add(this.txtRegisteredDomains);
            this.gbRegisteredDomains.Controls.Add(this.lblDomainRules);
            this.gbRegisteredDomains.Location = new System.Drawing.Point(17, 400);
            this.gbRegisteredDomains.Name = "gbRegisteredDomains";
            this.gbRegisteredDomains.Size = new System.Drawing.Size(647, 134);
            this.gbRegisteredDomains.TabIndex = 4;
            this.gbRegisteredDomains.Text = "Practice Registered Domains";
            // 
            // lblDomainRules2
            // 
            this.lblDomainRules2.AutoSize = true;
            this.lblDomainRules2.Location = new System.Drawing.Point(16, 40);
            this.lblDomainRules2.Name = "lblDomainRules2";
            this.lblDomainRules2.Size = new System.Drawing.Size(421, 13);
            this.lblDomainRules2.TabIndex = 29;
            this.lblDomainRules2.Text = "Enter the domains in comma delimited format. For example @valnevik.com, @valnevik.com.au" +
                "";
            // 
            // txtRegisteredDomains
            // 
            this.txtRegisteredDomains.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtRegisteredDomains.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtRegisteredDomains.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtRegisteredDomains.Location = new System.Drawing.Point(19, 63);
            this.txtRegisteredDomains.MandatoryField = false;
            this.txtRegisteredDomains.MaxLength = 1000;
            this.txtRegisteredDomains.Multiline = true;
            this.txtRegisteredDomains.Name = "txtRegisteredDomains";
            this.txtRegisteredDomains.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtRegisteredDomains.Size = new System.Drawing.Size(612, 59);
            this.txtRegisteredDomains.TabIndex = 1;
            this.txtRegisteredDomains.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // lblDomainRules
            // 
            this.lblDomainRules.AutoSize = true;
            this.lblDomainRules.Location = new System.Drawing.Point(16, 24);
            this.lblDomainRules.Name = "lblDomainRules";
            this.lblDomainRules.Size = new System.Drawing.Size(549, 13);
            this.lblDomainRules.TabIndex = 28;
            this.lblDomainRules.Text = "Enter the registered domains that are used for team member (internal) emails only" +
                " (eg. @valnevik.com, @hotmail.com). ";
            // 
            // gbDraftEmails
            // 
            this.gbDraftEmails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDraftEmails.Controls.Add(this.rbNone);
            this.gbDraftEmails.Controls.Add(this.rbMandatory);
            this.gbDraftEmails.Controls.Add(this.rbOptional);
            this.gbDraftEmails.Location = new System.Drawing.Point(17, 305);
            this.gbDraftEmails.Name = "gbDraftEmails";
            this.gbDraftEmails.Size = new System.Drawing.Size(647, 86);
            this.gbDraftEmails.TabIndex = 3;
            this.gbDraftEmails.Text = "Save Draft Emails in VALNEVIK Document Manager";
            // 
            // rbNone
            // 
            this.rbNone.CheckedValue = "N";
            this.rbNone.Location = new System.Drawing.Point(23, 57);
            this.rbNone.Name = "rbNone";
            this.rbNone.Size = new System.Drawing.Size(104, 23);
            this.rbNone.TabIndex = 3;
            this.rbNone.TabStop = false;
            this.rbNone.Text = "None";
            // 
            // rbMandatory
            // 
            this.rbMandatory.CheckedValue = "M";
            this.rbMandatory.Location = new System.Drawing.Point(23, 37);
            this.rbMandatory.Name = "rbMandatory";
            this.rbMandatory.Size = new System.Drawing.Size(81, 23);
            this.rbMandatory.TabIndex = 2;
            this.rbMandatory.TabStop = false;
            this.rbMandatory.Text = "Mandatory";
            // 
            // rbOptional
            // 
            this.rbOptional.CheckedValue = "O";
            this.rbOptional.Location = new System.Drawing.Point(23, 17);
            this.rbOptional.Name = "rbOptional";
            this.rbOptional.Size = new System.Drawing.Size(73, 23);
            this.rbOptional.TabIndex = 1;
            this.rbOptional.TabStop = false;
            this.rbOptional.Tag = "";
            this.rbOptional.Text = "Optional";
            // 
            // gbExernalEmailSettings
            // 
            this.gbExernalEmailSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbExernalEmailSettings.Controls.Add(this.chkAllEmailApproved);
            this.gbExernalEmailSettings.Controls.Add(this.chkAutoLinkSendEmail);
            this.gbExernalEmailSettings.Controls.Add(this.chkShowReferenceExternalEmail);
            this.gbExernalEmailSettings.Controls.Add(this.chkSaveExternalEmails);
            this.gbExernalEmailSettings.Controls.Add(this.cbDefaultEmailDocumentType);
            this.gbExernalEmailSettings.Controls.Add(this.lblDefaultEmailDocumentType);
            this.gbExernalEmailSettings.Location = new System.Drawing.Point(17, 53);
            this.gbExernalEmailSettings.Name = "gbExernalEmailSettings";
            this.gbExernalEmailSettings.Size = new System.Drawing.Size(647, 149);
            this.gbExernalEmailSettings.TabIndex = 1;
            this.gbExernalEmailSettings.Text = "External Email Settings";
            // 
            // chkAllEmailApproved
            // 
            this.chkAllEmailApproved.Location = new System.Drawing.Point(25, 87);
            this.chkAllEmailApproved.Name = "chkAllEmailApproved";
            this.chkAllEmailApproved.Size = new System.Drawing.Size(260, 23);
            this.chkAllEmailApproved.TabIndex = 5;
            this.chkAllEmailApproved.Text = "All emails must be approved";
            // 
            // chkAutoLinkSendEmail
            // 
            this.chkAutoLinkSendEmail.Location = new System.Drawing.Point(25, 65);
            this.chkAutoLinkSendEmail.Name = "chkAutoLinkSendEmail";
            this.chkAutoLinkSendEmail.Size = new System.Drawing.Size(260, 23);
            this.chkAutoLinkSendEmail.TabIndex = 4;
            this.chkAutoLinkSendEmail.Text = "Automatically Link Sent Document to Email";
            // 
            // chkShowReferenceExternalEmail
            // 
            this.chkShowReferenceExternalEmail.Location = new System.Drawing.Point(25, 42);
            this.chkShowReferenceExternalEmail.Name = "chkShowReferenceExternalEmail";
            this.chkShowReferenceExternalEmail.Size = new System.Drawing.Size(546, 23);
            this.chkShowReferenceExternalEmail.TabIndex = 3;
            this.chkShowReferenceExternalEmail.Text = "Show reference number for external emails generated from Document Manager";
            // 
            // chkSaveExternalEmails
            // 
            this.chkSaveExternalEmails.Location = new System.Drawing.Point(25, 19);
            this.chkSaveExternalEmails.Name = "chkSaveExternalEmails";
            this.chkSaveExternalEmails.Size = new System.Drawing.Size(292, 23);
            this.chkSaveExternalEmails.TabIndex = 2;
            this.chkSaveExternalEmails.Text = "Save all external emails in VALNEVIK Document Manager";
            // 
            // cbDefaultEmailDocumentType
            // 
            this.cbDefaultEmailDocumentType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbDefaultEmailDocumentType.Location = new System.Drawing.Point(187, 116);
            this.cbDefaultEmailDocumentType.Name = "cbDefaultEmailDocumentType";
            this.cbDefaultEmailDocumentType.Size = new System.Drawing.Size(233, 20);
            this.cbDefaultEmailDocumentType.TabIndex = 7;
            // 
            // lblDefaultEmailDocumentType
            // 
            this.lblDefaultEmailDocumentType.AutoSize = true;
            this.lblDefaultEmailDocumentType.Location = new System.Drawing.Point(21, 117);
            this.lblDefaultEmailDocumentType.Name = "lblDefaultEmailDocumentType";
            this.lblDefaultEmailDocumentType.Size = new System.Drawing.Size(144, 13);
            this.lblDefaultEmailDocumentType.TabIndex = 6;
            this.lblDefaultEmailDocumentType.Text = "Default email document type:";
            // 
            // tabpgDocumentLocations
            // 
            this.tabpgDocumentLocations.Controls.Add(this.uiGroupBox3);
            this.tabpgDocumentLocations.Controls.Add(this.label7);
            this.tabpgDocumentLocations.Controls.Add(this.gbExport);
            this.tabpgDocumentLocations.Controls.Add(this.gbCheckout);
            this.tabpgDocumentLocations.Location = new System.Drawing.Point(1, 21);
            this.tabpgDocumentLocations.Name = "tabpgDocumentLocations";
            this.tabpgDocumentLocations.Size = new System.Drawing.Size(758, 547);
            this.tabpgDocumentLocations.TabIndex = 2;
            this.tabpgDocumentLocations.Text = "Document Locations";
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox3.Controls.Add(this.tbDaysToDelete);
            this.uiGroupBox3.Controls.Add(this.label30);
            this.uiGroupBox3.Location = new System.Drawing.Point(16, 375);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(730, 90);
            this.uiGroupBox3.TabIndex = 55;
            this.uiGroupBox3.Text = "Document Manager Log Files";
            // 
            // tbDaysToDelete
            // 
            this.tbDaysToDelete.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbDaysToDelete.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbDaysToDelete.Image = ((System.Drawing.Image)(resources.GetObject("tbDaysToDelete.Image")));
            this.tbDaysToDelete.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Center;
            this.tbDaysToDelete.Location = new System.Drawing.Point(26, 28);
            this.tbDaysToDelete.MandatoryField = true;
            this.tbDaysToDelete.Name = "tbDaysToDelete";
            this.tbDaysToDelete.Size = new System.Drawing.Size(111, 20);
            this.tbDaysToDelete.TabIndex = 50;
            this.tbDaysToDelete.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // label30
            // 
            this.label30.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.label30.Location = new System.Drawing.Point(23, 56);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(686, 20);
            this.label30.TabIndex = 32;
            this.label30.Text = "You can specify the days to delete the log files. Minimum 30 days.";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(17, 15);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(223, 15);
            this.label7.TabIndex = 54;
            this.label7.Text = "Step 5 of 11: Document Locations";
            // 
            // gbExport
            // 
            this.gbExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbExport.Controls.Add(this.lbExportLocationNote);
            this.gbExport.Controls.Add(this.txtDefaultExportLocation);
            this.gbExport.Location = new System.Drawing.Point(16, 235);
            this.gbExport.Name = "gbExport";
            this.gbExport.Size = new System.Drawing.Size(730, 120);
            this.gbExport.TabIndex = 33;
            this.gbExport.Text = "Practice Export Location";
            // 
            // lbExportLocationNote
            // 
            this.lbExportLocationNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbExportLocationNote.Location = new System.Drawing.Point(23, 56);
            this.lbExportLocationNote.Name = "lbExportLocationNote";
            this.lbExportLocationNote.Size = new System.Drawing.Size(686, 48);
            this.lbExportLocationNote.TabIndex = 32;
            this.lbExportLocationNote.Text = resources.GetString("lbExportLocationNote.Text");
            // 
            // txtDefaultExportLocation
            // 
            this.txtDefaultExportLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefaultExportLocation.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtDefaultExportLocation.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtDefaultExportLocation.Location = new System.Drawing.Point(26, 28);
            this.txtDefaultExportLocation.MandatoryField = false;
            this.txtDefaultExportLocation.Name = "txtDefaultExportLocation";
            this.txtDefaultExportLocation.Size = new System.Drawing.Size(686, 20);
            this.txtDefaultExportLocation.TabIndex = 13;
            this.txtDefaultExportLocation.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // gbCheckout
            // 
            this.gbCheckout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCheckout.Controls.Add(this.lbCheckoutLocationNote);
            this.gbCheckout.Controls.Add(this.radPractiveCheckoutLocation);
            this.gbCheckout.Controls.Add(this.lbVALNEVIKLocationNote);
            this.gbCheckout.Controls.Add(this.radVALNEVIKDefaultLocation);
            this.gbCheckout.Controls.Add(this.txtDefaultCheckOutLocation);
            this.gbCheckout.Location = new System.Drawing.Point(16, 50);
            this.gbCheckout.Name = "gbCheckout";
            this.gbCheckout.Size = new System.Drawing.Size(730, 169);
            this.gbCheckout.TabIndex = 32;
            this.gbCheckout.Text = "Practice Check Out Location";
            // 
            // lbCheckoutLocationNote
            // 
            this.lbCheckoutLocationNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCheckoutLocationNote.Location = new System.Drawing.Point(51, 121);
            this.lbCheckoutLocationNote.Name = "lbCheckoutLocationNote";
            this.lbCheckoutLocationNote.Size = new System.Drawing.Size(661, 45);
            this.lbCheckoutLocationNote.TabIndex = 32;
            this.lbCheckoutLocationNote.Text = "You can specify a local path for each user, e.g. C:\\Data\\VALNEVIK\\DMCheckedOut, or a sh" +
                "ared network location for the checked out documents, e.g. S:\\Data\\VALNEVIK\\DMChecke" +
                "dOut";
            // 
            // radPractiveCheckoutLocation
            // 
            this.radPractiveCheckoutLocation.Location = new System.Drawing.Point(29, 73);
            this.radPractiveCheckoutLocation.Name = "radPractiveCheckoutLocation";
            this.radPractiveCheckoutLocation.Size = new System.Drawing.Size(406, 23);
            this.radPractiveCheckoutLocation.TabIndex = 31;
            this.radPractiveCheckoutLocation.TabStop = false;
            this.radPractiveCheckoutLocation.Text = "Practice set location (fixed location for all users)";
            // 
            // lbVALNEVIKLocationNote
            // 
            this.lbVALNEVIKLocationNote.AutoSize = true;
            this.lbVALNEVIKLocationNote.Location = new System.Drawing.Point(48, 43);
            this.lbVALNEVIKLocationNote.Name = "lbVALNEVIKLocationNote";
            this.lbVALNEVIKLocationNote.Size = new System.Drawing.Size(416, 13);
            this.lbVALNEVIKLocationNote.TabIndex = 30;
            this.lbVALNEVIKLocationNote.Text = "C:\\Documents and Settings\\<UserName>\\My Documents\\VALNEVIK\\Document Manager";
            // 
            // radVALNEVIKDefaultLocation
            // 
            this.radVALNEVIKDefaultLocation.Location = new System.Drawing.Point(29, 21);
            this.radVALNEVIKDefaultLocation.Name = "radVALNEVIKDefaultLocation";
            this.radVALNEVIKDefaultLocation.Size = new System.Drawing.Size(363, 21);
            this.radVALNEVIKDefaultLocation.TabIndex = 29;
            this.radVALNEVIKDefaultLocation.TabStop = false;
            this.radVALNEVIKDefaultLocation.Text = "VALNEVIK default location";
            // 
            // txtDefaultCheckOutLocation
            // 
            this.txtDefaultCheckOutLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtDefaultCheckOutLocation.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtDefaultCheckOutLocation.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtDefaultCheckOutLocation.Location = new System.Drawing.Point(51, 98);
            this.txtDefaultCheckOutLocation.MandatoryField = false;
            this.txtDefaultCheckOutLocation.Name = "txtDefaultCheckOutLocation";
            this.txtDefaultCheckOutLocation.Size = new System.Drawing.Size(661, 20);
            this.txtDefaultCheckOutLocation.TabIndex = 10;
            this.txtDefaultCheckOutLocation.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtDefaultCheckOutLocation.Click += new System.EventHandler(this.txtDefaultCheckOutLocation_Click);
            // 
            // tabpgAuditTrail
            // 
            this.tabpgAuditTrail.Controls.Add(this.label13);
            this.tabpgAuditTrail.Controls.Add(this.auditTrailSetupControl);
            this.tabpgAuditTrail.Location = new System.Drawing.Point(1, 21);
            this.tabpgAuditTrail.Name = "tabpgAuditTrail";
            this.tabpgAuditTrail.Size = new System.Drawing.Size(758, 485);
            this.tabpgAuditTrail.TabIndex = 12;
            this.tabpgAuditTrail.Text = "Audit Trail Settings";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(17, 15);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(157, 15);
            this.label13.TabIndex = 55;
            this.label13.Text = "Step 6 of 11: Audit Trail";
            // 
            // auditTrailSetupControl
            // 
            this.auditTrailSetupControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.auditTrailSetupControl.BackColor = System.Drawing.Color.White;
            this.auditTrailSetupControl.Location = new System.Drawing.Point(3, 44);
            this.auditTrailSetupControl.Name = "auditTrailSetupControl";
            this.auditTrailSetupControl.Size = new System.Drawing.Size(752, 438);
            this.auditTrailSetupControl.TabIndex = 0;
            // 
            // tabpgDocCatFields
            // 
            this.tabpgDocCatFields.Controls.Add(this.panelCustomCategories);
            this.tabpgDocCatFields.Controls.Add(this.label8);
            this.tabpgDocCatFields.Location = new System.Drawing.Point(1, 21);
            this.tabpgDocCatFields.Name = "tabpgDocCatFields";
            this.tabpgDocCatFields.Size = new System.Drawing.Size(758, 485);
            this.tabpgDocCatFields.TabIndex = 7;
            this.tabpgDocCatFields.Text = "Document Extra Lists";
            // 
            // panelCustomCategories
            // 
            this.panelCustomCategories.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCustomCategories.AutoSize = true;
            this.panelCustomCategories.Location = new System.Drawing.Point(20, 55);
            this.panelCustomCategories.Name = "panelCustomCategories";
            this.panelCustomCategories.Size = new System.Drawing.Size(723, 417);
            this.panelCustomCategories.TabIndex = 55;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(17, 15);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(335, 15);
            this.label8.TabIndex = 54;
            this.label8.Text = "Step 7 of 11: Extra lists used for document profiling";
            // 
            // tabpgDocExtraFields
            // 
            this.tabpgDocExtraFields.Controls.Add(this.panelCustomFields);
            this.tabpgDocExtraFields.Controls.Add(this.label9);
            this.tabpgDocExtraFields.Location = new System.Drawing.Point(1, 21);
            this.tabpgDocExtraFields.Name = "tabpgDocExtraFields";
            this.tabpgDocExtraFields.Size = new System.Drawing.Size(758, 485);
            this.tabpgDocExtraFields.TabIndex = 8;
            this.tabpgDocExtraFields.Text = "Document Extra Fields";
            // 
            // panelCustomFields
            // 
            this.panelCustomFields.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCustomFields.Location = new System.Drawing.Point(20, 55);
            this.panelCustomFields.Name = "panelCustomFields";
            this.panelCustomFields.Size = new System.Drawing.Size(721, 413);
            this.panelCustomFields.TabIndex = 56;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.Location = new System.Drawing.Point(17, 15);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(344, 15);
            this.label9.TabIndex = 54;
            this.label9.Text = "Step 8 of 11: Extra fields used for document profiling";
            // 
            // tabpgFililngCabinets
            // 
            this.tabpgFililngCabinets.Controls.Add(this.label10);
            this.tabpgFililngCabinets.Controls.Add(this.gridFilingCabinet);
            this.tabpgFililngCabinets.Controls.Add(this.filingCabinetMaintainceControl);
            this.tabpgFililngCabinets.Location = new System.Drawing.Point(1, 21);
            this.tabpgFililngCabinets.Name = "tabpgFililngCabinets";
            this.tabpgFililngCabinets.Size = new System.Drawing.Size(758, 485);
            this.tabpgFililngCabinets.TabIndex = 9;
            this.tabpgFililngCabinets.Text = "Filing Cabinets";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(17, 15);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(188, 15);
            this.label10.TabIndex = 54;
            this.label10.Text = "Step 9 of 11: Filing Cabinets";
            // 
            // gridFilingCabinet
            // 
            this.gridFilingCabinet.AlternatingColors = true;
            this.gridFilingCabinet.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridFilingCabinet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.gridFilingCabinet.ColumnAutoResize = true;
            this.gridFilingCabinet.Cursor = System.Windows.Forms.Cursors.Default;
            gridEXLayout3.LayoutString = resources.GetString("gridEXLayout3.LayoutString");
            this.gridFilingCabinet.DesignTimeLayout = gridEXLayout3;
            this.gridFilingCabinet.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.gridFilingCabinet.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridFilingCabinet.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridFilingCabinet.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridFilingCabinet.GridLineColor = System.Drawing.SystemColors.ScrollBar;
            this.gridFilingCabinet.GroupByBoxVisible = false;
            this.gridFilingCabinet.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Office2007;
            this.gridFilingCabinet.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridFilingCabinet.Location = new System.Drawing.Point(21, 55);
            this.gridFilingCabinet.Name = "gridFilingCabinet";
            this.gridFilingCabinet.SelectedFormatStyle.Blend = 0.5F;
            this.gridFilingCabinet.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridFilingCabinet.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridFilingCabinet.Size = new System.Drawing.Size(182, 424);
            this.gridFilingCabinet.TabIndex = 4;
            this.gridFilingCabinet.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.gridFilingCabinet.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridFilingCabinet.SelectionChanged += new System.EventHandler(this.gridFilingCabinet_SelectionChanged);
            // 
            // filingCabinetMaintainceControl
            // 
            this.filingCabinetMaintainceControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filingCabinetMaintainceControl.BackColor = System.Drawing.Color.White;
            this.filingCabinetMaintainceControl.Location = new System.Drawing.Point(209, 55);
            this.filingCabinetMaintainceControl.Name = "filingCabinetMaintainceControl";
            this.filingCabinetMaintainceControl.Size = new System.Drawing.Size(528, 427);
            this.filingCabinetMaintainceControl.TabIndex = 5;
            // 
            // tabpgDocViewExtraFields
            // 
            this.tabpgDocViewExtraFields.Controls.Add(this.label11);
            this.tabpgDocViewExtraFields.Controls.Add(this.lbHeader);
            this.tabpgDocViewExtraFields.Controls.Add(this.tbViewName);
            this.tabpgDocViewExtraFields.Controls.Add(this.lbViewName);
            this.tabpgDocViewExtraFields.Controls.Add(this.lbFCSecuritySettings);
            this.tabpgDocViewExtraFields.Controls.Add(this.lbAvailSecurityGroup);
            this.tabpgDocViewExtraFields.Controls.Add(this.btnUnLinkAll);
            this.tabpgDocViewExtraFields.Controls.Add(this.btnUnLink);
            this.tabpgDocViewExtraFields.Controls.Add(this.btnLinkAll);
            this.tabpgDocViewExtraFields.Controls.Add(this.btnLink);
            this.tabpgDocViewExtraFields.Controls.Add(this.gridViewField);
            this.tabpgDocViewExtraFields.Controls.Add(this.gridAvailField);
            this.tabpgDocViewExtraFields.Location = new System.Drawing.Point(1, 21);
            this.tabpgDocViewExtraFields.Name = "tabpgDocViewExtraFields";
            this.tabpgDocViewExtraFields.Size = new System.Drawing.Size(758, 485);
            this.tabpgDocViewExtraFields.TabIndex = 10;
            this.tabpgDocViewExtraFields.Text = "Doc View Extra Fields";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(17, 15);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(327, 15);
            this.label11.TabIndex = 54;
            this.label11.Text = "Step 10 of 11: Extra fields used for document view";
            // 
            // lbHeader
            // 
            this.lbHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lbHeader.Location = new System.Drawing.Point(10, 50);
            this.lbHeader.Name = "lbHeader";
            this.lbHeader.Size = new System.Drawing.Size(738, 22);
            this.lbHeader.TabIndex = 36;
            this.lbHeader.Text = "This defines the extra fields and categories that can be selected to be displayed" +
                " as columns in the Find Documents page and Documents tabs.";
            // 
            // tbViewName
            // 
            this.tbViewName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbViewName.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbViewName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbViewName.Location = new System.Drawing.Point(103, 75);
            this.tbViewName.MandatoryField = false;
            this.tbViewName.Name = "tbViewName";
            this.tbViewName.Size = new System.Drawing.Size(645, 20);
            this.tbViewName.TabIndex = 24;
            this.tbViewName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // lbViewName
            // 
            this.lbViewName.AutoSize = true;
            this.lbViewName.Location = new System.Drawing.Point(10, 79);
            this.lbViewName.Name = "lbViewName";
            this.lbViewName.Size = new System.Drawing.Size(67, 13);
            this.lbViewName.TabIndex = 35;
            this.lbViewName.Text = "View Name: ";
            // 
            // lbFCSecuritySettings
            // 
            this.lbFCSecuritySettings.AutoSize = true;
            this.lbFCSecuritySettings.Location = new System.Drawing.Point(376, 102);
            this.lbFCSecuritySettings.Name = "lbFCSecuritySettings";
            this.lbFCSecuritySettings.Size = new System.Drawing.Size(120, 13);
            this.lbFCSecuritySettings.TabIndex = 34;
            this.lbFCSecuritySettings.Text = "Field Shown in the View";
            // 
            // lbAvailSecurityGroup
            // 
            this.lbAvailSecurityGroup.AutoSize = true;
            this.lbAvailSecurityGroup.Location = new System.Drawing.Point(10, 102);
            this.lbAvailSecurityGroup.Name = "lbAvailSecurityGroup";
            this.lbAvailSecurityGroup.Size = new System.Drawing.Size(122, 13);
            this.lbAvailSecurityGroup.TabIndex = 33;
            this.lbAvailSecurityGroup.Text = "Available Field/Category";
            // 
            // btnUnLinkAll
            // 
            this.btnUnLinkAll.Location = new System.Drawing.Point(342, 380);
            this.btnUnLinkAll.Name = "btnUnLinkAll";
            this.btnUnLinkAll.Size = new System.Drawing.Size(46, 23);
            this.btnUnLinkAll.TabIndex = 30;
            this.btnUnLinkAll.Text = "<=";
            this.btnUnLinkAll.VisualStyle = Janus.Windows.UI.VisualStyle.Standard;
            this.btnUnLinkAll.Click += new System.EventHandler(this.btnUnLinkAll_Click);
            // 
            // btnUnLink
            // 
            this.btnUnLink.Location = new System.Drawing.Point(342, 307);
            this.btnUnLink.Name = "btnUnLink";
            this.btnUnLink.Size = new System.Drawing.Size(46, 23);
            this.btnUnLink.TabIndex = 29;
            this.btnUnLink.Text = "<-";
            this.btnUnLink.VisualStyle = Janus.Windows.UI.VisualStyle.Standard;
            this.btnUnLink.Click += new System.EventHandler(this.btnUnLink_Click);
            // 
            // btnLinkAll
            // 
            this.btnLinkAll.Location = new System.Drawing.Point(342, 237);
            this.btnLinkAll.Name = "btnLinkAll";
            this.btnLinkAll.Size = new System.Drawing.Size(46, 23);
            this.btnLinkAll.TabIndex = 28;
            this.btnLinkAll.Text = "=>";
            this.btnLinkAll.VisualStyle = Janus.Windows.UI.VisualStyle.Standard;
            this.btnLinkAll.Click += new System.EventHandler(this.btnLinkAll_Click);
            // 
            // btnLink
            // 
            this.btnLink.Location = new System.Drawing.Point(342, 164);
            this.btnLink.Name = "btnLink";
            this.btnLink.Size = new System.Drawing.Size(46, 23);
            this.btnLink.TabIndex = 27;
            this.btnLink.Text = "->";
            this.btnLink.VisualStyle = Janus.Windows.UI.VisualStyle.Standard;
            this.btnLink.Click += new System.EventHandler(this.btnLink_Click);
            // 
            // gridViewField
            // 
            this.gridViewField.AlternatingColors = true;
            this.gridViewField.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridViewField.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gridViewField.ColumnAutoResize = true;
            this.gridViewField.Cursor = System.Windows.Forms.Cursors.Default;
            gridEXLayout4.LayoutString = resources.GetString("gridEXLayout4.LayoutString");
            this.gridViewField.DesignTimeLayout = gridEXLayout4;
            this.gridViewField.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.gridViewField.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridViewField.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridViewField.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridViewField.GridLineColor = System.Drawing.SystemColors.ScrollBar;
            this.gridViewField.GroupByBoxVisible = false;
            this.gridViewField.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Office2007;
            this.gridViewField.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridViewField.Location = new System.Drawing.Point(411, 119);
            this.gridViewField.Name = "gridViewField";
            this.gridViewField.SelectedFormatStyle.Blend = 0.5F;
            this.gridViewField.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridViewField.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridViewField.Size = new System.Drawing.Size(337, 359);
            this.gridViewField.TabIndex = 26;
            this.gridViewField.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.gridViewField.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridViewField.SelectionChanged += new System.EventHandler(this.gridViewField_SelectionChanged);
            // 
            // gridAvailField
            // 
            this.gridAvailField.AlternatingColors = true;
            this.gridAvailField.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridAvailField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gridAvailField.ColumnAutoResize = true;
            this.gridAvailField.Cursor = System.Windows.Forms.Cursors.Default;
            gridEXLayout5.LayoutString = resources.GetString("gridEXLayout5.LayoutString");
            this.gridAvailField.DesignTimeLayout = gridEXLayout5;
            this.gridAvailField.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.gridAvailField.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridAvailField.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridAvailField.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridAvailField.GridLineColor = System.Drawing.SystemColors.ScrollBar;
            this.gridAvailField.GroupByBoxVisible = false;
            this.gridAvailField.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Office2007;
            this.gridAvailField.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridAvailField.Location = new System.Drawing.Point(10, 119);
            this.gridAvailField.Name = "gridAvailField";
            this.gridAvailField.SelectedFormatStyle.Blend = 0.5F;
            this.gridAvailField.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridAvailField.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridAvailField.Size = new System.Drawing.Size(310, 359);
            this.gridAvailField.TabIndex = 25;
            this.gridAvailField.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.gridAvailField.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridAvailField.SelectionChanged += new System.EventHandler(this.gridAvailField_SelectionChanged);
            // 
            // tabpgEmployeeSettings
            // 
            this.tabpgEmployeeSettings.Controls.Add(this.label12);
            this.tabpgEmployeeSettings.Controls.Add(this.label1);
            this.tabpgEmployeeSettings.Controls.Add(this.ebEmployee);
            this.tabpgEmployeeSettings.Controls.Add(this.tcEmployeeSettings);
            this.tabpgEmployeeSettings.Location = new System.Drawing.Point(1, 21);
            this.tabpgEmployeeSettings.Name = "tabpgEmployeeSettings";
            this.tabpgEmployeeSettings.Size = new System.Drawing.Size(758, 485);
            this.tabpgEmployeeSettings.TabIndex = 11;
            this.tabpgEmployeeSettings.Text = "Employee Settings";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(17, 15);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(219, 15);
            this.label12.TabIndex = 54;
            this.label12.Text = "Step 11 of 11: Employee Settings";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 57);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(90, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Employee Name: ";
            // 
            // ebEmployee
            // 
            this.ebEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ebEmployee.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.ebEmployee.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.ebEmployee.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis;
            this.ebEmployee.Image = ((System.Drawing.Image)(resources.GetObject("ebEmployee.Image")));
            this.ebEmployee.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Center;
            this.ebEmployee.Location = new System.Drawing.Point(116, 53);
            this.ebEmployee.MandatoryField = true;
            this.ebEmployee.Name = "ebEmployee";
            this.ebEmployee.ReadOnly = true;
            this.ebEmployee.Size = new System.Drawing.Size(471, 20);
            this.ebEmployee.TabIndex = 4;
            this.ebEmployee.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.ebEmployee.KmButtonClick += new System.EventHandler(this.ebEmployee_ButtonClick);
            // 
            // tcEmployeeSettings
            // 
            this.tcEmployeeSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tcEmployeeSettings.Controls.Add(this.tpEmployee);
            this.tcEmployeeSettings.Controls.Add(this.tpMail);
            this.tcEmployeeSettings.Controls.Add(this.tpSecurity);
            this.tcEmployeeSettings.Enabled = false;
            this.tcEmployeeSettings.Location = new System.Drawing.Point(24, 84);
            this.tcEmployeeSettings.Name = "tcEmployeeSettings";
            this.tcEmployeeSettings.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tcEmployeeSettings.Size = new System.Drawing.Size(709, 388);
            this.tcEmployeeSettings.TabIndex = 3;
            this.tcEmployeeSettings.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpEmployee,
            this.tpMail,
            this.tpSecurity});
            this.tcEmployeeSettings.TabsStateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tcEmployeeSettings.TabStripFormatStyle.BackColor = System.Drawing.Color.White;
            this.tcEmployeeSettings.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.OfficeXP;
            // 
            // tpEmployee
            // 
            this.tpEmployee.Controls.Add(this.uiGroupBox1);
            this.tpEmployee.Controls.Add(this.uiGroupBox2);
            this.tpEmployee.Controls.Add(this.cmbFilingCabinet);
            this.tpEmployee.Controls.Add(this.lbFilingCabinet);
            this.tpEmployee.Location = new System.Drawing.Point(1, 21);
            this.tpEmployee.Name = "tpEmployee";
            this.tpEmployee.Size = new System.Drawing.Size(707, 366);
            this.tpEmployee.TabIndex = 2;
            this.tpEmployee.Text = "Employee Settings";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox1.Controls.Add(this.lbPracticeExportLocation);
            this.uiGroupBox1.Controls.Add(this.radEmployeeExportLocation);
            this.uiGroupBox1.Controls.Add(this.radPracticeExportLocation);
            this.uiGroupBox1.Controls.Add(this.txtExportLocation);
            this.uiGroupBox1.Location = new System.Drawing.Point(29, 208);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(660, 145);
            this.uiGroupBox1.TabIndex = 4;
            this.uiGroupBox1.Text = "Document Export Location";
            // 
            // lbPracticeExportLocation
            // 
            this.lbPracticeExportLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPracticeExportLocation.Location = new System.Drawing.Point(49, 48);
            this.lbPracticeExportLocation.Name = "lbPracticeExportLocation";
            this.lbPracticeExportLocation.Size = new System.Drawing.Size(486, 31);
            this.lbPracticeExportLocation.TabIndex = 35;
            this.lbPracticeExportLocation.Text = "c:\\XXXX\\YYYY\\";
            // 
            // radEmployeeExportLocation
            // 
            this.radEmployeeExportLocation.Location = new System.Drawing.Point(28, 82);
            this.radEmployeeExportLocation.Name = "radEmployeeExportLocation";
            this.radEmployeeExportLocation.Size = new System.Drawing.Size(198, 18);
            this.radEmployeeExportLocation.TabIndex = 5;
            this.radEmployeeExportLocation.TabStop = false;
            this.radEmployeeExportLocation.Text = "Employee set location";
            this.radEmployeeExportLocation.CheckedChanged += new System.EventHandler(this.radEmployeeExportLocation_CheckedChanged);
            // 
            // radPracticeExportLocation
            // 
            this.radPracticeExportLocation.Location = new System.Drawing.Point(28, 25);
            this.radPracticeExportLocation.Name = "radPracticeExportLocation";
            this.radPracticeExportLocation.Size = new System.Drawing.Size(198, 20);
            this.radPracticeExportLocation.TabIndex = 4;
            this.radPracticeExportLocation.TabStop = false;
            this.radPracticeExportLocation.Text = "Practice Default Setting";
            this.radPracticeExportLocation.CheckedChanged += new System.EventHandler(this.radPracticeExportLocation_CheckedChanged);
            // 
            // txtExportLocation
            // 
            this.txtExportLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtExportLocation.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtExportLocation.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtExportLocation.Enabled = false;
            this.txtExportLocation.Location = new System.Drawing.Point(26, 113);
            this.txtExportLocation.MandatoryField = false;
            this.txtExportLocation.Name = "txtExportLocation";
            this.txtExportLocation.Size = new System.Drawing.Size(616, 20);
            this.txtExportLocation.TabIndex = 6;
            this.txtExportLocation.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiGroupBox2.Controls.Add(this.lbPracticeCheckoutLocation);
            this.uiGroupBox2.Controls.Add(this.radEmployeeCheckoutLocation);
            this.uiGroupBox2.Controls.Add(this.radPracticeCheckoutLocation);
            this.uiGroupBox2.Controls.Add(this.txtCheckOutLocation);
            this.uiGroupBox2.Location = new System.Drawing.Point(29, 53);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(660, 139);
            this.uiGroupBox2.TabIndex = 1;
            this.uiGroupBox2.Text = "Document Check Out Location";
            // 
            // lbPracticeCheckoutLocation
            // 
            this.lbPracticeCheckoutLocation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbPracticeCheckoutLocation.Location = new System.Drawing.Point(47, 49);
            this.lbPracticeCheckoutLocation.Name = "lbPracticeCheckoutLocation";
            this.lbPracticeCheckoutLocation.Size = new System.Drawing.Size(486, 31);
            this.lbPracticeCheckoutLocation.TabIndex = 32;
            this.lbPracticeCheckoutLocation.Text = "c:\\XXXX\\YYYY\\";
            // 
            // radEmployeeCheckoutLocation
            // 
            this.radEmployeeCheckoutLocation.Location = new System.Drawing.Point(26, 83);
            this.radEmployeeCheckoutLocation.Name = "radEmployeeCheckoutLocation";
            this.radEmployeeCheckoutLocation.Size = new System.Drawing.Size(198, 18);
            this.radEmployeeCheckoutLocation.TabIndex = 2;
            this.radEmployeeCheckoutLocation.TabStop = false;
            this.radEmployeeCheckoutLocation.Text = "Employee set location";
            this.radEmployeeCheckoutLocation.CheckedChanged += new System.EventHandler(this.radEmployeeCheckoutLocation_CheckedChanged);
            // 
            // radPracticeCheckoutLocation
            // 
            this.radPracticeCheckoutLocation.Location = new System.Drawing.Point(26, 26);
            this.radPracticeCheckoutLocation.Name = "radPracticeCheckoutLocation";
            this.radPracticeCheckoutLocation.Size = new System.Drawing.Size(198, 20);
            this.radPracticeCheckoutLocation.TabIndex = 1;
            this.radPracticeCheckoutLocation.TabStop = false;
            this.radPracticeCheckoutLocation.Text = "Practice Default Setting";
            this.radPracticeCheckoutLocation.CheckedChanged += new System.EventHandler(this.radPracticeCheckoutLocation_CheckedChanged);
            // 
            // txtCheckOutLocation
            // 
            this.txtCheckOutLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtCheckOutLocation.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtCheckOutLocation.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtCheckOutLocation.Enabled = false;
            this.txtCheckOutLocation.Location = new System.Drawing.Point(26, 107);
            this.txtCheckOutLocation.MandatoryField = false;
            this.txtCheckOutLocation.Name = "txtCheckOutLocation";
            this.txtCheckOutLocation.Size = new System.Drawing.Size(616, 20);
            this.txtCheckOutLocation.TabIndex = 3;
            this.txtCheckOutLocation.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // cmbFilingCabinet
            // 
            this.cmbFilingCabinet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFilingCabinet.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cmbFilingCabinet.Location = new System.Drawing.Point(155, 18);
            this.cmbFilingCabinet.Name = "cmbFilingCabinet";
            this.cmbFilingCabinet.Size = new System.Drawing.Size(534, 20);
            this.cmbFilingCabinet.TabIndex = 0;
            // 
            // lbFilingCabinet
            // 
            this.lbFilingCabinet.AutoSize = true;
            this.lbFilingCabinet.Location = new System.Drawing.Point(29, 22);
            this.lbFilingCabinet.Name = "lbFilingCabinet";
            this.lbFilingCabinet.Size = new System.Drawing.Size(110, 13);
            this.lbFilingCabinet.TabIndex = 33;
            this.lbFilingCabinet.Text = "Default Filing Cabinet:";
            this.lbFilingCabinet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpMail
            // 
            this.tpMail.Controls.Add(this.chkSendEmail);
            this.tpMail.Controls.Add(this.chkEditEmailBeforeSend);
            this.tpMail.Location = new System.Drawing.Point(1, 21);
            this.tpMail.Name = "tpMail";
            this.tpMail.Size = new System.Drawing.Size(609, 426);
            this.tpMail.TabIndex = 3;
            this.tpMail.Text = "Mail Settings";
            // 
            // chkSendEmail
            // 
            this.chkSendEmail.Location = new System.Drawing.Point(26, 22);
            this.chkSendEmail.Name = "chkSendEmail";
            this.chkSendEmail.Size = new System.Drawing.Size(209, 23);
            this.chkSendEmail.TabIndex = 1;
            this.chkSendEmail.Text = "&Send email by default";
            // 
            // chkEditEmailBeforeSend
            // 
            this.chkEditEmailBeforeSend.Location = new System.Drawing.Point(26, 51);
            this.chkEditEmailBeforeSend.Name = "chkEditEmailBeforeSend";
            this.chkEditEmailBeforeSend.Size = new System.Drawing.Size(209, 23);
            this.chkEditEmailBeforeSend.TabIndex = 2;
            this.chkEditEmailBeforeSend.Text = "&Edit email before sending by default";
            // 
            // tpSecurity
            // 
            this.tpSecurity.Controls.Add(this.chkCreatorCanDeleteIP);
            this.tpSecurity.Controls.Add(this.chkDMAdministrator);
            this.tpSecurity.Controls.Add(this.chkApprover);
            this.tpSecurity.Location = new System.Drawing.Point(1, 21);
            this.tpSecurity.Name = "tpSecurity";
            this.tpSecurity.Size = new System.Drawing.Size(707, 366);
            this.tpSecurity.TabIndex = 4;
            this.tpSecurity.Text = "Security";
            // 
            // chkCreatorCanDeleteIP
            // 
            this.chkCreatorCanDeleteIP.Location = new System.Drawing.Point(26, 82);
            this.chkCreatorCanDeleteIP.Name = "chkCreatorCanDeleteIP";
            this.chkCreatorCanDeleteIP.Size = new System.Drawing.Size(249, 23);
            this.chkCreatorCanDeleteIP.TabIndex = 39;
            this.chkCreatorCanDeleteIP.Text = "Allow deletion of &In Progress documents";
            this.chkCreatorCanDeleteIP.WordWrap = false;
            // 
            // chkDMAdministrator
            // 
            this.chkDMAdministrator.Location = new System.Drawing.Point(26, 52);
            this.chkDMAdministrator.Name = "chkDMAdministrator";
            this.chkDMAdministrator.Size = new System.Drawing.Size(268, 23);
            this.chkDMAdministrator.TabIndex = 37;
            this.chkDMAdministrator.Text = "&Document Manager Administrator";
            // 
            // chkApprover
            // 
            this.chkApprover.Location = new System.Drawing.Point(26, 22);
            this.chkApprover.Name = "chkApprover";
            this.chkApprover.Size = new System.Drawing.Size(209, 23);
            this.chkApprover.TabIndex = 35;
            this.chkApprover.Text = "&Approver";
            // 
            // tabpgDocumentsDefaultSettings
            // 
            this.tabpgDocumentsDefaultSettings.Controls.Add(this.gbDocumentsDefaultSettings);
            this.tabpgDocumentsDefaultSettings.Controls.Add(this.lblStep12);
            this.tabpgDocumentsDefaultSettings.Location = new System.Drawing.Point(1, 21);
            this.tabpgDocumentsDefaultSettings.Name = "tabpgDocumentsDefaultSettings";
            this.tabpgDocumentsDefaultSettings.Size = new System.Drawing.Size(758, 485);
            this.tabpgDocumentsDefaultSettings.TabIndex = 13;
            this.tabpgDocumentsDefaultSettings.Text = "Contact Documents Defaults";
            // 
            // gbDocumentsDefaultSettings
            // 
            this.gbDocumentsDefaultSettings.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDocumentsDefaultSettings.Controls.Add(this.lblMonthsRange);
            this.gbDocumentsDefaultSettings.Controls.Add(this.txtDefaultMonths);
            this.gbDocumentsDefaultSettings.Controls.Add(this.lblMonths);
            this.gbDocumentsDefaultSettings.Controls.Add(this.lblDefaultMonths);
            this.gbDocumentsDefaultSettings.Location = new System.Drawing.Point(17, 53);
            this.gbDocumentsDefaultSettings.Name = "gbDocumentsDefaultSettings";
            this.gbDocumentsDefaultSettings.Size = new System.Drawing.Size(647, 149);
            this.gbDocumentsDefaultSettings.TabIndex = 56;
            this.gbDocumentsDefaultSettings.Text = "Contact Documents tab default view";
            // 
            // lblMonthsRange
            // 
            this.lblMonthsRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMonthsRange.Location = new System.Drawing.Point(38, 104);
            this.lblMonthsRange.Name = "lblMonthsRange";
            this.lblMonthsRange.Size = new System.Drawing.Size(449, 19);
            this.lblMonthsRange.TabIndex = 52;
            this.lblMonthsRange.Text = "You can specify a number between 6 and 120 months to show documents.";
            // 
            // txtDefaultMonths
            // 
            this.txtDefaultMonths.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtDefaultMonths.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtDefaultMonths.Image = ((System.Drawing.Image)(resources.GetObject("txtDefaultMonths.Image")));
            this.txtDefaultMonths.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Center;
            this.txtDefaultMonths.Location = new System.Drawing.Point(38, 66);
            this.txtDefaultMonths.MandatoryField = true;
            this.txtDefaultMonths.Name = "txtDefaultMonths";
            this.txtDefaultMonths.Size = new System.Drawing.Size(82, 20);
            this.txtDefaultMonths.TabIndex = 51;
            this.txtDefaultMonths.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // lblMonths
            // 
            this.lblMonths.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMonths.Location = new System.Drawing.Point(129, 66);
            this.lblMonths.Name = "lblMonths";
            this.lblMonths.Size = new System.Drawing.Size(46, 19);
            this.lblMonths.TabIndex = 33;
            this.lblMonths.Text = "Months";
            // 
            // lblDefaultMonths
            // 
            this.lblDefaultMonths.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblDefaultMonths.Location = new System.Drawing.Point(35, 29);
            this.lblDefaultMonths.Name = "lblDefaultMonths";
            this.lblDefaultMonths.Size = new System.Drawing.Size(368, 19);
            this.lblDefaultMonths.TabIndex = 32;
            this.lblDefaultMonths.Text = "For the Contact > Documents tab, specify the default number of months to show do" +
                "cuments for:";
            // 
            // lblStep12
            // 
            this.lblStep12.AutoSize = true;
            this.lblStep12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStep12.Location = new System.Drawing.Point(17, 15);
            this.lblStep12.Name = "lblStep12";
            this.lblStep12.Size = new System.Drawing.Size(303, 15);
            this.lblStep12.TabIndex = 55;
            this.lblStep12.Text = "Step 12 of 12: Contact Documents tab defaults";
            // 
            // rbEmailAttachmentBasedOnTeamEmail
            // 
            this.rbEmailAttachmentBasedOnTeamEmail.CheckedValue = "M";
            this.rbEmailAttachmentBasedOnTeamEmail.Location = new System.Drawing.Point(23, 63);
            this.rbEmailAttachmentBasedOnTeamEmail.Name = "rbEmailAttachmentBasedOnTeamEmail";
            this.rbEmailAttachmentBasedOnTeamEmail.Size = new System.Drawing.Size(563, 23);
            this.rbEmailAttachmentBasedOnTeamEmail.TabIndex = 3;
            this.rbEmailAttachmentBasedOnTeamEmail.TabStop = false;
            this.rbEmailAttachmentBasedOnTeamEmail.Text = "Link for internal emails, document for external emails";
            // 
            // GlobalSettingsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.tcGlobalSettings);
            this.Name = "GlobalSettingsControl";
            this.Size = new System.Drawing.Size(782, 580);
            ((System.ComponentModel.ISupportInitialize)(this.enError)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tcGlobalSettings)).EndInit();
            this.tcGlobalSettings.ResumeLayout(false);
            this.tabpgWelcome.ResumeLayout(false);
            this.tabpgWelcome.PerformLayout();
            this.tabpgFilestore.ResumeLayout(false);
            this.tabpgFilestore.PerformLayout();
            this.tabpgDocumenttypes.ResumeLayout(false);
            this.tabpgDocumenttypes.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridDocumentTypes)).EndInit();
            this.tabpgApplication.ResumeLayout(false);
            this.tabpgApplication.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridApplication)).EndInit();
            this.tabpgEmailSettings.ResumeLayout(false);
            this.tabpgEmailSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDefaultEmailAttachType)).EndInit();
            this.gbDefaultEmailAttachType.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbRegisteredDomains)).EndInit();
            this.gbRegisteredDomains.ResumeLayout(false);
            this.gbRegisteredDomains.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDraftEmails)).EndInit();
            this.gbDraftEmails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbExernalEmailSettings)).EndInit();
            this.gbExernalEmailSettings.ResumeLayout(false);
            this.gbExernalEmailSettings.PerformLayout();
            this.tabpgDocumentLocations.ResumeLayout(false);
            this.tabpgDocumentLocations.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbExport)).EndInit();
            this.gbExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbCheckout)).EndInit();
            this.gbCheckout.ResumeLayout(false);
            this.gbCheckout.PerformLayout();
            this.tabpgAuditTrail.ResumeLayout(false);
            this.tabpgAuditTrail.PerformLayout();
            this.tabpgDocCatFields.ResumeLayout(false);
            this.tabpgDocCatFields.PerformLayout();
            this.tabpgDocExtraFields.ResumeLayout(false);
            this.tabpgDocExtraFields.PerformLayout();
            this.tabpgFililngCabinets.ResumeLayout(false);
            this.tabpgFililngCabinets.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFilingCabinet)).EndInit();
            this.tabpgDocViewExtraFields.ResumeLayout(false);
            this.tabpgDocViewExtraFields.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewField)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAvailField)).EndInit();
            this.tabpgEmployeeSettings.ResumeLayout(false);
            this.tabpgEmployeeSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcEmployeeSettings)).EndInit();
            this.tcEmployeeSettings.ResumeLayout(false);
            this.tpEmployee.ResumeLayout(false);
            this.tpEmployee.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.tpMail.ResumeLayout(false);
            this.tpSecurity.ResumeLayout(false);
            this.tabpgDocumentsDefaultSettings.ResumeLayout(false);
            this.tabpgDocumentsDefaultSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDocumentsDefaultSettings)).EndInit();
            this.gbDocumentsDefaultSettings.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
