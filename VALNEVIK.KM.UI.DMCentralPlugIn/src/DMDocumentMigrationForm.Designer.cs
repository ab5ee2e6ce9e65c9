namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    partial class DMDocumentMigrationForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXTable gridEXTable1 = new Janus.Windows.GridEX.GridEXTable();
            Janus.Windows.GridEX.GridEXTable gridEXTable2 = new Janus.Windows.GridEX.GridEXTable();
            Janus.Windows.GridEX.GridEXTable gridEXTable3 = new Janus.Windows.GridEX.GridEXTable();
            Janus.Windows.GridEX.GridEXTable gridEXTable4 = new Janus.Windows.GridEX.GridEXTable();
            Janus.Windows.GridEX.GridEXTable gridEXTable5 = new Janus.Windows.GridEX.GridEXTable();
            Janus.Windows.GridEX.GridEXTable gridEXTable6 = new Janus.Windows.GridEX.GridEXTable();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn1 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn2 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn3 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn4 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn5 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn6 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn7 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn8 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn9 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn10 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn11 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn12 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn13 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn14 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn15 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn16 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn17 = new Janus.Windows.GridEX.GridEXColumn();
            Janus.Windows.GridEX.GridEXColumn gridEXColumn18 = new Janus.Windows.GridEX.GridEXColumn();
            this.wizardHeaderControl = new VALNEVIK.KM.UI.CommonUI.Components.WizardHeaderControl();
            this.mainTabControl = new VALNEVIK.KM.UI.CommonUI.Components.KMTabControl();
            this.btnTest = new Janus.Windows.EditControls.UIButton();
            this.btnWizardCancel = new Janus.Windows.EditControls.UIButton();
            this.btnWizardBack = new Janus.Windows.EditControls.UIButton();
            this.btnWizardNext = new Janus.Windows.EditControls.UIButton();
            this.btnWizardFinish = new Janus.Windows.EditControls.UIButton();
            this.lbWelcomeNote = new System.Windows.Forms.Label();
            this.gbWelcomeNote = new Janus.Windows.EditControls.UIGroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.radViztopia = new System.Windows.Forms.RadioButton();
            this.radAO = new System.Windows.Forms.RadioButton();
            this.radSingleView = new System.Windows.Forms.RadioButton();
            this.radDirectoryStructure = new System.Windows.Forms.RadioButton();
            this.label16 = new System.Windows.Forms.Label();
            this.tbMigrationReportFile = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.lbBackupWarning = new System.Windows.Forms.Label();
            this.tpWelcome = new Janus.Windows.UI.Tab.UITabPage();
            this.lbDocMigrationNote = new System.Windows.Forms.Label();
            this.chkOption_Assignment = new System.Windows.Forms.CheckBox();
            this.lbDirSettingRule_Assignment = new System.Windows.Forms.Label();
            this.chkOption_Clients = new System.Windows.Forms.CheckBox();
            this.lbDirSettingRule_Client = new System.Windows.Forms.Label();
            this.chkOption_Contacts = new System.Windows.Forms.CheckBox();
            this.lbDirSettingRule_Contact = new System.Windows.Forms.Label();
            this.chkMigrateClosedContacts = new System.Windows.Forms.CheckBox();
            this.chkUseVPMDocTitle = new System.Windows.Forms.CheckBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbDefCentralFC = new Janus.Windows.EditControls.UIComboBox();
            this.tpDocMigrationOption_VPM = new Janus.Windows.UI.Tab.UITabPage();
            this.lbDocMigrationNote_DirStruct = new System.Windows.Forms.Label();
            this.chkOption_Clients_DirStruct = new System.Windows.Forms.CheckBox();
            this.chkOption_Contacts_DirStruct = new System.Windows.Forms.CheckBox();
            this.chkMigrateClosedContacts_DirStruct = new System.Windows.Forms.CheckBox();
            this.tpDocMigrationOption_DirStruct = new Janus.Windows.UI.Tab.UITabPage();
            this.lbVPMAssignmentLabel = new System.Windows.Forms.Label();
            this.gridAssignment = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
            this.label2 = new System.Windows.Forms.Label();
            this.cmbDef_FC_Assignment = new Janus.Windows.EditControls.UIComboBox();
            this.tpVPMAssignment = new Janus.Windows.UI.Tab.UITabPage();
            this.lbForClientDir = new System.Windows.Forms.Label();
            this.lbForAO = new System.Windows.Forms.Label();
            this.lbStartLocation = new System.Windows.Forms.Label();
            this.tbClientStartLocation = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.lbSpecifyDirLevelBelow = new System.Windows.Forms.Label();
            this.gridClientDirLevel = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
            this.btnMoveUpClientDirLevel = new Janus.Windows.EditControls.UIButton();
            this.btnMoveDnClientDirLevel = new Janus.Windows.EditControls.UIButton();
            this.btnRemoveAll = new Janus.Windows.EditControls.UIButton();
            this.btnClientPreviewDir = new Janus.Windows.EditControls.UIButton();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbDef_FC_Clients = new Janus.Windows.EditControls.UIComboBox();
            this.tpClientDocSetup = new Janus.Windows.UI.Tab.UITabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.tbClientSetupSummary = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tbClientSetupStatus = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.tpClientDocValidation = new Janus.Windows.UI.Tab.UITabPage();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tbContactStartLocation = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.label11 = new System.Windows.Forms.Label();
            this.gridContactDirLevel = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
            this.btnMoveUpContactDirLevel = new Janus.Windows.EditControls.UIButton();
            this.btnMoveDnContactDirLevel = new Janus.Windows.EditControls.UIButton();
            this.btnContactPreviewDir = new Janus.Windows.EditControls.UIButton();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbDef_FC_Contacts = new Janus.Windows.EditControls.UIComboBox();
            this.tpContactDocSetup = new Janus.Windows.UI.Tab.UITabPage();
            this.label13 = new System.Windows.Forms.Label();
            this.tbContactSetupSummary = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tbContactSetupStatus = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.tpContactDocValidation = new Janus.Windows.UI.Tab.UITabPage();
            this.lbAdditionDetailsNote = new System.Windows.Forms.Label();
            this.lbAuthor = new System.Windows.Forms.Label();
            this.tbAuthor = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.lbStatusProgressComplete = new System.Windows.Forms.Label();
            this.radComplete = new System.Windows.Forms.RadioButton();
            this.radInProgress = new System.Windows.Forms.RadioButton();
            this.gbDocumentStatus = new System.Windows.Forms.GroupBox();
            this.lbStatusOutboundInbound = new System.Windows.Forms.Label();
            this.radOutbound = new System.Windows.Forms.RadioButton();
            this.radInbound = new System.Windows.Forms.RadioButton();
            this.gbSource = new System.Windows.Forms.GroupBox();
            this.tpAdditionalDetail = new Janus.Windows.UI.Tab.UITabPage();
            this.lbAppTypeHeader = new System.Windows.Forms.Label();
            this.gridAppMapping = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
            this.btnRefresh = new Janus.Windows.EditControls.UIButton();
            this.tpApplicationType = new Janus.Windows.UI.Tab.UITabPage();
            this.gridFileExtNotMigrated = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
            this.tpFileExtNotMigrated = new Janus.Windows.UI.Tab.UITabPage();
            this.gridFCExtraFieldMap = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
            this.tpFilingCabinetExtraValue = new Janus.Windows.UI.Tab.UITabPage();
            this.tbConfirmation = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.tpConfirmation = new Janus.Windows.UI.Tab.UITabPage();
            this.tbFinish = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.tpFinish = new Janus.Windows.UI.Tab.UITabPage();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gbWelcomeNote)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAssignment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridClientDirLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridContactDirLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridAppMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFileExtNotMigrated)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridFCExtraFieldMap)).BeginInit();
            this.mainTabControl.SuspendLayout();
            this.gbWelcomeNote.SuspendLayout();
            this.tpWelcome.SuspendLayout();
            this.tpDocMigrationOption_VPM.SuspendLayout();
            this.tpDocMigrationOption_DirStruct.SuspendLayout();
            this.tpVPMAssignment.SuspendLayout();
            this.tpClientDocSetup.SuspendLayout();
            this.tpClientDocValidation.SuspendLayout();
            this.tpContactDocSetup.SuspendLayout();
            this.tpContactDocValidation.SuspendLayout();
            this.gbDocumentStatus.SuspendLayout();
            this.gbSource.SuspendLayout();
            this.tpAdditionalDetail.SuspendLayout();
            this.tpApplicationType.SuspendLayout();
            this.tpFileExtNotMigrated.SuspendLayout();
            this.tpFilingCabinetExtraValue.SuspendLayout();
            this.tpConfirmation.SuspendLayout();
            this.tpFinish.SuspendLayout();
            this.SuspendLayout();
            // 
            // wizardHeaderControl
            // 
            this.wizardHeaderControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardHeaderControl.BackColor = System.Drawing.Color.White;
            this.wizardHeaderControl.Caption = "Page Caption";
            this.wizardHeaderControl.Description = "Page Description";
            this.wizardHeaderControl.Location = new System.Drawing.Point(8, 8);
            this.wizardHeaderControl.Name = "wizardHeaderControl";
            this.wizardHeaderControl.Size = new System.Drawing.Size(624, 80);
            this.wizardHeaderControl.TabIndex = 1;
            // 
            // mainTabControl
            // 
            this.mainTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mainTabControl.Controls.Add(this.tpWelcome);
            this.mainTabControl.Controls.Add(this.tpDocMigrationOption_VPM);
            this.mainTabControl.Controls.Add(this.tpDocMigrationOption_DirStruct);
            this.mainTabControl.Controls.Add(this.tpVPMAssignment);
            this.mainTabControl.Controls.Add(this.tpClientDocSetup);
            this.mainTabControl.Controls.Add(this.tpClientDocValidation);
            this.mainTabControl.Controls.Add(this.tpContactDocSetup);
            this.mainTabControl.Controls.Add(this.tpContactDocValidation);
            this.mainTabControl.Controls.Add(this.tpAdditionalDetail);
            this.mainTabControl.Controls.Add(this.tpApplicationType);
            this.mainTabControl.Controls.Add(this.tpFileExtNotMigrated);
            this.mainTabControl.Controls.Add(this.tpFilingCabinetExtraValue);
            this.mainTabControl.Controls.Add(this.tpConfirmation);
            this.mainTabControl.Controls.Add(this.tpFinish);
            this.mainTabControl.Location = new System.Drawing.Point(8, 93);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.mainTabControl.Size = new System.Drawing.Size(624, 412);
            this.mainTabControl.TabIndex = 98;
            this.mainTabControl.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpWelcome,
            this.tpDocMigrationOption_VPM,
            this.tpDocMigrationOption_DirStruct,
            this.tpVPMAssignment,
            this.tpClientDocSetup,
            this.tpClientDocValidation,
            this.tpContactDocSetup,
            this.tpContactDocValidation,
            this.tpAdditionalDetail,
            this.tpApplicationType,
            this.tpFileExtNotMigrated,
            this.tpFilingCabinetExtraValue,
            this.tpConfirmation,
            this.tpFinish});
            this.mainTabControl.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;
            this.mainTabControl.ChangingSelectedTab += new Janus.Windows.UI.Tab.TabCancelEventHandler(this.mainTabControl_ChangingSelectedTab);
            this.mainTabControl.SelectedTabChanged += new Janus.Windows.UI.Tab.TabEventHandler(this.mainTabControl_SelectedTabChanged);
            // 
            // btnTest
            // 
            this.btnTest.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnTest.Location = new System.Drawing.Point(8, 513);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new System.Drawing.Size(80, 23);
            this.btnTest.TabIndex = 2;
            this.btnTest.Text = "Test";
            this.btnTest.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnTest.Click += new System.EventHandler(this.btnTest_Click);
            // 
            // btnWizardCancel
            // 
            this.btnWizardCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWizardCancel.Location = new System.Drawing.Point(304, 513);
            this.btnWizardCancel.Name = "btnWizardCancel";
            this.btnWizardCancel.Size = new System.Drawing.Size(80, 24);
            this.btnWizardCancel.TabIndex = 3;
            this.btnWizardCancel.Text = "Cancel";
            this.btnWizardCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnWizardCancel.Click += new System.EventHandler(this.btnWizardCancel_Click);
            // 
            // btnWizardBack
            // 
            this.btnWizardBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWizardBack.Location = new System.Drawing.Point(388, 513);
            this.btnWizardBack.Name = "btnWizardBack";
            this.btnWizardBack.Size = new System.Drawing.Size(80, 24);
            this.btnWizardBack.TabIndex = 4;
            this.btnWizardBack.Text = "< Back";
            this.btnWizardBack.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnWizardBack.Click += new System.EventHandler(this.btnWizardBack_Click);
            // 
            // btnWizardNext
            // 
            this.btnWizardNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWizardNext.Location = new System.Drawing.Point(472, 513);
            this.btnWizardNext.Name = "btnWizardNext";
            this.btnWizardNext.Size = new System.Drawing.Size(80, 24);
            this.btnWizardNext.TabIndex = 5;
            this.btnWizardNext.Text = "Next >";
            this.btnWizardNext.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnWizardNext.Click += new System.EventHandler(this.btnWizardNext_Click);
            // 
            // btnWizardFinish
            // 
            this.btnWizardFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWizardFinish.Location = new System.Drawing.Point(556, 513);
            this.btnWizardFinish.Name = "btnWizardFinish";
            this.btnWizardFinish.Size = new System.Drawing.Size(80, 24);
            this.btnWizardFinish.TabIndex = 6;
            this.btnWizardFinish.Text = "Finish";
            this.btnWizardFinish.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnWizardFinish.Click += new System.EventHandler(this.btnWizardFinish_Click);
            // 
            // lbWelcomeNote
            // 
            this.lbWelcomeNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbWelcomeNote.Location = new System.Drawing.Point(10, 18);
            this.lbWelcomeNote.Name = "lbWelcomeNote";
            this.lbWelcomeNote.Size = new System.Drawing.Size(576, 44);
            this.lbWelcomeNote.TabIndex = 7;
            this.lbWelcomeNote.Text = "This wizard copies the documents kept by the practice today into the Document Manager file store and profiles them against clients, contacts and assignments.";
            // 
            // gbWelcomeNote
            // 
            this.gbWelcomeNote.Controls.Add(this.lbWelcomeNote);
            this.gbWelcomeNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbWelcomeNote.Location = new System.Drawing.Point(12, 8);
            this.gbWelcomeNote.Name = "gbWelcomeNote";
            this.gbWelcomeNote.Size = new System.Drawing.Size(596, 70);
            this.gbWelcomeNote.TabIndex = 8;
            this.gbWelcomeNote.Text = "Welcome";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(12, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(596, 16);
            this.label1.TabIndex = 9;
            this.label1.Text = "Select where the documents are kept today:";
            // 
            // radViztopia
            // 
            this.radViztopia.AutoSize = true;
            this.radViztopia.Checked = true;
            this.radViztopia.Location = new System.Drawing.Point(30, 112);
            this.radViztopia.Name = "radViztopia";
            this.radViztopia.Size = new System.Drawing.Size(300, 17);
            this.radViztopia.TabIndex = 10;
            this.radViztopia.TabStop = true;
            this.radViztopia.Text = "Practice database";
            this.radViztopia.UseVisualStyleBackColor = true;
            // 
            // radAO
            // 
            this.radAO.AutoSize = true;
            this.radAO.Location = new System.Drawing.Point(30, 135);
            this.radAO.Name = "radAO";
            this.radAO.Size = new System.Drawing.Size(300, 17);
            this.radAO.TabIndex = 11;
            this.radAO.Text = "Accountants Office";
            this.radAO.UseVisualStyleBackColor = true;
            this.radAO.Click += new System.EventHandler(this.radAO_Click);
            // 
            // radSingleView
            // 
            this.radSingleView.AutoSize = true;
            this.radSingleView.Location = new System.Drawing.Point(30, 158);
            this.radSingleView.Name = "radSingleView";
            this.radSingleView.Size = new System.Drawing.Size(300, 17);
            this.radSingleView.TabIndex = 12;
            this.radSingleView.Text = "Single view";
            this.radSingleView.UseVisualStyleBackColor = true;
            // 
            // radDirectoryStructure
            // 
            this.radDirectoryStructure.AutoSize = true;
            this.radDirectoryStructure.Location = new System.Drawing.Point(30, 181);
            this.radDirectoryStructure.Name = "radDirectoryStructure";
            this.radDirectoryStructure.Size = new System.Drawing.Size(300, 17);
            this.radDirectoryStructure.TabIndex = 13;
            this.radDirectoryStructure.Text = "Directory structure";
            this.radDirectoryStructure.UseVisualStyleBackColor = true;
            this.radDirectoryStructure.CheckedChanged += new System.EventHandler(this.radDirectoryStructure_CheckedChanged);
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.Location = new System.Drawing.Point(12, 216);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(596, 16);
            this.label16.TabIndex = 14;
            this.label16.Text = "Migration report location:";
            // 
            // tbMigrationReportFile
            // 
            this.tbMigrationReportFile.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbMigrationReportFile.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbMigrationReportFile.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbMigrationReportFile.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis;
            this.tbMigrationReportFile.Location = new System.Drawing.Point(12, 234);
            this.tbMigrationReportFile.MandatoryField = true;
            this.tbMigrationReportFile.Name = "tbMigrationReportFile";
            this.tbMigrationReportFile.Size = new System.Drawing.Size(596, 20);
            this.tbMigrationReportFile.TabIndex = 15;
            this.tbMigrationReportFile.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tbMigrationReportFile.KmButtonClick += new System.EventHandler(this.tbMigrationReportFile_ButtonClick);
            // 
            // lbBackupWarning
            // 
            this.lbBackupWarning.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbBackupWarning.ForeColor = System.Drawing.Color.Red;
            this.lbBackupWarning.Location = new System.Drawing.Point(12, 270);
            this.lbBackupWarning.Name = "lbBackupWarning";
            this.lbBackupWarning.Size = new System.Drawing.Size(596, 32);
            this.lbBackupWarning.TabIndex = 16;
            this.lbBackupWarning.Text = "Please back up the Document Manager database and file store before you start the migration.";
            // 
            // tpWelcome
            // 
            this.tpWelcome.Controls.Add(this.gbWelcomeNote);
            this.tpWelcome.Controls.Add(this.label1);
            this.tpWelcome.Controls.Add(this.radViztopia);
            this.tpWelcome.Controls.Add(this.radAO);
            this.tpWelcome.Controls.Add(this.radSingleView);
            this.tpWelcome.Controls.Add(this.radDirectoryStructure);
            this.tpWelcome.Controls.Add(this.label16);
            this.tpWelcome.Controls.Add(this.tbMigrationReportFile);
            this.tpWelcome.Controls.Add(this.lbBackupWarning);
            this.tpWelcome.Key = "Welcome";
            this.tpWelcome.Location = new System.Drawing.Point(1, 1);
            this.tpWelcome.Name = "tpWelcome";
            this.tpWelcome.Size = new System.Drawing.Size(622, 398);
            this.tpWelcome.TabIndex = 17;
            this.tpWelcome.Text = "Welcome";
            // 
            // lbDocMigrationNote
            // 
            this.lbDocMigrationNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDocMigrationNote.Location = new System.Drawing.Point(12, 12);
            this.lbDocMigrationNote.Name = "lbDocMigrationNote";
            this.lbDocMigrationNote.Size = new System.Drawing.Size(596, 26);
            this.lbDocMigrationNote.TabIndex = 18;
            this.lbDocMigrationNote.Text = "Select the documents to migrate:";
            // 
            // chkOption_Assignment
            // 
            this.chkOption_Assignment.AutoSize = true;
            this.chkOption_Assignment.Location = new System.Drawing.Point(30, 45);
            this.chkOption_Assignment.Name = "chkOption_Assignment";
            this.chkOption_Assignment.Size = new System.Drawing.Size(250, 17);
            this.chkOption_Assignment.TabIndex = 19;
            this.chkOption_Assignment.Text = "Assignment documents";
            this.chkOption_Assignment.UseVisualStyleBackColor = true;
            // 
            // lbDirSettingRule_Assignment
            // 
            this.lbDirSettingRule_Assignment.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDirSettingRule_Assignment.Location = new System.Drawing.Point(290, 46);
            this.lbDirSettingRule_Assignment.Name = "lbDirSettingRule_Assignment";
            this.lbDirSettingRule_Assignment.Size = new System.Drawing.Size(318, 16);
            this.lbDirSettingRule_Assignment.TabIndex = 20;
            // 
            // chkOption_Clients
            // 
            this.chkOption_Clients.AutoSize = true;
            this.chkOption_Clients.Location = new System.Drawing.Point(30, 70);
            this.chkOption_Clients.Name = "chkOption_Clients";
            this.chkOption_Clients.Size = new System.Drawing.Size(250, 17);
            this.chkOption_Clients.TabIndex = 21;
            this.chkOption_Clients.Text = "Client documents";
            this.chkOption_Clients.UseVisualStyleBackColor = true;
            // 
            // lbDirSettingRule_Client
            // 
            this.lbDirSettingRule_Client.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDirSettingRule_Client.Location = new System.Drawing.Point(290, 71);
            this.lbDirSettingRule_Client.Name = "lbDirSettingRule_Client";
            this.lbDirSettingRule_Client.Size = new System.Drawing.Size(318, 16);
            this.lbDirSettingRule_Client.TabIndex = 22;
            // 
            // chkOption_Contacts
            // 
            this.chkOption_Contacts.AutoSize = true;
            this.chkOption_Contacts.Location = new System.Drawing.Point(30, 95);
            this.chkOption_Contacts.Name = "chkOption_Contacts";
            this.chkOption_Contacts.Size = new System.Drawing.Size(250, 17);
            this.chkOption_Contacts.TabIndex = 23;
            this.chkOption_Contacts.Text = "Contact documents";
            this.chkOption_Contacts.UseVisualStyleBackColor = true;
            // 
            // lbDirSettingRule_Contact
            // 
            this.lbDirSettingRule_Contact.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDirSettingRule_Contact.Location = new System.Drawing.Point(290, 96);
            this.lbDirSettingRule_Contact.Name = "lbDirSettingRule_Contact";
            this.lbDirSettingRule_Contact.Size = new System.Drawing.Size(318, 16);
            this.lbDirSettingRule_Contact.TabIndex = 24;
            // 
            // chkMigrateClosedContacts
            // 
            this.chkMigrateClosedContacts.AutoSize = true;
            this.chkMigrateClosedContacts.Location = new System.Drawing.Point(30, 130);
            this.chkMigrateClosedContacts.Name = "chkMigrateClosedContacts";
            this.chkMigrateClosedContacts.Size = new System.Drawing.Size(560, 17);
            this.chkMigrateClosedContacts.TabIndex = 25;
            this.chkMigrateClosedContacts.Text = "Include closed contacts";
            this.chkMigrateClosedContacts.UseVisualStyleBackColor = true;
            // 
            // chkUseVPMDocTitle
            // 
            this.chkUseVPMDocTitle.AutoSize = true;
            this.chkUseVPMDocTitle.Location = new System.Drawing.Point(30, 155);
            this.chkUseVPMDocTitle.Name = "chkUseVPMDocTitle";
            this.chkUseVPMDocTitle.Size = new System.Drawing.Size(560, 17);
            this.chkUseVPMDocTitle.TabIndex = 26;
            this.chkUseVPMDocTitle.Text = "Use the document title from the practice database where it exists";
            this.chkUseVPMDocTitle.UseVisualStyleBackColor = true;
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.Location = new System.Drawing.Point(12, 195);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(596, 16);
            this.label15.TabIndex = 27;
            this.label15.Text = "Default filing cabinet:";
            // 
            // cmbDefCentralFC
            // 
            this.cmbDefCentralFC.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cmbDefCentralFC.Location = new System.Drawing.Point(12, 213);
            this.cmbDefCentralFC.Name = "cmbDefCentralFC";
            this.cmbDefCentralFC.Size = new System.Drawing.Size(300, 20);
            this.cmbDefCentralFC.TabIndex = 28;
            // 
            // tpDocMigrationOption_VPM
            // 
            this.tpDocMigrationOption_VPM.Controls.Add(this.lbDocMigrationNote);
            this.tpDocMigrationOption_VPM.Controls.Add(this.chkOption_Assignment);
            this.tpDocMigrationOption_VPM.Controls.Add(this.lbDirSettingRule_Assignment);
            this.tpDocMigrationOption_VPM.Controls.Add(this.chkOption_Clients);
            this.tpDocMigrationOption_VPM.Controls.Add(this.lbDirSettingRule_Client);
            this.tpDocMigrationOption_VPM.Controls.Add(this.chkOption_Contacts);
            this.tpDocMigrationOption_VPM.Controls.Add(this.lbDirSettingRule_Contact);
            this.tpDocMigrationOption_VPM.Controls.Add(this.chkMigrateClosedContacts);
            this.tpDocMigrationOption_VPM.Controls.Add(this.chkUseVPMDocTitle);
            this.tpDocMigrationOption_VPM.Controls.Add(this.label15);
            this.tpDocMigrationOption_VPM.Controls.Add(this.cmbDefCentralFC);
            this.tpDocMigrationOption_VPM.Key = "DocMigrationOption_VPM";
            this.tpDocMigrationOption_VPM.Location = new System.Drawing.Point(1, 1);
            this.tpDocMigrationOption_VPM.Name = "tpDocMigrationOption_VPM";
            this.tpDocMigrationOption_VPM.Size = new System.Drawing.Size(622, 398);
            this.tpDocMigrationOption_VPM.TabIndex = 29;
            this.tpDocMigrationOption_VPM.Text = "Migration Options";
            // 
            // lbDocMigrationNote_DirStruct
            // 
            this.lbDocMigrationNote_DirStruct.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbDocMigrationNote_DirStruct.Location = new System.Drawing.Point(12, 12);
            this.lbDocMigrationNote_DirStruct.Name = "lbDocMigrationNote_DirStruct";
            this.lbDocMigrationNote_DirStruct.Size = new System.Drawing.Size(596, 26);
            this.lbDocMigrationNote_DirStruct.TabIndex = 30;
            this.lbDocMigrationNote_DirStruct.Text = "Select the documents to migrate from the directory structure:";
            // 
            // chkOption_Clients_DirStruct
            // 
            this.chkOption_Clients_DirStruct.AutoSize = true;
            this.chkOption_Clients_DirStruct.Location = new System.Drawing.Point(30, 45);
            this.chkOption_Clients_DirStruct.Name = "chkOption_Clients_DirStruct";
            this.chkOption_Clients_DirStruct.Size = new System.Drawing.Size(250, 17);
            this.chkOption_Clients_DirStruct.TabIndex = 31;
            this.chkOption_Clients_DirStruct.Text = "Client documents";
            this.chkOption_Clients_DirStruct.UseVisualStyleBackColor = true;
            // 
            // chkOption_Contacts_DirStruct
            // 
            this.chkOption_Contacts_DirStruct.AutoSize = true;
            this.chkOption_Contacts_DirStruct.Location = new System.Drawing.Point(30, 70);
            this.chkOption_Contacts_DirStruct.Name = "chkOption_Contacts_DirStruct";
            this.chkOption_Contacts_DirStruct.Size = new System.Drawing.Size(250, 17);
            this.chkOption_Contacts_DirStruct.TabIndex = 32;
            this.chkOption_Contacts_DirStruct.Text = "Contact documents";
            this.chkOption_Contacts_DirStruct.UseVisualStyleBackColor = true;
            // 
            // chkMigrateClosedContacts_DirStruct
            // 
            this.chkMigrateClosedContacts_DirStruct.AutoSize = true;
            this.chkMigrateClosedContacts_DirStruct.Location = new System.Drawing.Point(30, 105);
            this.chkMigrateClosedContacts_DirStruct.Name = "chkMigrateClosedContacts_DirStruct";
            this.chkMigrateClosedContacts_DirStruct.Size = new System.Drawing.Size(560, 17);
            this.chkMigrateClosedContacts_DirStruct.TabIndex = 33;
            this.chkMigrateClosedContacts_DirStruct.Text = "Include closed contacts";
            this.chkMigrateClosedContacts_DirStruct.UseVisualStyleBackColor = true;
            // 
            // tpDocMigrationOption_DirStruct
            // 
            this.tpDocMigrationOption_DirStruct.Controls.Add(this.lbDocMigrationNote_DirStruct);
            this.tpDocMigrationOption_DirStruct.Controls.Add(this.chkOption_Clients_DirStruct);
            this.tpDocMigrationOption_DirStruct.Controls.Add(this.chkOption_Contacts_DirStruct);
            this.tpDocMigrationOption_DirStruct.Controls.Add(this.chkMigrateClosedContacts_DirStruct);
            this.tpDocMigrationOption_DirStruct.Key = "DocMigrationOption_DirStruct";
            this.tpDocMigrationOption_DirStruct.Location = new System.Drawing.Point(1, 1);
            this.tpDocMigrationOption_DirStruct.Name = "tpDocMigrationOption_DirStruct";
            this.tpDocMigrationOption_DirStruct.Size = new System.Drawing.Size(622, 398);
            this.tpDocMigrationOption_DirStruct.TabIndex = 34;
            this.tpDocMigrationOption_DirStruct.Text = "Directory Structure Options";
            // 
            // lbVPMAssignmentLabel
            // 
            this.lbVPMAssignmentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbVPMAssignmentLabel.Location = new System.Drawing.Point(12, 12);
            this.lbVPMAssignmentLabel.Name = "lbVPMAssignmentLabel";
            this.lbVPMAssignmentLabel.Size = new System.Drawing.Size(596, 26);
            this.lbVPMAssignmentLabel.TabIndex = 35;
            this.lbVPMAssignmentLabel.Text = "Select the filing cabinet for the documents of each assignment type:";
            // 
            // gridAssignment
            // 
            gridEXColumn1.Caption = "Assignment Type";
            gridEXColumn1.DataMember = "AssignmentTypeName";
            gridEXColumn1.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXColumn1.Key = "AssignmentTypeName";
            gridEXColumn1.Width = 250;
            gridEXTable1.Columns.Add(gridEXColumn1);
            gridEXColumn2.Caption = "Filing Cabinet";
            gridEXColumn2.DataMember = "FilingCabinetId";
            gridEXColumn2.EditType = Janus.Windows.GridEX.EditType.DropDownList;
            gridEXColumn2.Key = "FilingCabinetId";
            gridEXColumn2.Width = 250;
            gridEXTable1.Columns.Add(gridEXColumn2);
            this.gridAssignment.AlternatingColors = true;
            this.gridAssignment.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridAssignment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAssignment.ColumnAutoResize = true;
            this.gridAssignment.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridAssignment.GroupByBoxVisible = false;
            this.gridAssignment.Location = new System.Drawing.Point(12, 42);
            this.gridAssignment.Name = "gridAssignment";
            this.gridAssignment.RootTable = gridEXTable1;
            this.gridAssignment.Size = new System.Drawing.Size(596, 270);
            this.gridAssignment.TabIndex = 36;
            this.gridAssignment.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridAssignment.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridAssignment_FormattingRow);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label2.Location = new System.Drawing.Point(12, 325);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(596, 16);
            this.label2.TabIndex = 37;
            this.label2.Text = "Default filing cabinet for assignment documents:";
            // 
            // cmbDef_FC_Assignment
            // 
            this.cmbDef_FC_Assignment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbDef_FC_Assignment.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cmbDef_FC_Assignment.Location = new System.Drawing.Point(12, 343);
            this.cmbDef_FC_Assignment.Name = "cmbDef_FC_Assignment";
            this.cmbDef_FC_Assignment.Size = new System.Drawing.Size(300, 20);
            this.cmbDef_FC_Assignment.TabIndex = 38;
            // 
            // tpVPMAssignment
            // 
            this.tpVPMAssignment.Controls.Add(this.lbVPMAssignmentLabel);
            this.tpVPMAssignment.Controls.Add(this.gridAssignment);
            this.tpVPMAssignment.Controls.Add(this.label2);
            this.tpVPMAssignment.Controls.Add(this.cmbDef_FC_Assignment);
            this.tpVPMAssignment.Key = "VPMAssignment";
            this.tpVPMAssignment.Location = new System.Drawing.Point(1, 1);
            this.tpVPMAssignment.Name = "tpVPMAssignment";
            this.tpVPMAssignment.Size = new System.Drawing.Size(622, 398);
            this.tpVPMAssignment.TabIndex = 39;
            this.tpVPMAssignment.Text = "Assignments";
            // 
            // lbForClientDir
            // 
            this.lbForClientDir.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbForClientDir.Location = new System.Drawing.Point(12, 8);
            this.lbForClientDir.Name = "lbForClientDir";
            this.lbForClientDir.Size = new System.Drawing.Size(596, 26);
            this.lbForClientDir.TabIndex = 40;
            this.lbForClientDir.Text = "Specify how the client document directories are laid out.";
            // 
            // lbForAO
            // 
            this.lbForAO.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbForAO.Visible = false;
            this.lbForAO.Location = new System.Drawing.Point(12, 8);
            this.lbForAO.Name = "lbForAO";
            this.lbForAO.Size = new System.Drawing.Size(596, 26);
            this.lbForAO.TabIndex = 41;
            this.lbForAO.Text = "Specify the directory levels below each client's Accountants Office document directory.";
            // 
            // lbStartLocation
            // 
            this.lbStartLocation.Location = new System.Drawing.Point(12, 45);
            this.lbStartLocation.Name = "lbStartLocation";
            this.lbStartLocation.Size = new System.Drawing.Size(92, 16);
            this.lbStartLocation.TabIndex = 42;
            this.lbStartLocation.Text = "Start location:";
            // 
            // tbClientStartLocation
            // 
            this.tbClientStartLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbClientStartLocation.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbClientStartLocation.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbClientStartLocation.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis;
            this.tbClientStartLocation.Location = new System.Drawing.Point(110, 42);
            this.tbClientStartLocation.MandatoryField = true;
            this.tbClientStartLocation.Name = "tbClientStartLocation";
            this.tbClientStartLocation.Size = new System.Drawing.Size(498, 20);
            this.tbClientStartLocation.TabIndex = 43;
            this.tbClientStartLocation.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tbClientStartLocation.KmButtonClick += new System.EventHandler(this.tbClientStartLocation_ButtonClick);
            // 
            // lbSpecifyDirLevelBelow
            // 
            this.lbSpecifyDirLevelBelow.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbSpecifyDirLevelBelow.Location = new System.Drawing.Point(12, 72);
            this.lbSpecifyDirLevelBelow.Name = "lbSpecifyDirLevelBelow";
            this.lbSpecifyDirLevelBelow.Size = new System.Drawing.Size(596, 16);
            this.lbSpecifyDirLevelBelow.TabIndex = 44;
            this.lbSpecifyDirLevelBelow.Text = "Specify the directory levels below the start location:";
            // 
            // gridClientDirLevel
            // 
            gridEXColumn3.Caption = "Level";
            gridEXColumn3.DataMember = "DirLevel";
            gridEXColumn3.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXColumn3.Key = "DirLevel";
            gridEXColumn3.Width = 50;
            gridEXTable2.Columns.Add(gridEXColumn3);
            gridEXColumn4.Caption = "Directory Filing Information";
            gridEXColumn4.DataMember = "DirFilingInfo";
            gridEXColumn4.EditType = Janus.Windows.GridEX.EditType.DropDownList;
            gridEXColumn4.Key = "DirFilingInfo";
            gridEXColumn4.Width = 180;
            gridEXTable2.Columns.Add(gridEXColumn4);
            gridEXColumn5.Caption = "Map To";
            gridEXColumn5.DataMember = "MapToDMField";
            gridEXColumn5.EditType = Janus.Windows.GridEX.EditType.DropDownList;
            gridEXColumn5.Key = "MapToDMField";
            gridEXColumn5.Width = 130;
            gridEXTable2.Columns.Add(gridEXColumn5);
            gridEXColumn6.Caption = "Mapping";
            gridEXColumn6.ColumnType = Janus.Windows.GridEX.ColumnType.Link;
            gridEXColumn6.DataMember = "RequiredMapping";
            gridEXColumn6.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXColumn6.Key = "RequiredMapping";
            gridEXColumn6.Width = 70;
            gridEXTable2.Columns.Add(gridEXColumn6);
            gridEXColumn7.Caption = "Completed";
            gridEXColumn7.DataMember = "MapCompleted";
            gridEXColumn7.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXColumn7.Key = "MapCompleted";
            gridEXColumn7.Width = 70;
            gridEXTable2.Columns.Add(gridEXColumn7);
            this.gridClientDirLevel.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridClientDirLevel.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridClientDirLevel.AlternatingColors = true;
            this.gridClientDirLevel.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridClientDirLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridClientDirLevel.ColumnAutoResize = true;
            this.gridClientDirLevel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridClientDirLevel.GroupByBoxVisible = false;
            this.gridClientDirLevel.Location = new System.Drawing.Point(12, 92);
            this.gridClientDirLevel.Name = "gridClientDirLevel";
            this.gridClientDirLevel.RootTable = gridEXTable2;
            this.gridClientDirLevel.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridClientDirLevel.Size = new System.Drawing.Size(510, 222);
            this.gridClientDirLevel.TabIndex = 45;
            this.gridClientDirLevel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridClientDirLevel.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridClientDirLevel_LinkClicked);
            this.gridClientDirLevel.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridClientDirLevel_CellEdited);
            this.gridClientDirLevel.DeletingRecord += new Janus.Windows.GridEX.RowActionCancelEventHandler(this.gridClientDirLevel_DeletingRecord);
            this.gridClientDirLevel.RecordsDeleted += new System.EventHandler(this.gridClientDirLevel_RecordsDeleted);
            this.gridClientDirLevel.RecordAdded += new System.EventHandler(this.gridClientDirLevel_RecordAdded);
            // 
            // btnMoveUpClientDirLevel
            // 
            this.btnMoveUpClientDirLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveUpClientDirLevel.Location = new System.Drawing.Point(530, 92);
            this.btnMoveUpClientDirLevel.Name = "btnMoveUpClientDirLevel";
            this.btnMoveUpClientDirLevel.Size = new System.Drawing.Size(78, 23);
            this.btnMoveUpClientDirLevel.TabIndex = 46;
            this.btnMoveUpClientDirLevel.Text = "Move &Up";
            this.btnMoveUpClientDirLevel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnMoveUpClientDirLevel.Click += new System.EventHandler(this.btnMoveUpClientDirLevel_Click);
            // 
            // btnMoveDnClientDirLevel
            // 
            this.btnMoveDnClientDirLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveDnClientDirLevel.Location = new System.Drawing.Point(530, 121);
            this.btnMoveDnClientDirLevel.Name = "btnMoveDnClientDirLevel";
            this.btnMoveDnClientDirLevel.Size = new System.Drawing.Size(78, 23);
            this.btnMoveDnClientDirLevel.TabIndex = 47;
            this.btnMoveDnClientDirLevel.Text = "Move &Down";
            this.btnMoveDnClientDirLevel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnMoveDnClientDirLevel.Click += new System.EventHandler(this.btnMoveDnClientDirLevel_Click);
            // 
            // btnRemoveAll
            // 
            this.btnRemoveAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRemoveAll.Location = new System.Drawing.Point(530, 150);
            this.btnRemoveAll.Name = "btnRemoveAll";
            this.btnRemoveAll.Size = new System.Drawing.Size(78, 23);
            this.btnRemoveAll.TabIndex = 48;
            this.btnRemoveAll.Text = "&Remove All";
            this.btnRemoveAll.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnRemoveAll.Click += new System.EventHandler(this.btnRemoveAll_Click);
            // 
            // btnClientPreviewDir
            // 
            this.btnClientPreviewDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnClientPreviewDir.Location = new System.Drawing.Point(530, 179);
            this.btnClientPreviewDir.Name = "btnClientPreviewDir";
            this.btnClientPreviewDir.Size = new System.Drawing.Size(78, 23);
            this.btnClientPreviewDir.TabIndex = 49;
            this.btnClientPreviewDir.Text = "&Preview...";
            this.btnClientPreviewDir.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnClientPreviewDir.Click += new System.EventHandler(this.btnClientPreviewDir_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(12, 325);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(596, 16);
            this.label3.TabIndex = 50;
            this.label3.Text = "Default filing cabinet for client documents:";
            // 
            // cmbDef_FC_Clients
            // 
            this.cmbDef_FC_Clients.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbDef_FC_Clients.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cmbDef_FC_Clients.Location = new System.Drawing.Point(12, 343);
            this.cmbDef_FC_Clients.Name = "cmbDef_FC_Clients";
            this.cmbDef_FC_Clients.Size = new System.Drawing.Size(300, 20);
            this.cmbDef_FC_Clients.TabIndex = 51;
            // 
            // tpClientDocSetup
            // 
            this.tpClientDocSetup.Controls.Add(this.lbForClientDir);
            this.tpClientDocSetup.Controls.Add(this.lbForAO);
            this.tpClientDocSetup.Controls.Add(this.lbStartLocation);
            this.tpClientDocSetup.Controls.Add(this.tbClientStartLocation);
            this.tpClientDocSetup.Controls.Add(this.lbSpecifyDirLevelBelow);
            this.tpClientDocSetup.Controls.Add(this.gridClientDirLevel);
            this.tpClientDocSetup.Controls.Add(this.btnMoveUpClientDirLevel);
            this.tpClientDocSetup.Controls.Add(this.btnMoveDnClientDirLevel);
            this.tpClientDocSetup.Controls.Add(this.btnRemoveAll);
            this.tpClientDocSetup.Controls.Add(this.btnClientPreviewDir);
            this.tpClientDocSetup.Controls.Add(this.label3);
            this.tpClientDocSetup.Controls.Add(this.cmbDef_FC_Clients);
            this.tpClientDocSetup.Key = "ClientDocSetup";
            this.tpClientDocSetup.Location = new System.Drawing.Point(1, 1);
            this.tpClientDocSetup.Name = "tpClientDocSetup";
            this.tpClientDocSetup.Size = new System.Drawing.Size(622, 398);
            this.tpClientDocSetup.TabIndex = 52;
            this.tpClientDocSetup.Text = "Client Documents";
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Location = new System.Drawing.Point(12, 8);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(596, 16);
            this.label7.TabIndex = 53;
            this.label7.Text = "Summary:";
            // 
            // tbClientSetupSummary
            // 
            this.tbClientSetupSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbClientSetupSummary.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbClientSetupSummary.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbClientSetupSummary.Location = new System.Drawing.Point(12, 26);
            this.tbClientSetupSummary.MandatoryField = false;
            this.tbClientSetupSummary.Multiline = true;
            this.tbClientSetupSummary.Name = "tbClientSetupSummary";
            this.tbClientSetupSummary.ReadOnly = true;
            this.tbClientSetupSummary.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbClientSetupSummary.Size = new System.Drawing.Size(596, 160);
            this.tbClientSetupSummary.TabIndex = 54;
            this.tbClientSetupSummary.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.Location = new System.Drawing.Point(12, 194);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(596, 16);
            this.label8.TabIndex = 55;
            this.label8.Text = "Status:";
            // 
            // tbClientSetupStatus
            // 
            this.tbClientSetupStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbClientSetupStatus.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbClientSetupStatus.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbClientSetupStatus.Location = new System.Drawing.Point(12, 212);
            this.tbClientSetupStatus.MandatoryField = false;
            this.tbClientSetupStatus.Multiline = true;
            this.tbClientSetupStatus.Name = "tbClientSetupStatus";
            this.tbClientSetupStatus.ReadOnly = true;
            this.tbClientSetupStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbClientSetupStatus.Size = new System.Drawing.Size(596, 160);
            this.tbClientSetupStatus.TabIndex = 56;
            this.tbClientSetupStatus.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // tpClientDocValidation
            // 
            this.tpClientDocValidation.Controls.Add(this.label7);
            this.tpClientDocValidation.Controls.Add(this.tbClientSetupSummary);
            this.tpClientDocValidation.Controls.Add(this.label8);
            this.tpClientDocValidation.Controls.Add(this.tbClientSetupStatus);
            this.tpClientDocValidation.Key = "ClientDocValidation";
            this.tpClientDocValidation.Location = new System.Drawing.Point(1, 1);
            this.tpClientDocValidation.Name = "tpClientDocValidation";
            this.tpClientDocValidation.Size = new System.Drawing.Size(622, 398);
            this.tpClientDocValidation.TabIndex = 57;
            this.tpClientDocValidation.Text = "Client Documents Validation";
            // 
            // label9
            // 
            this.label9.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label9.Location = new System.Drawing.Point(12, 8);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(596, 26);
            this.label9.TabIndex = 58;
            this.label9.Text = "Specify how the contact document directories are laid out.";
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(12, 45);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(92, 16);
            this.label10.TabIndex = 59;
            this.label10.Text = "Start location:";
            // 
            // tbContactStartLocation
            // 
            this.tbContactStartLocation.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbContactStartLocation.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbContactStartLocation.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbContactStartLocation.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis;
            this.tbContactStartLocation.Location = new System.Drawing.Point(110, 42);
            this.tbContactStartLocation.MandatoryField = true;
            this.tbContactStartLocation.Name = "tbContactStartLocation";
            this.tbContactStartLocation.Size = new System.Drawing.Size(498, 20);
            this.tbContactStartLocation.TabIndex = 60;
            this.tbContactStartLocation.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tbContactStartLocation.KmButtonClick += new System.EventHandler(this.tbContactStartLocation_ButtonClick);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label11.Location = new System.Drawing.Point(12, 72);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(596, 16);
            this.label11.TabIndex = 61;
            this.label11.Text = "Specify the directory levels below the start location:";
            // 
            // gridContactDirLevel
            // 
            gridEXColumn8.Caption = "Level";
            gridEXColumn8.DataMember = "DirLevel";
            gridEXColumn8.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXColumn8.Key = "DirLevel";
            gridEXColumn8.Width = 50;
            gridEXTable3.Columns.Add(gridEXColumn8);
            gridEXColumn9.Caption = "Directory Filing Information";
            gridEXColumn9.DataMember = "DirFilingInfo";
            gridEXColumn9.EditType = Janus.Windows.GridEX.EditType.DropDownList;
            gridEXColumn9.Key = "DirFilingInfo";
            gridEXColumn9.Width = 180;
            gridEXTable3.Columns.Add(gridEXColumn9);
            gridEXColumn10.Caption = "Map To";
            gridEXColumn10.DataMember = "MapToDMField";
            gridEXColumn10.EditType = Janus.Windows.GridEX.EditType.DropDownList;
            gridEXColumn10.Key = "MapToDMField";
            gridEXColumn10.Width = 130;
            gridEXTable3.Columns.Add(gridEXColumn10);
            gridEXColumn11.Caption = "Mapping";
            gridEXColumn11.ColumnType = Janus.Windows.GridEX.ColumnType.Link;
            gridEXColumn11.DataMember = "RequiredMapping";
            gridEXColumn11.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXColumn11.Key = "RequiredMapping";
            gridEXColumn11.Width = 70;
            gridEXTable3.Columns.Add(gridEXColumn11);
            gridEXColumn12.Caption = "Completed";
            gridEXColumn12.DataMember = "MapCompleted";
            gridEXColumn12.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXColumn12.Key = "MapCompleted";
            gridEXColumn12.Width = 70;
            gridEXTable3.Columns.Add(gridEXColumn12);
            this.gridContactDirLevel.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridContactDirLevel.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridContactDirLevel.AlternatingColors = true;
            this.gridContactDirLevel.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridContactDirLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridContactDirLevel.ColumnAutoResize = true;
            this.gridContactDirLevel.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridContactDirLevel.GroupByBoxVisible = false;
            this.gridContactDirLevel.Location = new System.Drawing.Point(12, 92);
            this.gridContactDirLevel.Name = "gridContactDirLevel";
            this.gridContactDirLevel.RootTable = gridEXTable3;
            this.gridContactDirLevel.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridContactDirLevel.Size = new System.Drawing.Size(510, 222);
            this.gridContactDirLevel.TabIndex = 62;
            this.gridContactDirLevel.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridContactDirLevel.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridContactDirLevel_LinkClicked);
            this.gridContactDirLevel.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridContactDirLevel_CellEdited);
            this.gridContactDirLevel.DeletingRecord += new Janus.Windows.GridEX.RowActionCancelEventHandler(this.gridContactDirLevel_DeletingRecord);
            this.gridContactDirLevel.RecordsDeleted += new System.EventHandler(this.gridContactDirLevel_RecordsDeleted);
            this.gridContactDirLevel.RecordAdded += new System.EventHandler(this.gridContactDirLevel_RecordAdded);
            // 
            // btnMoveUpContactDirLevel
            // 
            this.btnMoveUpContactDirLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveUpContactDirLevel.Location = new System.Drawing.Point(530, 92);
            this.btnMoveUpContactDirLevel.Name = "btnMoveUpContactDirLevel";
            this.btnMoveUpContactDirLevel.Size = new System.Drawing.Size(78, 23);
            this.btnMoveUpContactDirLevel.TabIndex = 63;
            this.btnMoveUpContactDirLevel.Text = "Move &Up";
            this.btnMoveUpContactDirLevel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnMoveUpContactDirLevel.Click += new System.EventHandler(this.btnMoveUpContactDirLevel_Click);
            // 
            // btnMoveDnContactDirLevel
            // 
            this.btnMoveDnContactDirLevel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnMoveDnContactDirLevel.Location = new System.Drawing.Point(530, 121);
            this.btnMoveDnContactDirLevel.Name = "btnMoveDnContactDirLevel";
            this.btnMoveDnContactDirLevel.Size = new System.Drawing.Size(78, 23);
            this.btnMoveDnContactDirLevel.TabIndex = 64;
            this.btnMoveDnContactDirLevel.Text = "Move &Down";
            this.btnMoveDnContactDirLevel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnMoveDnContactDirLevel.Click += new System.EventHandler(this.btnMoveDnContactDirLevel_Click);
            // 
            // btnContactPreviewDir
            // 
            this.btnContactPreviewDir.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnContactPreviewDir.Location = new System.Drawing.Point(530, 150);
            this.btnContactPreviewDir.Name = "btnContactPreviewDir";
            this.btnContactPreviewDir.Size = new System.Drawing.Size(78, 23);
            this.btnContactPreviewDir.TabIndex = 65;
            this.btnContactPreviewDir.Text = "&Preview...";
            this.btnContactPreviewDir.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnContactPreviewDir.Click += new System.EventHandler(this.btnContactPreviewDir_Click);
            // 
            // label12
            // 
            this.label12.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label12.Location = new System.Drawing.Point(12, 325);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(596, 16);
            this.label12.TabIndex = 66;
            this.label12.Text = "Default filing cabinet for contact documents:";
            // 
            // cmbDef_FC_Contacts
            // 
            this.cmbDef_FC_Contacts.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbDef_FC_Contacts.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cmbDef_FC_Contacts.Location = new System.Drawing.Point(12, 343);
            this.cmbDef_FC_Contacts.Name = "cmbDef_FC_Contacts";
            this.cmbDef_FC_Contacts.Size = new System.Drawing.Size(300, 20);
            this.cmbDef_FC_Contacts.TabIndex = 67;
            // 
            // tpContactDocSetup
            // 
            this.tpContactDocSetup.Controls.Add(this.label9);
            this.tpContactDocSetup.Controls.Add(this.label10);
            this.tpContactDocSetup.Controls.Add(this.tbContactStartLocation);
            this.tpContactDocSetup.Controls.Add(this.label11);
            this.tpContactDocSetup.Controls.Add(this.gridContactDirLevel);
            this.tpContactDocSetup.Controls.Add(this.btnMoveUpContactDirLevel);
            this.tpContactDocSetup.Controls.Add(this.btnMoveDnContactDirLevel);
            this.tpContactDocSetup.Controls.Add(this.btnContactPreviewDir);
            this.tpContactDocSetup.Controls.Add(this.label12);
            this.tpContactDocSetup.Controls.Add(this.cmbDef_FC_Contacts);
            this.tpContactDocSetup.Key = "ContactDocSetup";
            this.tpContactDocSetup.Location = new System.Drawing.Point(1, 1);
            this.tpContactDocSetup.Name = "tpContactDocSetup";
            this.tpContactDocSetup.Size = new System.Drawing.Size(622, 398);
            this.tpContactDocSetup.TabIndex = 68;
            this.tpContactDocSetup.Text = "Contact Documents";
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.Location = new System.Drawing.Point(12, 8);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(596, 16);
            this.label13.TabIndex = 69;
            this.label13.Text = "Summary:";
            // 
            // tbContactSetupSummary
            // 
            this.tbContactSetupSummary.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbContactSetupSummary.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbContactSetupSummary.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbContactSetupSummary.Location = new System.Drawing.Point(12, 26);
            this.tbContactSetupSummary.MandatoryField = false;
            this.tbContactSetupSummary.Multiline = true;
            this.tbContactSetupSummary.Name = "tbContactSetupSummary";
            this.tbContactSetupSummary.ReadOnly = true;
            this.tbContactSetupSummary.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbContactSetupSummary.Size = new System.Drawing.Size(596, 160);
            this.tbContactSetupSummary.TabIndex = 70;
            this.tbContactSetupSummary.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // label14
            // 
            this.label14.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.label14.Location = new System.Drawing.Point(12, 194);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(596, 16);
            this.label14.TabIndex = 71;
            this.label14.Text = "Status:";
            // 
            // tbContactSetupStatus
            // 
            this.tbContactSetupStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbContactSetupStatus.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbContactSetupStatus.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbContactSetupStatus.Location = new System.Drawing.Point(12, 212);
            this.tbContactSetupStatus.MandatoryField = false;
            this.tbContactSetupStatus.Multiline = true;
            this.tbContactSetupStatus.Name = "tbContactSetupStatus";
            this.tbContactSetupStatus.ReadOnly = true;
            this.tbContactSetupStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbContactSetupStatus.Size = new System.Drawing.Size(596, 160);
            this.tbContactSetupStatus.TabIndex = 72;
            this.tbContactSetupStatus.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // tpContactDocValidation
            // 
            this.tpContactDocValidation.Controls.Add(this.label13);
            this.tpContactDocValidation.Controls.Add(this.tbContactSetupSummary);
            this.tpContactDocValidation.Controls.Add(this.label14);
            this.tpContactDocValidation.Controls.Add(this.tbContactSetupStatus);
            this.tpContactDocValidation.Key = "ContactDocValidation";
            this.tpContactDocValidation.Location = new System.Drawing.Point(1, 1);
            this.tpContactDocValidation.Name = "tpContactDocValidation";
            this.tpContactDocValidation.Size = new System.Drawing.Size(622, 398);
            this.tpContactDocValidation.TabIndex = 73;
            this.tpContactDocValidation.Text = "Contact Documents Validation";
            // 
            // lbAdditionDetailsNote
            // 
            this.lbAdditionDetailsNote.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAdditionDetailsNote.Location = new System.Drawing.Point(12, 12);
            this.lbAdditionDetailsNote.Name = "lbAdditionDetailsNote";
            this.lbAdditionDetailsNote.Size = new System.Drawing.Size(596, 26);
            this.lbAdditionDetailsNote.TabIndex = 74;
            this.lbAdditionDetailsNote.Text = "<lbAdditionDetailsNote>";
            // 
            // lbAuthor
            // 
            this.lbAuthor.Location = new System.Drawing.Point(12, 52);
            this.lbAuthor.Name = "lbAuthor";
            this.lbAuthor.Size = new System.Drawing.Size(92, 16);
            this.lbAuthor.TabIndex = 75;
            this.lbAuthor.Text = "Default author:";
            // 
            // tbAuthor
            // 
            this.tbAuthor.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbAuthor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbAuthor.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis;
            this.tbAuthor.Location = new System.Drawing.Point(110, 49);
            this.tbAuthor.MandatoryField = true;
            this.tbAuthor.Name = "tbAuthor";
            this.tbAuthor.ReadOnly = true;
            this.tbAuthor.Size = new System.Drawing.Size(300, 20);
            this.tbAuthor.TabIndex = 76;
            this.tbAuthor.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tbAuthor.KmButtonClick += new System.EventHandler(this.tbAuthor_ButtonClick);
            // 
            // lbStatusProgressComplete
            // 
            this.lbStatusProgressComplete.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStatusProgressComplete.Location = new System.Drawing.Point(10, 18);
            this.lbStatusProgressComplete.Name = "lbStatusProgressComplete";
            this.lbStatusProgressComplete.Size = new System.Drawing.Size(576, 16);
            this.lbStatusProgressComplete.TabIndex = 77;
            this.lbStatusProgressComplete.Text = "<lbStatusProgressComplete>";
            // 
            // radComplete
            // 
            this.radComplete.AutoSize = true;
            this.radComplete.Checked = true;
            this.radComplete.Location = new System.Drawing.Point(20, 40);
            this.radComplete.Name = "radComplete";
            this.radComplete.Size = new System.Drawing.Size(150, 17);
            this.radComplete.TabIndex = 78;
            this.radComplete.TabStop = true;
            this.radComplete.Text = "<radComplete>";
            this.radComplete.UseVisualStyleBackColor = true;
            this.radComplete.CheckedChanged += new System.EventHandler(this.radInProgressAndComplete_CheckedChanged);
            // 
            // radInProgress
            // 
            this.radInProgress.AutoSize = true;
            this.radInProgress.Location = new System.Drawing.Point(200, 40);
            this.radInProgress.Name = "radInProgress";
            this.radInProgress.Size = new System.Drawing.Size(150, 17);
            this.radInProgress.TabIndex = 79;
            this.radInProgress.Text = "<radInProgress>";
            this.radInProgress.UseVisualStyleBackColor = true;
            this.radInProgress.CheckedChanged += new System.EventHandler(this.radInProgressAndComplete_CheckedChanged);
            // 
            // gbDocumentStatus
            // 
            this.gbDocumentStatus.Controls.Add(this.lbStatusProgressComplete);
            this.gbDocumentStatus.Controls.Add(this.radComplete);
            this.gbDocumentStatus.Controls.Add(this.radInProgress);
            this.gbDocumentStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDocumentStatus.Location = new System.Drawing.Point(12, 85);
            this.gbDocumentStatus.Name = "gbDocumentStatus";
            this.gbDocumentStatus.Size = new System.Drawing.Size(596, 70);
            this.gbDocumentStatus.TabIndex = 80;
            this.gbDocumentStatus.Text = "Document Status";
            // 
            // lbStatusOutboundInbound
            // 
            this.lbStatusOutboundInbound.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbStatusOutboundInbound.Location = new System.Drawing.Point(10, 18);
            this.lbStatusOutboundInbound.Name = "lbStatusOutboundInbound";
            this.lbStatusOutboundInbound.Size = new System.Drawing.Size(576, 16);
            this.lbStatusOutboundInbound.TabIndex = 81;
            this.lbStatusOutboundInbound.Text = "<lbStatusOutboundInbound>";
            // 
            // radOutbound
            // 
            this.radOutbound.AutoSize = true;
            this.radOutbound.Checked = true;
            this.radOutbound.Location = new System.Drawing.Point(20, 40);
            this.radOutbound.Name = "radOutbound";
            this.radOutbound.Size = new System.Drawing.Size(150, 17);
            this.radOutbound.TabIndex = 82;
            this.radOutbound.TabStop = true;
            this.radOutbound.Text = "<radOutbound>";
            this.radOutbound.UseVisualStyleBackColor = true;
            this.radOutbound.CheckedChanged += new System.EventHandler(this.radInboundAndOutbound_CheckedChanged);
            // 
            // radInbound
            // 
            this.radInbound.AutoSize = true;
            this.radInbound.Location = new System.Drawing.Point(200, 40);
            this.radInbound.Name = "radInbound";
            this.radInbound.Size = new System.Drawing.Size(150, 17);
            this.radInbound.TabIndex = 83;
            this.radInbound.Text = "<radInbound>";
            this.radInbound.UseVisualStyleBackColor = true;
            this.radInbound.CheckedChanged += new System.EventHandler(this.radInboundAndOutbound_CheckedChanged);
            // 
            // gbSource
            // 
            this.gbSource.Controls.Add(this.lbStatusOutboundInbound);
            this.gbSource.Controls.Add(this.radOutbound);
            this.gbSource.Controls.Add(this.radInbound);
            this.gbSource.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbSource.Location = new System.Drawing.Point(12, 165);
            this.gbSource.Name = "gbSource";
            this.gbSource.Size = new System.Drawing.Size(596, 70);
            this.gbSource.TabIndex = 84;
            this.gbSource.Text = "Document Source";
            // 
            // tpAdditionalDetail
            // 
            this.tpAdditionalDetail.Controls.Add(this.lbAdditionDetailsNote);
            this.tpAdditionalDetail.Controls.Add(this.lbAuthor);
            this.tpAdditionalDetail.Controls.Add(this.tbAuthor);
            this.tpAdditionalDetail.Controls.Add(this.gbDocumentStatus);
            this.tpAdditionalDetail.Controls.Add(this.gbSource);
            this.tpAdditionalDetail.Key = "AdditionalDetail";
            this.tpAdditionalDetail.Location = new System.Drawing.Point(1, 1);
            this.tpAdditionalDetail.Name = "tpAdditionalDetail";
            this.tpAdditionalDetail.Size = new System.Drawing.Size(622, 398);
            this.tpAdditionalDetail.TabIndex = 85;
            this.tpAdditionalDetail.Text = "Additional Details";
            // 
            // lbAppTypeHeader
            // 
            this.lbAppTypeHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.lbAppTypeHeader.Location = new System.Drawing.Point(12, 12);
            this.lbAppTypeHeader.Name = "lbAppTypeHeader";
            this.lbAppTypeHeader.Size = new System.Drawing.Size(596, 26);
            this.lbAppTypeHeader.TabIndex = 86;
            this.lbAppTypeHeader.Text = "<lbAppTypeHeader>";
            // 
            // gridAppMapping
            // 
            gridEXColumn13.Caption = "";
            gridEXColumn13.ColumnType = Janus.Windows.GridEX.ColumnType.Image;
            gridEXColumn13.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXColumn13.Key = "Icon";
            gridEXColumn13.Width = 24;
            gridEXTable4.Columns.Add(gridEXColumn13);
            gridEXColumn14.Caption = "Application";
            gridEXColumn14.DataMember = "Application";
            gridEXColumn14.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXColumn14.Key = "Application";
            gridEXColumn14.Width = 200;
            gridEXTable4.Columns.Add(gridEXColumn14);
            gridEXColumn15.Caption = "Document Type";
            gridEXColumn15.DataMember = "DocumentTypeName";
            gridEXColumn15.EditType = Janus.Windows.GridEX.EditType.DropDownList;
            gridEXColumn15.Key = "DocumentTypeName";
            gridEXColumn15.Width = 250;
            gridEXTable4.Columns.Add(gridEXColumn15);
            this.gridAppMapping.AlternatingColors = true;
            this.gridAppMapping.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridAppMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridAppMapping.ColumnAutoResize = true;
            this.gridAppMapping.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridAppMapping.GroupByBoxVisible = false;
            this.gridAppMapping.Location = new System.Drawing.Point(12, 42);
            this.gridAppMapping.Name = "gridAppMapping";
            this.gridAppMapping.RootTable = gridEXTable4;
            this.gridAppMapping.Size = new System.Drawing.Size(510, 330);
            this.gridAppMapping.TabIndex = 87;
            this.gridAppMapping.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridAppMapping.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridAppMapping_FormattingRow);
            this.gridAppMapping.EditingCell += new Janus.Windows.GridEX.EditingCellEventHandler(this.gridAppMapping_EditingCell);
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRefresh.Location = new System.Drawing.Point(530, 42);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(78, 23);
            this.btnRefresh.TabIndex = 88;
            this.btnRefresh.Text = "&Refresh";
            this.btnRefresh.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // tpApplicationType
            // 
            this.tpApplicationType.Controls.Add(this.lbAppTypeHeader);
            this.tpApplicationType.Controls.Add(this.gridAppMapping);
            this.tpApplicationType.Controls.Add(this.btnRefresh);
            this.tpApplicationType.Key = "ApplicationType";
            this.tpApplicationType.Location = new System.Drawing.Point(1, 1);
            this.tpApplicationType.Name = "tpApplicationType";
            this.tpApplicationType.Size = new System.Drawing.Size(622, 398);
            this.tpApplicationType.TabIndex = 89;
            this.tpApplicationType.Text = "Application Types";
            // 
            // gridFileExtNotMigrated
            // 
            gridEXColumn16.Caption = "File Extension";
            gridEXColumn16.DataMember = "Extension";
            gridEXColumn16.EditType = Janus.Windows.GridEX.EditType.TextBox;
            gridEXColumn16.Key = "Extension";
            gridEXColumn16.Width = 200;
            gridEXTable5.Columns.Add(gridEXColumn16);
            this.gridFileExtNotMigrated.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridFileExtNotMigrated.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridFileExtNotMigrated.AlternatingColors = true;
            this.gridFileExtNotMigrated.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridFileExtNotMigrated.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridFileExtNotMigrated.ColumnAutoResize = true;
            this.gridFileExtNotMigrated.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridFileExtNotMigrated.GroupByBoxVisible = false;
            this.gridFileExtNotMigrated.Location = new System.Drawing.Point(12, 12);
            this.gridFileExtNotMigrated.Name = "gridFileExtNotMigrated";
            this.gridFileExtNotMigrated.RootTable = gridEXTable5;
            this.gridFileExtNotMigrated.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridFileExtNotMigrated.Size = new System.Drawing.Size(596, 360);
            this.gridFileExtNotMigrated.TabIndex = 90;
            this.gridFileExtNotMigrated.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridFileExtNotMigrated.DeletingRecord += new Janus.Windows.GridEX.RowActionCancelEventHandler(this.gridFileExtNotMigrated_DeletingRecord);
            this.gridFileExtNotMigrated.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridFileExtNotMigrated_KeyPress);
            // 
            // tpFileExtNotMigrated
            // 
            this.tpFileExtNotMigrated.Controls.Add(this.gridFileExtNotMigrated);
            this.tpFileExtNotMigrated.Key = "FileExtNotMigrated";
            this.tpFileExtNotMigrated.Location = new System.Drawing.Point(1, 1);
            this.tpFileExtNotMigrated.Name = "tpFileExtNotMigrated";
            this.tpFileExtNotMigrated.Size = new System.Drawing.Size(622, 398);
            this.tpFileExtNotMigrated.TabIndex = 91;
            this.tpFileExtNotMigrated.Text = "File Extensions Not Migrated";
            // 
            // gridFCExtraFieldMap
            // 
            gridEXColumn17.Caption = "Filing Cabinet";
            gridEXColumn17.DataMember = "Name";
            gridEXColumn17.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXColumn17.Key = "Name";
            gridEXColumn17.Width = 300;
            gridEXTable6.Columns.Add(gridEXColumn17);
            gridEXColumn18.Caption = "Extra Field Values";
            gridEXColumn18.ColumnType = Janus.Windows.GridEX.ColumnType.Link;
            gridEXColumn18.DataMember = "IsMapped";
            gridEXColumn18.EditType = Janus.Windows.GridEX.EditType.NoEdit;
            gridEXColumn18.Key = "IsMapped";
            gridEXColumn18.Width = 150;
            gridEXTable6.Columns.Add(gridEXColumn18);
            this.gridFCExtraFieldMap.AlternatingColors = true;
            this.gridFCExtraFieldMap.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridFCExtraFieldMap.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridFCExtraFieldMap.ColumnAutoResize = true;
            this.gridFCExtraFieldMap.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridFCExtraFieldMap.GroupByBoxVisible = false;
            this.gridFCExtraFieldMap.Location = new System.Drawing.Point(12, 12);
            this.gridFCExtraFieldMap.Name = "gridFCExtraFieldMap";
            this.gridFCExtraFieldMap.RootTable = gridEXTable6;
            this.gridFCExtraFieldMap.Size = new System.Drawing.Size(596, 360);
            this.gridFCExtraFieldMap.TabIndex = 92;
            this.gridFCExtraFieldMap.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridFCExtraFieldMap.LinkClicked += new Janus.Windows.GridEX.ColumnActionEventHandler(this.gridFCExtraFieldMap_LinkClicked);
            // 
            // tpFilingCabinetExtraValue
            // 
            this.tpFilingCabinetExtraValue.Controls.Add(this.gridFCExtraFieldMap);
            this.tpFilingCabinetExtraValue.Key = "FilingCabinetExtraValue";
            this.tpFilingCabinetExtraValue.Location = new System.Drawing.Point(1, 1);
            this.tpFilingCabinetExtraValue.Name = "tpFilingCabinetExtraValue";
            this.tpFilingCabinetExtraValue.Size = new System.Drawing.Size(622, 398);
            this.tpFilingCabinetExtraValue.TabIndex = 93;
            this.tpFilingCabinetExtraValue.Text = "Filing Cabinet Extra Values";
            // 
            // tbConfirmation
            // 
            this.tbConfirmation.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbConfirmation.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbConfirmation.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbConfirmation.Location = new System.Drawing.Point(12, 12);
            this.tbConfirmation.MandatoryField = false;
            this.tbConfirmation.Multiline = true;
            this.tbConfirmation.Name = "tbConfirmation";
            this.tbConfirmation.ReadOnly = true;
            this.tbConfirmation.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbConfirmation.Size = new System.Drawing.Size(596, 360);
            this.tbConfirmation.TabIndex = 94;
            this.tbConfirmation.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // tpConfirmation
            // 
            this.tpConfirmation.Controls.Add(this.tbConfirmation);
            this.tpConfirmation.Key = "Confirmation";
            this.tpConfirmation.Location = new System.Drawing.Point(1, 1);
            this.tpConfirmation.Name = "tpConfirmation";
            this.tpConfirmation.Size = new System.Drawing.Size(622, 398);
            this.tpConfirmation.TabIndex = 95;
            this.tpConfirmation.Text = "Confirmation";
            // 
            // tbFinish
            // 
            this.tbFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFinish.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbFinish.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbFinish.Location = new System.Drawing.Point(12, 12);
            this.tbFinish.MandatoryField = false;
            this.tbFinish.Multiline = true;
            this.tbFinish.Name = "tbFinish";
            this.tbFinish.ReadOnly = true;
            this.tbFinish.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbFinish.Size = new System.Drawing.Size(596, 360);
            this.tbFinish.TabIndex = 96;
            this.tbFinish.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // tpFinish
            // 
            this.tpFinish.Controls.Add(this.tbFinish);
            this.tpFinish.Key = "Finish";
            this.tpFinish.Location = new System.Drawing.Point(1, 1);
            this.tpFinish.Name = "tpFinish";
            this.tpFinish.Size = new System.Drawing.Size(622, 398);
            this.tpFinish.TabIndex = 97;
            this.tpFinish.Text = "Finish";
            // 
            // DMDocumentMigrationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(640, 545);
            this.Controls.Add(this.wizardHeaderControl);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.btnWizardCancel);
            this.Controls.Add(this.btnWizardBack);
            this.Controls.Add(this.btnWizardNext);
            this.Controls.Add(this.btnWizardFinish);
            this.MinimumSize = new System.Drawing.Size(656, 583);
            this.Name = "DMDocumentMigrationForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Document Migration Wizard";
            this.Load += new System.EventHandler(this.DMDocumentMigrationForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
            this.mainTabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbWelcomeNote)).EndInit();
            this.gbWelcomeNote.ResumeLayout(false);
            this.gbWelcomeNote.PerformLayout();
            this.tpWelcome.ResumeLayout(false);
            this.tpWelcome.PerformLayout();
            this.tpDocMigrationOption_VPM.ResumeLayout(false);
            this.tpDocMigrationOption_VPM.PerformLayout();
            this.tpDocMigrationOption_DirStruct.ResumeLayout(false);
            this.tpDocMigrationOption_DirStruct.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAssignment)).EndInit();
            this.tpVPMAssignment.ResumeLayout(false);
            this.tpVPMAssignment.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridClientDirLevel)).EndInit();
            this.tpClientDocSetup.ResumeLayout(false);
            this.tpClientDocSetup.PerformLayout();
            this.tpClientDocValidation.ResumeLayout(false);
            this.tpClientDocValidation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridContactDirLevel)).EndInit();
            this.tpContactDocSetup.ResumeLayout(false);
            this.tpContactDocSetup.PerformLayout();
            this.tpContactDocValidation.ResumeLayout(false);
            this.tpContactDocValidation.PerformLayout();
            this.gbDocumentStatus.ResumeLayout(false);
            this.gbDocumentStatus.PerformLayout();
            this.gbSource.ResumeLayout(false);
            this.gbSource.PerformLayout();
            this.tpAdditionalDetail.ResumeLayout(false);
            this.tpAdditionalDetail.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridAppMapping)).EndInit();
            this.tpApplicationType.ResumeLayout(false);
            this.tpApplicationType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFileExtNotMigrated)).EndInit();
            this.tpFileExtNotMigrated.ResumeLayout(false);
            this.tpFileExtNotMigrated.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridFCExtraFieldMap)).EndInit();
            this.tpFilingCabinetExtraValue.ResumeLayout(false);
            this.tpFilingCabinetExtraValue.PerformLayout();
            this.tpConfirmation.ResumeLayout(false);
            this.tpConfirmation.PerformLayout();
            this.tpFinish.ResumeLayout(false);
            this.tpFinish.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
