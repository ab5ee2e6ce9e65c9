using VALNEVIK.AF.Core.CommonControls;
using VALNEVIK.KM.Intranet.API;
using Janus.Windows.CalendarCombo;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using VALNEVIK.KM.UI.CommonUI;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.CommonUI.Components;
using Janus.Windows.UI.Tab;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    public partial class MailMergeWizard : KMBaseForm
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            #region Initialize Components
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MailMergeWizard));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new GridEXLayout();
            this.pbAddIcon = new System.Windows.Forms.PictureBox();
            this.btnWizardFinish = new VALNEVIKButton();
            this.btnWizardNext = new VALNEVIKButton();
            this.btnWizardBack = new VALNEVIKButton();
            this.btnWizardCancel = new VALNEVIKButton();
            this.mainTabControl = new KMTabControl();
            this.tpWelcome = new Janus.Windows.UI.Tab.UITabPage();
            this.gbEmailTemplate = new Janus.Windows.EditControls.UIGroupBox();
            this.txtMyEmail = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.optMyEmail = new System.Windows.Forms.RadioButton();
            this.optCompanyEmail = new System.Windows.Forms.RadioButton();
            this.lblSendEmailsFrom = new System.Windows.Forms.Label();
            this.emailTemplatesBrowseControl = new EmailTemplatesBrowseControl();
            this.lblEmailTemplate = new System.Windows.Forms.Label();
            this.optEmail = new System.Windows.Forms.RadioButton();
            this.optWord = new System.Windows.Forms.RadioButton();
            this.lblMergeOption = new System.Windows.Forms.Label();
            this.tpContactDetails = new Janus.Windows.UI.Tab.UITabPage();
            this.gbEmailDetails = new Janus.Windows.EditControls.UIGroupBox();
            this.emailStandardUserControl = new VALNEVIK.KM.Intranet.API.DocumentStandardUserControl();
            this.chkEmailWordMailMerge = new System.Windows.Forms.CheckBox();
            this.txtEmailAttachment = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.chkEmailAttachment = new System.Windows.Forms.CheckBox();
            this.txtEmailAuthor = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.txtEmailSubject = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.lblEmailAuthor = new System.Windows.Forms.Label();
            this.lblEmailSubject = new System.Windows.Forms.Label();
            this.gbDocDetails = new Janus.Windows.EditControls.UIGroupBox();
            this.cmbStatus = new Janus.Windows.EditControls.UIComboBox();
            this.lblStatus = new System.Windows.Forms.Label();
            this.chkSendViaPost = new Janus.Windows.EditControls.UICheckBox();
            this.chkApprovalRequired = new Janus.Windows.EditControls.UICheckBox();
            this.lblTitle = new System.Windows.Forms.Label();
            this.tbTitle = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.lblAuthor = new System.Windows.Forms.Label();
            this.tbAuthor = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.gbIntrnet = new Janus.Windows.EditControls.UIGroupBox();
            this.pbxIntranetDetails = new System.Windows.Forms.PictureBox();
            this.documentStandardUserControl = new VALNEVIK.KM.Intranet.API.DocumentStandardUserControl();
            this.tpProfiling = new Janus.Windows.UI.Tab.UITabPage();
            this.docCatValueCtrl = new VALNEVIK.KM.UI.CommonUI.DM.UserControls.DocCategoryValueUserControl();
            this.btnDeleteExtraField = new Janus.Windows.EditControls.UIButton();
            this.btnAddExtraField = new Janus.Windows.EditControls.UIButton();
            this.pbFilingCabinet = new System.Windows.Forms.PictureBox();
            this.grdProfiling = new FlatGrid(this.components);
            this.cmbFilingCabinet = new Janus.Windows.EditControls.UIComboBox();
            this.lbFilingCabinet = new System.Windows.Forms.Label();
            this.tpAddressPrecedence = new Janus.Windows.UI.Tab.UITabPage();
            this.btnMoveAddressDown = new Janus.Windows.EditControls.UIButton();
            this.btnMoveAddressUp = new Janus.Windows.EditControls.UIButton();
            this.btnRemoveAddress = new Janus.Windows.EditControls.UIButton();
            this.btnSelectAddress = new Janus.Windows.EditControls.UIButton();
            this.lblAddressSelected = new System.Windows.Forms.Label();
            this.lblAddressAvailable = new System.Windows.Forms.Label();
            this.lbSelectedAddressTypes = new System.Windows.Forms.ListBox();
            this.lbAvailableAddressTypes = new System.Windows.Forms.ListBox();
            this.tpContactPrecedence = new Janus.Windows.UI.Tab.UITabPage();
            this.btnMoveContactDown = new Janus.Windows.EditControls.UIButton();
            this.lblContactSelected = new System.Windows.Forms.Label();
            this.btnMoveContactUp = new Janus.Windows.EditControls.UIButton();
            this.lbSelectedContacts = new System.Windows.Forms.ListBox();
            this.btnRemoveContact = new Janus.Windows.EditControls.UIButton();
            this.lblContactAvailable = new System.Windows.Forms.Label();
            this.btnSelectContact = new Janus.Windows.EditControls.UIButton();
            this.lbAvailableContacts = new System.Windows.Forms.ListBox();
            this.tpOptions = new Janus.Windows.UI.Tab.UITabPage();
            this.gbDocumentOptions = new Janus.Windows.EditControls.UIGroupBox();
            this.lblPrimaryContact = new System.Windows.Forms.Label();
            this.tbPrimaryContact = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.rbMultipleDocuments = new Janus.Windows.EditControls.UIRadioButton();
            this.rbSingleDocument = new Janus.Windows.EditControls.UIRadioButton();
            this.wizardHeaderControl = new VALNEVIK.KM.UI.CommonUI.Components.WizardHeaderControl();
            this.btnSecurity = new VALNEVIKButton();
            this.lblSendEmailsTo = new System.Windows.Forms.Label();
            this.cmbSendEmailsTo = new Janus.Windows.EditControls.UIComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).BeginInit();
            this.mainTabControl.SuspendLayout();
            this.tpWelcome.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbEmailTemplate)).BeginInit();
            this.gbEmailTemplate.SuspendLayout();
            this.tpContactDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbEmailDetails)).BeginInit();
            this.gbEmailDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDocDetails)).BeginInit();
            this.gbDocDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbIntrnet)).BeginInit();
            this.gbIntrnet.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbxIntranetDetails)).BeginInit();
            this.tpProfiling.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFilingCabinet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProfiling)).BeginInit();
            this.tpAddressPrecedence.SuspendLayout();
            this.tpContactPrecedence.SuspendLayout();
            this.tpOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDocumentOptions)).BeginInit();
            this.gbDocumentOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // pbAddIcon
            // 
            this.pbAddIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbAddIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbAddIcon.Image")));
            this.pbAddIcon.Location = new System.Drawing.Point(509, 16);
            this.pbAddIcon.Name = "pbAddIcon";
            this.pbAddIcon.Size = new System.Drawing.Size(45, 50);
            this.pbAddIcon.TabIndex = 26;
            this.pbAddIcon.TabStop = false;
            // 
            // btnWizardFinish
            // 
            this.btnWizardFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWizardFinish.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnWizardFinish.Image = null;
            this.btnWizardFinish.Location = new System.Drawing.Point(473, 379);
            this.btnWizardFinish.Name = "btnWizardFinish";
            this.btnWizardFinish.Size = new System.Drawing.Size(80, 24);
            this.btnWizardFinish.TabIndex = 35;
            this.btnWizardFinish.Text = "Finish";
            this.btnWizardFinish.ToolTip = "";
            this.btnWizardFinish.Click += new VALNEVIKButton.ClickEventHandler(this.btnWizardFinish_Click);
            // 
            // btnWizardNext
            // 
            this.btnWizardNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWizardNext.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnWizardNext.Image = null;
            this.btnWizardNext.Location = new System.Drawing.Point(386, 379);
            this.btnWizardNext.Name = "btnWizardNext";
            this.btnWizardNext.Size = new System.Drawing.Size(80, 24);
            this.btnWizardNext.TabIndex = 34;
            this.btnWizardNext.Text = "Next >";
            this.btnWizardNext.ToolTip = "";
            this.btnWizardNext.Click += new VALNEVIKButton.ClickEventHandler(this.btnWizardNext_Click);
            // 
            // btnWizardBack
            // 
            this.btnWizardBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWizardBack.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnWizardBack.Image = null;
            this.btnWizardBack.Location = new System.Drawing.Point(299, 379);
            this.btnWizardBack.Name = "btnWizardBack";
            this.btnWizardBack.Size = new System.Drawing.Size(80, 24);
            this.btnWizardBack.TabIndex = 33;
            this.btnWizardBack.Text = "< Back";
            this.btnWizardBack.ToolTip = "";
            this.btnWizardBack.Click += new VALNEVIKButton.ClickEventHandler(this.btnWizardBack_Click);
            // 
            // btnWizardCancel
            // 
            this.btnWizardCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWizardCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnWizardCancel.Image = null;
            this.btnWizardCancel.Location = new System.Drawing.Point(212, 379);
            this.btnWizardCancel.Name = "btnWizardCancel";
            this.btnWizardCancel.Size = new System.Drawing.Size(80, 24);
            this.btnWizardCancel.TabIndex = 32;
            this.btnWizardCancel.Text = "Cancel";
            this.btnWizardCancel.ToolTip = "";
            this.btnWizardCancel.Click += new VALNEVIKButton.ClickEventHandler(this.btnWizardCancel_Click);
            // 
            // mainTabControl
            // 
            this.mainTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mainTabControl.Controls.Add(this.tpWelcome);
            this.mainTabControl.Controls.Add(this.tpContactDetails);
            this.mainTabControl.Controls.Add(this.tpProfiling);
            this.mainTabControl.Controls.Add(this.tpAddressPrecedence);
            this.mainTabControl.Controls.Add(this.tpContactPrecedence);
            this.mainTabControl.Controls.Add(this.tpOptions);
            this.mainTabControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mainTabControl.Location = new System.Drawing.Point(3, 89);
            this.mainTabControl.Name = "mainTabControl";
            this.mainTabControl.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.mainTabControl.Size = new System.Drawing.Size(551, 267);
            this.mainTabControl.TabIndex = 28;
            this.mainTabControl.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpWelcome,
            this.tpContactDetails,
            this.tpProfiling,
            this.tpAddressPrecedence,
            this.tpContactPrecedence,
            this.tpOptions});
            this.mainTabControl.TabsStateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(255, 224, 192);
            this.mainTabControl.TabStripFormatStyle.BackColor = System.Drawing.Color.White;
            this.mainTabControl.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;
            this.mainTabControl.ChangingSelectedTab += new Janus.Windows.UI.Tab.TabCancelEventHandler(this.mainTabControl_ChangingSelectedTab);
            this.mainTabControl.SelectedTabChanged += new Janus.Windows.UI.Tab.TabEventHandler(this.mainTabControl_SelectedTabChanged);
            // 
            // tpWelcome
            // 
            this.tpWelcome.Controls.Add(this.gbEmailTemplate);
            this.tpWelcome.Controls.Add(this.optEmail);
            this.tpWelcome.Controls.Add(this.optWord);
            this.tpWelcome.Controls.Add(this.lblMergeOption);
            this.tpWelcome.Key = "Welcome";
            this.tpWelcome.Location = new System.Drawing.Point(1, 21);
            this.tpWelcome.Name = "tpWelcome";
            this.tpWelcome.Size = new System.Drawing.Size(549, 245);
            this.tpWelcome.TabIndex = 15;
            this.tpWelcome.Text = "Welcome";
            // 
            // gbEmailTemplate
            // 
            this.gbEmailTemplate.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbEmailTemplate.Controls.Add(this.cmbSendEmailsTo);
            this.gbEmailTemplate.Controls.Add(this.lblSendEmailsTo);
            this.gbEmailTemplate.Controls.Add(this.txtMyEmail);
            this.gbEmailTemplate.Controls.Add(this.optMyEmail);
            this.gbEmailTemplate.Controls.Add(this.optCompanyEmail);
            this.gbEmailTemplate.Controls.Add(this.lblSendEmailsFrom);
            this.gbEmailTemplate.Controls.Add(this.emailTemplatesBrowseControl);
            this.gbEmailTemplate.Controls.Add(this.lblEmailTemplate);
            this.gbEmailTemplate.Location = new System.Drawing.Point(32, 76);
            this.gbEmailTemplate.Name = "gbEmailTemplate";
            this.gbEmailTemplate.Size = new System.Drawing.Size(490, 150);
            this.gbEmailTemplate.TabIndex = 40;
            this.gbEmailTemplate.Text = "<gbEmailTemplate>";
            // 
            // txtMyEmail
            // 
            this.txtMyEmail.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMyEmail.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtMyEmail.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtMyEmail.Enabled = false;
            this.txtMyEmail.Image = ((System.Drawing.Image)(resources.GetObject("txtMyEmail.Image")));
            this.txtMyEmail.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Far;
            this.txtMyEmail.Location = new System.Drawing.Point(140, 114);
            this.txtMyEmail.MandatoryField = true;
            this.txtMyEmail.Name = "txtMyEmail";
            this.txtMyEmail.ReadOnly = true;
            this.txtMyEmail.Size = new System.Drawing.Size(303, 20);
            this.txtMyEmail.TabIndex = 16;
            this.txtMyEmail.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // optMyEmail
            // 
            this.optMyEmail.AutoSize = true;
            this.optMyEmail.Location = new System.Drawing.Point(121, 93);
            this.optMyEmail.Name = "optMyEmail";
            this.optMyEmail.Size = new System.Drawing.Size(91, 17);
            this.optMyEmail.TabIndex = 15;
            this.optMyEmail.Text = "<optMyEmail>";
            this.optMyEmail.UseVisualStyleBackColor = true;
            this.optMyEmail.CheckedChanged += new System.EventHandler(this.optMyEmail_CheckedChanged);
            // 
            // optCompanyEmail
            // 
            this.optCompanyEmail.AutoSize = true;
            this.optCompanyEmail.Checked = true;
            this.optCompanyEmail.Location = new System.Drawing.Point(121, 70);
            this.optCompanyEmail.Name = "optCompanyEmail";
            this.optCompanyEmail.Size = new System.Drawing.Size(121, 17);
            this.optCompanyEmail.TabIndex = 14;
            this.optCompanyEmail.TabStop = true;
            this.optCompanyEmail.Text = "<optCompanyEmail>";
            this.optCompanyEmail.UseVisualStyleBackColor = true;
            this.optCompanyEmail.CheckedChanged += new System.EventHandler(this.optCompanyEmail_CheckedChanged);
            // 
            // lblSendEmailsFrom
            // 
            this.lblSendEmailsFrom.AutoSize = true;
            this.lblSendEmailsFrom.Location = new System.Drawing.Point(13, 72);
            this.lblSendEmailsFrom.Name = "lblSendEmailsFrom";
            this.lblSendEmailsFrom.Size = new System.Drawing.Size(107, 13);
            this.lblSendEmailsFrom.TabIndex = 13;
            this.lblSendEmailsFrom.Text = "<lblSendEmailsFrom>";
            // 
            // emailTemplatesBrowseControl
            // 
            this.emailTemplatesBrowseControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.emailTemplatesBrowseControl.DataSource = null;
            this.emailTemplatesBrowseControl.DisplayMember = "";
            this.emailTemplatesBrowseControl.Location = new System.Drawing.Point(122, 45);
            this.emailTemplatesBrowseControl.Name = "emailTemplatesBrowseControl";
            this.emailTemplatesBrowseControl.SelectedIndex = -1;
            this.emailTemplatesBrowseControl.SelectedItem = null;
            this.emailTemplatesBrowseControl.SelectedValue = null;
            this.emailTemplatesBrowseControl.Size = new System.Drawing.Size(303, 21);
            this.emailTemplatesBrowseControl.TabIndex = 10;
            this.emailTemplatesBrowseControl.ValueMember = "";
            // 
            // lblEmailTemplate
            // 
            this.lblEmailTemplate.AutoSize = true;
            this.lblEmailTemplate.Location = new System.Drawing.Point(13, 49);
            this.lblEmailTemplate.Name = "lblEmailTemplate";
            this.lblEmailTemplate.Size = new System.Drawing.Size(98, 13);
            this.lblEmailTemplate.TabIndex = 12;
            this.lblEmailTemplate.Text = "<lblEmailTemplate>";
            // 
            // optEmail
            // 
            this.optEmail.AutoSize = true;
            this.optEmail.Location = new System.Drawing.Point(12, 56);
            this.optEmail.Name = "optEmail";
            this.optEmail.Size = new System.Drawing.Size(77, 17);
            this.optEmail.TabIndex = 2;
            this.optEmail.Text = "<optEmail>";
            this.optEmail.UseVisualStyleBackColor = true;
            this.optEmail.CheckedChanged += new System.EventHandler(this.optEmail_CheckedChanged);
            // 
            // optWord
            // 
            this.optWord.AutoSize = true;
            this.optWord.Checked = true;
            this.optWord.Location = new System.Drawing.Point(12, 34);
            this.optWord.Name = "optWord";
            this.optWord.Size = new System.Drawing.Size(78, 17);
            this.optWord.TabIndex = 1;
            this.optWord.TabStop = true;
            this.optWord.Text = "<optWord>";
            this.optWord.UseVisualStyleBackColor = true;
            this.optWord.CheckedChanged += new System.EventHandler(this.optWord_CheckedChanged);
            // 
            // lblMergeOption
            // 
            this.lblMergeOption.AutoSize = true;
            this.lblMergeOption.Location = new System.Drawing.Point(12, 12);
            this.lblMergeOption.Name = "lblMergeOption";
            this.lblMergeOption.Size = new System.Drawing.Size(90, 13);
            this.lblMergeOption.TabIndex = 0;
            this.lblMergeOption.Text = "<lblMergeOption>";
            // 
            // tpContactDetails
            // 
            this.tpContactDetails.Controls.Add(this.gbEmailDetails);
            this.tpContactDetails.Controls.Add(this.gbDocDetails);
            this.tpContactDetails.Controls.Add(this.gbIntrnet);
            this.tpContactDetails.Key = "ContactDetails";
            this.tpContactDetails.Location = new System.Drawing.Point(1, 21);
            this.tpContactDetails.Name = "tpContactDetails";
            this.tpContactDetails.Size = new System.Drawing.Size(549, 245);
            this.tpContactDetails.TabIndex = 0;
            this.tpContactDetails.Text = "Contact Details";
            // 
            // gbEmailDetails
            // 
            this.gbEmailDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbEmailDetails.Controls.Add(this.emailStandardUserControl);
            this.gbEmailDetails.Controls.Add(this.chkEmailWordMailMerge);
            this.gbEmailDetails.Controls.Add(this.txtEmailAttachment);
            this.gbEmailDetails.Controls.Add(this.chkEmailAttachment);
            this.gbEmailDetails.Controls.Add(this.txtEmailAuthor);
            this.gbEmailDetails.Controls.Add(this.txtEmailSubject);
            this.gbEmailDetails.Controls.Add(this.lblEmailAuthor);
            this.gbEmailDetails.Controls.Add(this.lblEmailSubject);
            this.gbEmailDetails.Location = new System.Drawing.Point(6, 6);
            this.gbEmailDetails.Name = "gbEmailDetails";
            this.gbEmailDetails.Size = new System.Drawing.Size(538, 177);
            this.gbEmailDetails.TabIndex = 41;
            this.gbEmailDetails.Text = "<gbEmailDetails>";
            // 
            // emailStandardUserControl
            // 
            this.emailStandardUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.emailStandardUserControl.BackColor = System.Drawing.Color.White;
            this.emailStandardUserControl.ConnectionString = "";
            this.emailStandardUserControl.DefaultApplication = IntranetApiApplication.ApplicationType.WordOutlook;
            this.emailStandardUserControl.Enabled = false;
            this.emailStandardUserControl.Location = new System.Drawing.Point(7, 119);
            this.emailStandardUserControl.Name = "emailStandardUserControl";
            this.emailStandardUserControl.SelectedDocumentTypeId = ((VALNEVIK.KM.Lib.Core.BePrimaryKey)(resources.GetObject("emailStandardUserControl.SelectedDocumentTypeId")));
            this.emailStandardUserControl.Size = new System.Drawing.Size(508, 50);
            this.emailStandardUserControl.TabIndex = 35;
            // 
            // chkEmailWordMailMerge
            // 
            this.chkEmailWordMailMerge.AutoSize = true;
            this.chkEmailWordMailMerge.Location = new System.Drawing.Point(14, 101);
            this.chkEmailWordMailMerge.Name = "chkEmailWordMailMerge";
            this.chkEmailWordMailMerge.Size = new System.Drawing.Size(131, 17);
            this.chkEmailWordMailMerge.TabIndex = 34;
            this.chkEmailWordMailMerge.Text = "<chkWordMailMerge>";
            this.chkEmailWordMailMerge.UseVisualStyleBackColor = true;
            this.chkEmailWordMailMerge.CheckedChanged += new System.EventHandler(this.ChkEmailWordMailMergeOnCheckedChanged);
            // 
            // txtEmailAttachment
            // 
            this.txtEmailAttachment.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtEmailAttachment.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtEmailAttachment.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis;
            this.txtEmailAttachment.Enabled = false;
            this.txtEmailAttachment.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Far;
            this.txtEmailAttachment.Location = new System.Drawing.Point(162, 72);
            this.txtEmailAttachment.MandatoryField = false;
            this.txtEmailAttachment.Name = "txtEmailAttachment";
            this.txtEmailAttachment.ReadOnly = true;
            this.txtEmailAttachment.Size = new System.Drawing.Size(351, 20);
            this.txtEmailAttachment.TabIndex = 33;
            this.txtEmailAttachment.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtEmailAttachment.KmButtonClick += new System.EventHandler(this.OnTxtEmailAttachmentButtonClick);
            // 
            // chkEmailAttachment
            // 
            this.chkEmailAttachment.AutoSize = true;
            this.chkEmailAttachment.Location = new System.Drawing.Point(13, 72);
            this.chkEmailAttachment.Name = "chkEmailAttachment";
            this.chkEmailAttachment.Size = new System.Drawing.Size(110, 17);
            this.chkEmailAttachment.TabIndex = 32;
            this.chkEmailAttachment.Text = "<chkAttachment>";
            this.chkEmailAttachment.UseVisualStyleBackColor = true;
            this.chkEmailAttachment.CheckedChanged += new System.EventHandler(this.ChkEmailAttachmentOnCheckedChanged);
            // 
            // txtEmailAuthor
            // 
            this.txtEmailAuthor.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtEmailAuthor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtEmailAuthor.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis;
            this.txtEmailAuthor.Image = ((System.Drawing.Image)(resources.GetObject("txtEmailAuthor.Image")));
            this.txtEmailAuthor.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Far;
            this.txtEmailAuthor.Location = new System.Drawing.Point(162, 44);
            this.txtEmailAuthor.MandatoryField = false;
            this.txtEmailAuthor.Name = "txtEmailAuthor";
            this.txtEmailAuthor.ReadOnly = true;
            this.txtEmailAuthor.Size = new System.Drawing.Size(351, 20);
            this.txtEmailAuthor.TabIndex = 31;
            this.txtEmailAuthor.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txtEmailAuthor.KmButtonClick += new System.EventHandler(this.OnTxtEmailAuthorButtonClick);
            // 
            // txtEmailSubject
            // 
            this.txtEmailSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txtEmailSubject.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtEmailSubject.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtEmailSubject.Image = ((System.Drawing.Image)(resources.GetObject("txtEmailSubject.Image")));
            this.txtEmailSubject.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Far;
            this.txtEmailSubject.Location = new System.Drawing.Point(162, 17);
            this.txtEmailSubject.MandatoryField = true;
            this.txtEmailSubject.MaxLength = 120;
            this.txtEmailSubject.Name = "txtEmailSubject";
            this.txtEmailSubject.Size = new System.Drawing.Size(351, 20);
            this.txtEmailSubject.TabIndex = 16;
            this.txtEmailSubject.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // lblEmailAuthor
            // 
            this.lblEmailAuthor.AutoSize = true;
            this.lblEmailAuthor.Location = new System.Drawing.Point(13, 44);
            this.lblEmailAuthor.Name = "lblEmailAuthor";
            this.lblEmailAuthor.Size = new System.Drawing.Size(85, 13);
            this.lblEmailAuthor.TabIndex = 13;
            this.lblEmailAuthor.Text = "<lblEmailAuthor>";
            // 
            // lblEmailSubject
            // 
            this.lblEmailSubject.AutoSize = true;
            this.lblEmailSubject.Location = new System.Drawing.Point(13, 21);
            this.lblEmailSubject.Name = "lblEmailSubject";
            this.lblEmailSubject.Size = new System.Drawing.Size(90, 13);
            this.lblEmailSubject.TabIndex = 12;
            this.lblEmailSubject.Text = "<lblEmailSubject>";
            // 
            // gbDocDetails
            // 
            this.gbDocDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbDocDetails.Controls.Add(this.cmbStatus);
            this.gbDocDetails.Controls.Add(this.lblStatus);
            this.gbDocDetails.Controls.Add(this.chkSendViaPost);
            this.gbDocDetails.Controls.Add(this.chkApprovalRequired);
            this.gbDocDetails.Controls.Add(this.lblTitle);
            this.gbDocDetails.Controls.Add(this.tbTitle);
            this.gbDocDetails.Controls.Add(this.lblAuthor);
            this.gbDocDetails.Controls.Add(this.tbAuthor);
            this.gbDocDetails.Location = new System.Drawing.Point(8, 85);
            this.gbDocDetails.Name = "gbDocDetails";
            this.gbDocDetails.Size = new System.Drawing.Size(532, 99);
            this.gbDocDetails.TabIndex = 4;
            this.gbDocDetails.Text = "Document Details";
            // 
            // cmbStatus
            // 
            this.cmbStatus.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cmbStatus.Location = new System.Drawing.Point(146, 69);
            this.cmbStatus.Name = "cmbStatus";
            this.cmbStatus.Size = new System.Drawing.Size(147, 20);
            this.cmbStatus.TabIndex = 12;
            // 
            // lblStatus
            // 
            this.lblStatus.AutoSize = true;
            this.lblStatus.Location = new System.Drawing.Point(13, 68);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(37, 13);
            this.lblStatus.TabIndex = 11;
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // chkSendViaPost
            // 
            this.chkSendViaPost.Location = new System.Drawing.Point(396, 41);
            this.chkSendViaPost.Name = "chkSendViaPost";
            this.chkSendViaPost.Size = new System.Drawing.Size(104, 23);
            this.chkSendViaPost.TabIndex = 10;
            this.chkSendViaPost.Text = "Send via Post";
            this.chkSendViaPost.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // chkApprovalRequired
            // 
            this.chkApprovalRequired.Location = new System.Drawing.Point(396, 62);
            this.chkApprovalRequired.Name = "chkApprovalRequired";
            this.chkApprovalRequired.Size = new System.Drawing.Size(119, 23);
            this.chkApprovalRequired.TabIndex = 8;
            this.chkApprovalRequired.Text = "Approval Required";
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Location = new System.Drawing.Point(13, 19);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(26, 17);
            this.lblTitle.TabIndex = 4;
            this.lblTitle.Text = "Title";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.UseCompatibleTextRendering = true;
            // 
            // tbTitle
            // 
            this.tbTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTitle.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbTitle.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbTitle.Image = ((System.Drawing.Image)(resources.GetObject("tbTitle.Image")));
            this.tbTitle.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Far;
            this.tbTitle.Location = new System.Drawing.Point(146, 15);
            this.tbTitle.MandatoryField = true;
            this.tbTitle.Name = "tbTitle";
            this.tbTitle.Size = new System.Drawing.Size(369, 20);
            this.tbTitle.TabIndex = 5;
            this.tbTitle.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // lblAuthor
            // 
            this.lblAuthor.AutoSize = true;
            this.lblAuthor.Location = new System.Drawing.Point(13, 45);
            this.lblAuthor.Name = "lblAuthor";
            this.lblAuthor.Size = new System.Drawing.Size(38, 13);
            this.lblAuthor.TabIndex = 6;
            this.lblAuthor.Text = "Author";
            this.lblAuthor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbAuthor
            // 
            this.tbAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAuthor.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbAuthor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbAuthor.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis;
            this.tbAuthor.Image = ((System.Drawing.Image)(resources.GetObject("tbAuthor.Image")));
            this.tbAuthor.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Far;
            this.tbAuthor.Location = new System.Drawing.Point(146, 42);
            this.tbAuthor.MandatoryField = true;
            this.tbAuthor.Name = "tbAuthor";
            this.tbAuthor.ReadOnly = true;
            this.tbAuthor.Size = new System.Drawing.Size(235, 20);
            this.tbAuthor.TabIndex = 7;
            this.tbAuthor.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tbAuthor.KmButtonClick += new System.EventHandler(this.tbAuthor_ButtonClick);
            // 
            // gbIntrnet
            // 
            this.gbIntrnet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbIntrnet.Controls.Add(this.pbxIntranetDetails);
            this.gbIntrnet.Controls.Add(this.documentStandardUserControl);
            this.gbIntrnet.Location = new System.Drawing.Point(8, 7);
            this.gbIntrnet.Name = "gbIntrnet";
            this.gbIntrnet.Size = new System.Drawing.Size(532, 72);
            this.gbIntrnet.TabIndex = 2;
            this.gbIntrnet.Text = "Intranet Details";
            // 
            // pbxIntranetDetails
            // 
            this.pbxIntranetDetails.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbxIntranetDetails.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbxIntranetDetails.Image = ((System.Drawing.Image)(resources.GetObject("pbxIntranetDetails.Image")));
            this.pbxIntranetDetails.Location = new System.Drawing.Point(514, 30);
            this.pbxIntranetDetails.Name = "pbxIntranetDetails";
            this.pbxIntranetDetails.Size = new System.Drawing.Size(12, 17);
            this.pbxIntranetDetails.TabIndex = 9;
            this.pbxIntranetDetails.TabStop = false;
            // 
            // documentStandardUserControl
            // 
            this.documentStandardUserControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.documentStandardUserControl.BackColor = System.Drawing.Color.White;
            this.documentStandardUserControl.ConnectionString = "";
            this.documentStandardUserControl.DefaultApplication = IntranetApiApplication.ApplicationType.WordOutlook;
            this.documentStandardUserControl.Location = new System.Drawing.Point(5, 13);
            this.documentStandardUserControl.Name = "documentStandardUserControl";
            this.documentStandardUserControl.SelectedDocumentTypeId = ((VALNEVIK.KM.Lib.Core.BePrimaryKey)(resources.GetObject("documentStandardUserControl.SelectedDocumentTypeId")));
            this.documentStandardUserControl.Size = new System.Drawing.Size(508, 50);
            this.documentStandardUserControl.TabIndex = 3;
            // 
            // tpProfiling
            // 
            this.tpProfiling.Controls.Add(this.docCatValueCtrl);
            this.tpProfiling.Controls.Add(this.btnDeleteExtraField);
            this.tpProfiling.Controls.Add(this.btnAddExtraField);
            this.tpProfiling.Controls.Add(this.pbFilingCabinet);
            this.tpProfiling.Controls.Add(this.grdProfiling);
            this.tpProfiling.Controls.Add(this.cmbFilingCabinet);
            this.tpProfiling.Controls.Add(this.lbFilingCabinet);
            this.tpProfiling.Key = "Profiling";
            this.tpProfiling.Location = new System.Drawing.Point(1, 21);
            this.tpProfiling.Name = "tpProfiling";
            this.tpProfiling.Size = new System.Drawing.Size(549, 245);
            this.tpProfiling.TabIndex = 1;
            this.tpProfiling.Text = "Profiling";
            // 
            // docCatValueCtrl
            // 
            this.docCatValueCtrl.Location = new System.Drawing.Point(402, 165);
            this.docCatValueCtrl.Name = "docCatValueCtrl";
            this.docCatValueCtrl.SelectedExtraValueIds = "";
            this.docCatValueCtrl.Size = new System.Drawing.Size(108, 22);
            this.docCatValueCtrl.TabIndex = 28;
            this.docCatValueCtrl.Visible = false;
            // 
            // btnDeleteExtraField
            // 
            this.btnDeleteExtraField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteExtraField.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnDeleteExtraField.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteExtraField.Image")));
            this.btnDeleteExtraField.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btnDeleteExtraField.ImageIndex = 1;
            this.btnDeleteExtraField.Location = new System.Drawing.Point(516, 129);
            this.btnDeleteExtraField.Name = "btnDeleteExtraField";
            this.btnDeleteExtraField.Size = new System.Drawing.Size(26, 26);
            this.btnDeleteExtraField.TabIndex = 13;
            this.btnDeleteExtraField.ToolTipText = "Unlink an extra fields from the filing cabinet";
            this.btnDeleteExtraField.Click += new System.EventHandler(this.btnDeleteExtraField_Click);
            // 
            // btnAddExtraField
            // 
            this.btnAddExtraField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAddExtraField.Image = ((System.Drawing.Image)(resources.GetObject("btnAddExtraField.Image")));
            this.btnAddExtraField.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btnAddExtraField.Location = new System.Drawing.Point(516, 93);
            this.btnAddExtraField.Name = "btnAddExtraField";
            this.btnAddExtraField.Size = new System.Drawing.Size(26, 26);
            this.btnAddExtraField.TabIndex = 12;
            this.btnAddExtraField.ToolTipText = "Link extra fields to the filing cabinet";
            this.btnAddExtraField.Click += new System.EventHandler(this.btnAddExtraField_Click);
            // 
            // pbFilingCabinet
            // 
            this.pbFilingCabinet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbFilingCabinet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbFilingCabinet.Image = ((System.Drawing.Image)(resources.GetObject("pbFilingCabinet.Image")));
            this.pbFilingCabinet.Location = new System.Drawing.Point(513, 17);
            this.pbFilingCabinet.Name = "pbFilingCabinet";
            this.pbFilingCabinet.Size = new System.Drawing.Size(12, 17);
            this.pbFilingCabinet.TabIndex = 8;
            this.pbFilingCabinet.TabStop = false;
            // 
            // grdProfiling
            // 
            this.grdProfiling.AlternatingColors = true;
            this.grdProfiling.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.grdProfiling.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.grdProfiling.ColumnAutoResize = true;
            this.grdProfiling.Cursor = System.Windows.Forms.Cursors.Default;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.grdProfiling.DesignTimeLayout = gridEXLayout1;
            this.grdProfiling.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.grdProfiling.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.grdProfiling.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.grdProfiling.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdProfiling.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grdProfiling.GridLineColor = System.Drawing.SystemColors.ScrollBar;
            this.grdProfiling.GroupByBoxVisible = false;
            this.grdProfiling.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook2003;
            this.grdProfiling.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.grdProfiling.Location = new System.Drawing.Point(11, 55);
            this.grdProfiling.Name = "grdProfiling";
            this.grdProfiling.SelectedFormatStyle.Blend = 0.5F;
            this.grdProfiling.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.grdProfiling.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.grdProfiling.Size = new System.Drawing.Size(499, 178);
            this.grdProfiling.TabIndex = 11;
            this.grdProfiling.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ColumnNavigation;
            this.grdProfiling.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdProfiling.VisualStyleAreas.CheckBoxStyle = Janus.Windows.GridEX.VisualStyle.Standard;
            this.grdProfiling.VisualStyleAreas.ControlBorderStyle = Janus.Windows.GridEX.VisualStyle.Standard;
            this.grdProfiling.VisualStyleAreas.EditControlsStyle = Janus.Windows.GridEX.VisualStyle.Standard;
            this.grdProfiling.VisualStyleAreas.GroupByBoxStyle = Janus.Windows.GridEX.VisualStyle.Standard;
            this.grdProfiling.VisualStyleAreas.GroupRowsStyle = Janus.Windows.GridEX.VisualStyle.Standard;
            this.grdProfiling.VisualStyleAreas.HeadersStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.grdProfiling.VisualStyleAreas.ScrollBarsStyle = Janus.Windows.GridEX.VisualStyle.Standard;
            this.grdProfiling.VisualStyleAreas.TreeGliphsStyle = Janus.Windows.GridEX.VisualStyle.Standard;
            this.grdProfiling.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grdProfiling_FormattingRow);
            this.grdProfiling.EndCustomEdit += new Janus.Windows.GridEX.EndCustomEditEventHandler(this.grdProfiling_EndCustomEdit);
            this.grdProfiling.InitCustomEdit += new Janus.Windows.GridEX.InitCustomEditEventHandler(this.grdProfiling_InitCustomEdit);
            // 
            // cmbFilingCabinet
            // 
            this.cmbFilingCabinet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.cmbFilingCabinet.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cmbFilingCabinet.Location = new System.Drawing.Point(110, 17);
            this.cmbFilingCabinet.Name = "cmbFilingCabinet";
            this.cmbFilingCabinet.Size = new System.Drawing.Size(400, 20);
            this.cmbFilingCabinet.TabIndex = 10;
            this.cmbFilingCabinet.SelectedValueChanged += new System.EventHandler(this.cmbFilingCabinet_SelectedValueChanged);
            // 
            // lbFilingCabinet
            // 
            this.lbFilingCabinet.AutoSize = true;
            this.lbFilingCabinet.Location = new System.Drawing.Point(13, 20);
            this.lbFilingCabinet.Name = "lbFilingCabinet";
            this.lbFilingCabinet.Size = new System.Drawing.Size(73, 13);
            this.lbFilingCabinet.TabIndex = 7;
            this.lbFilingCabinet.Text = "Filing Cabinet:";
            this.lbFilingCabinet.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tpAddressPrecedence
            // 
            this.tpAddressPrecedence.Controls.Add(this.btnMoveAddressDown);
            this.tpAddressPrecedence.Controls.Add(this.btnMoveAddressUp);
            this.tpAddressPrecedence.Controls.Add(this.btnRemoveAddress);
            this.tpAddressPrecedence.Controls.Add(this.btnSelectAddress);
            this.tpAddressPrecedence.Controls.Add(this.lblAddressSelected);
            this.tpAddressPrecedence.Controls.Add(this.lblAddressAvailable);
            this.tpAddressPrecedence.Controls.Add(this.lbSelectedAddressTypes);
            this.tpAddressPrecedence.Controls.Add(this.lbAvailableAddressTypes);
            this.tpAddressPrecedence.Key = "AddressPrecedence";
            this.tpAddressPrecedence.Location = new System.Drawing.Point(1, 21);
            this.tpAddressPrecedence.Name = "tpAddressPrecedence";
            this.tpAddressPrecedence.Size = new System.Drawing.Size(549, 245);
            this.tpAddressPrecedence.TabIndex = 14;
            this.tpAddressPrecedence.Text = "Address Precedence";
            // 
            // btnMoveAddressDown
            // 
            this.btnMoveAddressDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveAddressDown.Image")));
            this.btnMoveAddressDown.Location = new System.Drawing.Point(459, 121);
            this.btnMoveAddressDown.Name = "btnMoveAddressDown";
            this.btnMoveAddressDown.Size = new System.Drawing.Size(29, 23);
            this.btnMoveAddressDown.TabIndex = 20;
            this.btnMoveAddressDown.Click += new System.EventHandler(this.btnMoveAddressDown_Click);
            // 
            // btnMoveAddressUp
            // 
            this.btnMoveAddressUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveAddressUp.Image")));
            this.btnMoveAddressUp.Location = new System.Drawing.Point(459, 56);
            this.btnMoveAddressUp.Name = "btnMoveAddressUp";
            this.btnMoveAddressUp.Size = new System.Drawing.Size(29, 23);
            this.btnMoveAddressUp.TabIndex = 19;
            this.btnMoveAddressUp.Click += new System.EventHandler(this.btnMoveAddressUp_Click);
            // 
            // btnRemoveAddress
            // 
            this.btnRemoveAddress.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveAddress.Image")));
            this.btnRemoveAddress.Location = new System.Drawing.Point(231, 120);
            this.btnRemoveAddress.Name = "btnRemoveAddress";
            this.btnRemoveAddress.Size = new System.Drawing.Size(29, 23);
            this.btnRemoveAddress.TabIndex = 17;
            this.btnRemoveAddress.Click += new System.EventHandler(this.btnRemoveAddress_Click);
            // 
            // btnSelectAddress
            // 
            this.btnSelectAddress.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectAddress.Image")));
            this.btnSelectAddress.Location = new System.Drawing.Point(231, 55);
            this.btnSelectAddress.Name = "btnSelectAddress";
            this.btnSelectAddress.Size = new System.Drawing.Size(29, 23);
            this.btnSelectAddress.TabIndex = 16;
            this.btnSelectAddress.Click += new System.EventHandler(this.btnSelectAddress_Click);
            // 
            // lblAddressSelected
            // 
            this.lblAddressSelected.AutoSize = true;
            this.lblAddressSelected.Location = new System.Drawing.Point(280, 16);
            this.lblAddressSelected.Name = "lblAddressSelected";
            this.lblAddressSelected.Size = new System.Drawing.Size(49, 13);
            this.lblAddressSelected.TabIndex = 11;
            this.lblAddressSelected.Text = "Selected";
            // 
            // lblAddressAvailable
            // 
            this.lblAddressAvailable.AutoSize = true;
            this.lblAddressAvailable.Location = new System.Drawing.Point(48, 16);
            this.lblAddressAvailable.Name = "lblAddressAvailable";
            this.lblAddressAvailable.Size = new System.Drawing.Size(50, 13);
            this.lblAddressAvailable.TabIndex = 10;
            this.lblAddressAvailable.Text = "Available";
            // 
            // lbSelectedAddressTypes
            // 
            this.lbSelectedAddressTypes.FormattingEnabled = true;
            this.lbSelectedAddressTypes.Location = new System.Drawing.Point(284, 33);
            this.lbSelectedAddressTypes.Name = "lbSelectedAddressTypes";
            this.lbSelectedAddressTypes.Size = new System.Drawing.Size(161, 147);
            this.lbSelectedAddressTypes.TabIndex = 18;
            this.lbSelectedAddressTypes.DoubleClick += new System.EventHandler(this.lbSelectedAddressTypes_DoubleClick);
            // 
            // lbAvailableAddressTypes
            // 
            this.lbAvailableAddressTypes.FormattingEnabled = true;
            this.lbAvailableAddressTypes.Location = new System.Drawing.Point(51, 33);
            this.lbAvailableAddressTypes.Name = "lbAvailableAddressTypes";
            this.lbAvailableAddressTypes.Size = new System.Drawing.Size(161, 147);
            this.lbAvailableAddressTypes.TabIndex = 15;
            this.lbAvailableAddressTypes.DoubleClick += new System.EventHandler(this.lbAvailableAddressTypes_DoubleClick);
            // 
            // tpContactPrecedence
            // 
            this.tpContactPrecedence.Controls.Add(this.btnMoveContactDown);
            this.tpContactPrecedence.Controls.Add(this.lblContactSelected);
            this.tpContactPrecedence.Controls.Add(this.btnMoveContactUp);
            this.tpContactPrecedence.Controls.Add(this.lbSelectedContacts);
            this.tpContactPrecedence.Controls.Add(this.btnRemoveContact);
            this.tpContactPrecedence.Controls.Add(this.lblContactAvailable);
            this.tpContactPrecedence.Controls.Add(this.btnSelectContact);
            this.tpContactPrecedence.Controls.Add(this.lbAvailableContacts);
            this.tpContactPrecedence.Key = "ContactPrecedence";
            this.tpContactPrecedence.Location = new System.Drawing.Point(1, 21);
            this.tpContactPrecedence.Name = "tpContactPrecedence";
            this.tpContactPrecedence.Size = new System.Drawing.Size(549, 245);
            this.tpContactPrecedence.TabIndex = 3;
            this.tpContactPrecedence.Text = "Contact Precedence";
            // 
            // btnMoveContactDown
            // 
            this.btnMoveContactDown.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveContactDown.Image")));
            this.btnMoveContactDown.Location = new System.Drawing.Point(459, 121);
            this.btnMoveContactDown.Name = "btnMoveContactDown";
            this.btnMoveContactDown.Size = new System.Drawing.Size(29, 23);
            this.btnMoveContactDown.TabIndex = 27;
            this.btnMoveContactDown.Click += new System.EventHandler(this.btnMoveContactDown_Click);
            // 
            // lblContactSelected
            // 
            this.lblContactSelected.AutoSize = true;
            this.lblContactSelected.Location = new System.Drawing.Point(280, 16);
            this.lblContactSelected.Name = "lblContactSelected";
            this.lblContactSelected.Size = new System.Drawing.Size(49, 13);
            this.lblContactSelected.TabIndex = 8;
            this.lblContactSelected.Text = "Selected";
            // 
            // btnMoveContactUp
            // 
            this.btnMoveContactUp.Image = ((System.Drawing.Image)(resources.GetObject("btnMoveContactUp.Image")));
            this.btnMoveContactUp.Location = new System.Drawing.Point(459, 56);
            this.btnMoveContactUp.Name = "btnMoveContactUp";
            this.btnMoveContactUp.Size = new System.Drawing.Size(29, 23);
            this.btnMoveContactUp.TabIndex = 26;
            this.btnMoveContactUp.Click += new System.EventHandler(this.btnMoveContactUp_Click);
            // 
            // lbSelectedContacts
            // 
            this.lbSelectedContacts.FormattingEnabled = true;
            this.lbSelectedContacts.Location = new System.Drawing.Point(284, 33);
            this.lbSelectedContacts.Name = "lbSelectedContacts";
            this.lbSelectedContacts.Size = new System.Drawing.Size(161, 147);
            this.lbSelectedContacts.TabIndex = 25;
            this.lbSelectedContacts.DoubleClick += new System.EventHandler(this.lbSelectedContacts_DoubleClick);
            // 
            // btnRemoveContact
            // 
            this.btnRemoveContact.Image = ((System.Drawing.Image)(resources.GetObject("btnRemoveContact.Image")));
            this.btnRemoveContact.Location = new System.Drawing.Point(231, 120);
            this.btnRemoveContact.Name = "btnRemoveContact";
            this.btnRemoveContact.Size = new System.Drawing.Size(29, 23);
            this.btnRemoveContact.TabIndex = 24;
            this.btnRemoveContact.Click += new System.EventHandler(this.btnRemoveContact_Click);
            // 
            // lblContactAvailable
            // 
            this.lblContactAvailable.AutoSize = true;
            this.lblContactAvailable.Location = new System.Drawing.Point(48, 15);
            this.lblContactAvailable.Name = "lblContactAvailable";
            this.lblContactAvailable.Size = new System.Drawing.Size(50, 13);
            this.lblContactAvailable.TabIndex = 6;
            this.lblContactAvailable.Text = "Available";
            // 
            // btnSelectContact
            // 
            this.btnSelectContact.Image = ((System.Drawing.Image)(resources.GetObject("btnSelectContact.Image")));
            this.btnSelectContact.Location = new System.Drawing.Point(231, 55);
            this.btnSelectContact.Name = "btnSelectContact";
            this.btnSelectContact.Size = new System.Drawing.Size(29, 23);
            this.btnSelectContact.TabIndex = 23;
            this.btnSelectContact.Click += new System.EventHandler(this.btnSelectContact_Click);
            // 
            // lbAvailableContacts
            // 
            this.lbAvailableContacts.FormattingEnabled = true;
            this.lbAvailableContacts.Location = new System.Drawing.Point(51, 33);
            this.lbAvailableContacts.Name = "lbAvailableContacts";
            this.lbAvailableContacts.Size = new System.Drawing.Size(161, 147);
            this.lbAvailableContacts.TabIndex = 22;
            this.lbAvailableContacts.DoubleClick += new System.EventHandler(this.lbAvailableContacts_DoubleClick);
            // 
            // tpOptions
            // 
            this.tpOptions.Controls.Add(this.gbDocumentOptions);
            this.tpOptions.Key = "Options";
            this.tpOptions.Location = new System.Drawing.Point(1, 21);
            this.tpOptions.Name = "tpOptions";
            this.tpOptions.Size = new System.Drawing.Size(549, 190);
            this.tpOptions.TabIndex = 4;
            this.tpOptions.Text = "Options";
            // 
            // gbDocumentOptions
            // 
            this.gbDocumentOptions.Controls.Add(this.lblPrimaryContact);
            this.gbDocumentOptions.Controls.Add(this.tbPrimaryContact);
            this.gbDocumentOptions.Controls.Add(this.rbMultipleDocuments);
            this.gbDocumentOptions.Controls.Add(this.rbSingleDocument);
            this.gbDocumentOptions.Location = new System.Drawing.Point(20, 18);
            this.gbDocumentOptions.Name = "gbDocumentOptions";
            this.gbDocumentOptions.Size = new System.Drawing.Size(507, 99);
            this.gbDocumentOptions.TabIndex = 0;
            this.gbDocumentOptions.Text = "Document Options";
            // 
            // lblPrimaryContact
            // 
            this.lblPrimaryContact.AutoSize = true;
            this.lblPrimaryContact.Location = new System.Drawing.Point(40, 45);
            this.lblPrimaryContact.Name = "lblPrimaryContact";
            this.lblPrimaryContact.Size = new System.Drawing.Size(47, 13);
            this.lblPrimaryContact.TabIndex = 1;
            this.lblPrimaryContact.Text = "Contact:";
            // 
            // tbPrimaryContact
            // 
            this.tbPrimaryContact.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tbPrimaryContact.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tbPrimaryContact.ButtonStyle = Janus.Windows.GridEX.EditControls.EditButtonStyle.Ellipsis;
            this.tbPrimaryContact.Image = ((System.Drawing.Image)(resources.GetObject("tbPrimaryContact.Image")));
            this.tbPrimaryContact.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Far;
            this.tbPrimaryContact.Location = new System.Drawing.Point(108, 43);
            this.tbPrimaryContact.MandatoryField = false;
            this.tbPrimaryContact.Name = "tbPrimaryContact";
            this.tbPrimaryContact.Size = new System.Drawing.Size(385, 20);
            this.tbPrimaryContact.TabIndex = 30;
            this.tbPrimaryContact.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tbPrimaryContact.KmButtonClick += new System.EventHandler(this.tbPrimaryContact_ButtonClick);
            // 
            // rbMultipleDocuments
            // 
            this.rbMultipleDocuments.Location = new System.Drawing.Point(24, 69);
            this.rbMultipleDocuments.Name = "rbMultipleDocuments";
            this.rbMultipleDocuments.Size = new System.Drawing.Size(197, 23);
            this.rbMultipleDocuments.TabIndex = 31;
            this.rbMultipleDocuments.TabStop = false;
            this.rbMultipleDocuments.Text = "Multiple Documents";
            this.rbMultipleDocuments.CheckedChanged += new System.EventHandler(this.rbMultipleDocuments_CheckedChanged);
            // 
            // rbSingleDocument
            // 
            this.rbSingleDocument.Location = new System.Drawing.Point(24, 19);
            this.rbSingleDocument.Name = "rbSingleDocument";
            this.rbSingleDocument.Size = new System.Drawing.Size(217, 23);
            this.rbSingleDocument.TabIndex = 29;
            this.rbSingleDocument.TabStop = false;
            this.rbSingleDocument.Text = "Single Document, Separate Pages";
            this.rbSingleDocument.CheckedChanged += new System.EventHandler(this.rbSingleDocument_CheckedChanged);
            // 
            // wizardHeaderControl
            // 
            this.wizardHeaderControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.wizardHeaderControl.BackColor = System.Drawing.Color.White;
            this.wizardHeaderControl.Caption = "Page Caption";
            this.wizardHeaderControl.Description = "Page Description";
            this.wizardHeaderControl.Location = new System.Drawing.Point(4, 4);
            this.wizardHeaderControl.Name = "wizardHeaderControl";
            this.wizardHeaderControl.Size = new System.Drawing.Size(499, 80);
            this.wizardHeaderControl.TabIndex = 20;
            // 
            // btnSecurity
            // 
            this.btnSecurity.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnSecurity.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnSecurity.Image = null;
            this.btnSecurity.Location = new System.Drawing.Point(3, 379);
            this.btnSecurity.Name = "btnSecurity";
            this.btnSecurity.Size = new System.Drawing.Size(80, 24);
            this.btnSecurity.TabIndex = 36;
            this.btnSecurity.Text = "&Security";
            this.btnSecurity.ToolTip = "";
            this.btnSecurity.Click += new VALNEVIKButton.ClickEventHandler(this.btnSecurity_Click);
            // 
            // lblSendEmailsTo
            // 
            this.lblSendEmailsTo.AutoSize = true;
            this.lblSendEmailsTo.Location = new System.Drawing.Point(13, 25);
            this.lblSendEmailsTo.Name = "lblSendEmailsTo";
            this.lblSendEmailsTo.Size = new System.Drawing.Size(97, 13);
            this.lblSendEmailsTo.TabIndex = 17;
            this.lblSendEmailsTo.Text = "<lblSendEmailsTo>";
            // 
            // cmbSendEmailsTo
            // 
            this.cmbSendEmailsTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbSendEmailsTo.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cmbSendEmailsTo.Location = new System.Drawing.Point(122, 21);
            this.cmbSendEmailsTo.Name = "cmbSendEmailsTo";
            this.cmbSendEmailsTo.Size = new System.Drawing.Size(280, 20);
            this.cmbSendEmailsTo.TabIndex = 9;
            // 
            // MailMergeWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(556, 408);
            this.Controls.Add(this.btnSecurity);
            this.Controls.Add(this.pbAddIcon);
            this.Controls.Add(this.btnWizardFinish);
            this.Controls.Add(this.btnWizardNext);
            this.Controls.Add(this.btnWizardBack);
            this.Controls.Add(this.btnWizardCancel);
            this.Controls.Add(this.mainTabControl);
            this.Controls.Add(this.wizardHeaderControl);
            this.KeyPreview = true;
            this.Name = "MailMergeWizard";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mail Merge Wizard";
            this.Load += new System.EventHandler(this.MailMergeWizard_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MailMergeWizard_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.pbAddIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTabControl)).EndInit();
            this.mainTabControl.ResumeLayout(false);
            this.tpWelcome.ResumeLayout(false);
            this.tpWelcome.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbEmailTemplate)).EndInit();
            this.gbEmailTemplate.ResumeLayout(false);
            this.gbEmailTemplate.PerformLayout();
            this.tpContactDetails.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbEmailDetails)).EndInit();
            this.gbEmailDetails.ResumeLayout(false);
            this.gbEmailDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbDocDetails)).EndInit();
            this.gbDocDetails.ResumeLayout(false);
            this.gbDocDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbIntrnet)).EndInit();
            this.gbIntrnet.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbxIntranetDetails)).EndInit();
            this.tpProfiling.ResumeLayout(false);
            this.tpProfiling.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbFilingCabinet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdProfiling)).EndInit();
            this.tpAddressPrecedence.ResumeLayout(false);
            this.tpAddressPrecedence.PerformLayout();
            this.tpContactPrecedence.ResumeLayout(false);
            this.tpContactPrecedence.PerformLayout();
            this.tpOptions.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbDocumentOptions)).EndInit();
            this.gbDocumentOptions.ResumeLayout(false);
            this.gbDocumentOptions.PerformLayout();
            this.ResumeLayout(false);

            #endregion
        }

        #endregion
    }
}
