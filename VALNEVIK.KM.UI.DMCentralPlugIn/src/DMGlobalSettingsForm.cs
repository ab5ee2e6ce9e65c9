using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALNEVIK.AF.Core.BusinessLogic;
using VALNEVIK.AF.Core.DataObjects;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using VALNEVIK.KM.UI.DMCentralPlugIn.Controls;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
using VALNEVIK.KM.Lib.Core.Util;
using Janus.Windows.UI.Tab;
using DMTaskName = VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMTask;
using Resources = VALNEVIK.KM.UI.DMCentralPlugIn.Properties.Resources;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    /// <summary>
    /// This dialog is used to edit the Document Manager global settings
    /// </summary>
    public class DMGlobalSettingsForm : KMBaseForm, ICSSDisplayMainArea
    {
        private System.ComponentModel.IContainer components;
        private VALNEVIK.KM.UI.DMCentralPlugIn.Controls.GlobalSettingsControl ctlGlobalSettingsControl;
        private Janus.Windows.EditControls.UIButton btnCancel;
        protected Janus.Windows.EditControls.UIButton btnWizardFinish;
        protected Janus.Windows.EditControls.UIButton btnWizardNext;
        protected Janus.Windows.EditControls.UIButton btnWizardBack;
        private LinkLabel linklblBackToWelcome;
        private SideBarGroup _sbFilingCabSubGroup;
        public int _collectionID;

        #region windows form designer generated code

        /// <summary>
        /// This method is required for Windows Forms designer support - do not edit the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.ctlGlobalSettingsControl = new VALNEVIK.KM.UI.DMCentralPlugIn.Controls.GlobalSettingsControl();
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.btnWizardFinish = new Janus.Windows.EditControls.UIButton();
            this.btnWizardNext = new Janus.Windows.EditControls.UIButton();
            this.btnWizardBack = new Janus.Windows.EditControls.UIButton();
            this.linklblBackToWelcome = new LinkLabel();
            this.SuspendLayout();
            // 
            // ctlGlobalSettingsControl
            // 
            this.ctlGlobalSettingsControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.ctlGlobalSettingsControl.BackColor = System.Drawing.Color.White;
            this.ctlGlobalSettingsControl.GlobalSettings = null;
            this.ctlGlobalSettingsControl.Location = new System.Drawing.Point(12, 16);
            this.ctlGlobalSettingsControl.Name = "ctlGlobalSettingsControl";
            this.ctlGlobalSettingsControl.Size = new System.Drawing.Size(763, 445);
            this.ctlGlobalSettingsControl.TabIndex = 26;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Location = new System.Drawing.Point(444, 467);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(80, 24);
            this.btnCancel.TabIndex = 25;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnWizardFinish
            // 
            this.btnWizardFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWizardFinish.Location = new System.Drawing.Point(693, 467);
            this.btnWizardFinish.Name = "btnWizardFinish";
            this.btnWizardFinish.Size = new System.Drawing.Size(80, 24);
            this.btnWizardFinish.TabIndex = 30;
            this.btnWizardFinish.Text = "Finish";
            this.btnWizardFinish.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnWizardFinish.Click += new System.EventHandler(this.btnWizardFinish_Click);
            // 
            // btnWizardNext
            // 
            this.btnWizardNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWizardNext.Location = new System.Drawing.Point(610, 467);
            this.btnWizardNext.Name = "btnWizardNext";
            this.btnWizardNext.Size = new System.Drawing.Size(80, 24);
            this.btnWizardNext.TabIndex = 29;
            this.btnWizardNext.Text = "Next >";
            this.btnWizardNext.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnWizardNext.Click += new System.EventHandler(this.btnWizardNext_Click);
            // 
            // btnWizardBack
            // 
            this.btnWizardBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWizardBack.Enabled = false;
            this.btnWizardBack.Location = new System.Drawing.Point(527, 467);
            this.btnWizardBack.Name = "btnWizardBack";
            this.btnWizardBack.Size = new System.Drawing.Size(80, 24);
            this.btnWizardBack.TabIndex = 28;
            this.btnWizardBack.Text = "< Back";
            this.btnWizardBack.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnWizardBack.Click += new System.EventHandler(this.btnWizardBack_Click);
            // 
            // linklblBackToWelcome
            // 
            this.linklblBackToWelcome.Anchor = System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Bottom;
            this.linklblBackToWelcome.AutoSize = true;
            this.linklblBackToWelcome.Location = new System.Drawing.Point(38, 467);
            this.linklblBackToWelcome.Name = "linklblBackToWelcome";
            this.linklblBackToWelcome.Size = new System.Drawing.Size(119, 13);
            this.linklblBackToWelcome.TabIndex = 31;
            this.linklblBackToWelcome.TabStop = true;
            this.linklblBackToWelcome.Text = "Back to Welcome page";
            this.linklblBackToWelcome.Visible = false;
            this.linklblBackToWelcome.LinkClicked +=  new LinkLabelLinkClickedEventHandler(this.linklblBackToWelcome_LinkClicked);
            // 
            // DMGlobalSettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(785, 509);
            this.Controls.Add(this.linklblBackToWelcome);
            this.Controls.Add(this.btnWizardFinish);
            this.Controls.Add(this.btnWizardNext);
            this.Controls.Add(this.btnWizardBack);
            this.Controls.Add(this.ctlGlobalSettingsControl);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DMGlobalSettingsForm";
            this.Text = "Document Manager Setup";
            this.Load += new System.EventHandler(this.DMGlobalSettingsForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
      
        #endregion

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="form"></param>
        public DMGlobalSettingsForm(DMGlobalSettingsFrameworkForm form)

        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            ctlGlobalSettingsControl.GlobalSettingMainTabControl.ChangingSelectedTab += GlobalSettingMainTabControl_ChangingSelectedTab;
            ctlGlobalSettingsControl.GlobalSettingMainTabControl.SelectedTabChanged +=GlobalSettingMainTabControl_SelectedTabChanged;
        }

        private void GlobalSettingMainTabControl_SelectedTabChanged(object sender, TabEventArgs e)
        {
            _helpContext = ctlGlobalSettingsControl.HelpId;
        }
        /// <summary>
        /// Close the form
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CloseForm(object sender, CSSCancelEventArgs e)
        {
            Close();
        }
        /// <summary>
        /// CollectionID
        /// </summary>
        public int CollectionID
        {
            get
            {
                return _collectionID;
            }
            set
            {
                _collectionID = value;
            }
        }
        /// <summary>
        /// Register
        /// </summary>
        /// <returns></returns>
        public SideBarGroups Register()
        {
            Show();
            SideBarGroups cssSideBarGroups = new SideBarGroups("DMGlobalSettings");//unique key to this sidebar instance, do not use just Global.
            _sbFilingCabSubGroup = cssSideBarGroups.Add(Resources.Filing_Cabinet_Maintenance);
            _sbFilingCabSubGroup.Add(Resources.Create_filing_cabinet, DMCentralDefine.GetAssembyImage("AddItem.ico"), SideBarCallBack_AddFilingCabinet);
            _sbFilingCabSubGroup.Add(Resources.Delete_File_Cabinet_Menu, DMCentralDefine.GetAssembyImage("DeleteItem.ico"), SideBarCallBack_DeleteFilingCabinet);
            _sbFilingCabSubGroup.Visible = false;
            return cssSideBarGroups;
        }
        private void SideBarCallBack_AddFilingCabinet(object sender, SideBarEventArgs e)
        {
            CreateFilingCabinetWizard createFilingCabForm = new CreateFilingCabinetWizard();
            if (createFilingCabForm.ShowDialog(this) == DialogResult.OK)
            {
                ctlGlobalSettingsControl.LoadFilingCabinets();
            }
        }

        private void SideBarCallBack_DeleteFilingCabinet(object sender, SideBarEventArgs e)
        {
            ctlGlobalSettingsControl.DeleteSelectedFilingCabinet();
        }
        /// <summary>
        /// To close the current global settings setup form and its sidebar group
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SideBarCallBack_CloseGlobalSettings(object sender, SideBarEventArgs e)
        {
            btnCancel_Click(null, null);
        }

        private void GlobalSettingMainTabControl_ChangingSelectedTab(object sender, TabCancelEventArgs e)
        {
            if (!ctlGlobalSettingsControl.SaveCurPage())
            {
                e.Cancel = true;
                return;
            }
            switch (e.Page.Name)
            {
                case "tabpgWelcome":
                    {
                        _sbFilingCabSubGroup.Visible = false;
                        linklblBackToWelcome.Visible = false;
                        btnWizardBack.Enabled = false;
                        btnWizardNext.Enabled = true;
                        break;
                    }
                case "tabpgFilestore":
                    {
                        if (DMSecurity.HasPermission(DMTaskName.DMSetUpFileStoreTab))
                        {
                            _sbFilingCabSubGroup.Visible = false;
                            linklblBackToWelcome.Visible = true;
                            btnWizardBack.Enabled = true;
                            btnWizardNext.Enabled = true;
                        }
                        else
                        {
                            DMMessageBox.ShowWarningMessage(Resources.MSG_DocumentManSetup_MaintenanceMenuTabNotAllowed);
                            e.Cancel = true;
                        }
                        break;
                    }

                case "tabpgDocumenttypes":
                    {
                        if (DMSecurity.HasPermission(DMTaskName.DMSetUpDocumentTypesTab))
                        {
                            _sbFilingCabSubGroup.Visible = false;
                            linklblBackToWelcome.Visible = true;
                            btnWizardBack.Enabled = true;
                            btnWizardNext.Enabled = true;
                        }
                        else
                        {
                            DMMessageBox.ShowWarningMessage(Resources.MSG_DocumentManSetup_MaintenanceMenuTabNotAllowed);
                            e.Cancel = true;
                        }
                        break;
                    }
                case "tabpgApplication":
                    {
                        if (DMSecurity.HasPermission(DMTaskName.DMSetUpApplicationsTab))
                        {
                            _sbFilingCabSubGroup.Visible = false;
                            linklblBackToWelcome.Visible = true;
                            btnWizardBack.Enabled = true;
                            btnWizardNext.Enabled = true;
                        }
                        else
                        {
                            DMMessageBox.ShowWarningMessage(Resources.MSG_DocumentManSetup_MaintenanceMenuTabNotAllowed);
                            e.Cancel = true;
                        }
                        break;
                    }
                case "tabpgEmailSettings":
                    {
                        if (DMSecurity.HasPermission(DMTaskName.DMSetUpEmailSettingsTab))
                        {
                            _sbFilingCabSubGroup.Visible = false;
                            linklblBackToWelcome.Visible = true;
                            btnWizardBack.Enabled = true;
                            btnWizardNext.Enabled = true;
                        }
                        else
                        {
                            DMMessageBox.ShowWarningMessage(Resources.MSG_DocumentManSetup_MaintenanceMenuTabNotAllowed);
                            e.Cancel = true;
                        }
                        break;
                    }
                
                case "tabpgDocumentLocations":
                {
                    if (DMSecurity.HasPermission(DMTaskName.DMSetUpDocumentLocationsTab))
                        {
                            _sbFilingCabSubGroup.Visible = false;
                            linklblBackToWelcome.Visible = true;
                            btnWizardBack.Enabled = true;
                            btnWizardNext.Enabled = true;
                        }
                        else
                        {
                            DMMessageBox.ShowWarningMessage(Resources.MSG_DocumentManSetup_MaintenanceMenuTabNotAllowed);
                            e.Cancel = true;
                        }
                         break;
                    }
                case "tabpgAuditTrail":
                    {
                        if (DMSecurity.HasPermission(DMTaskName.DMSetUpAuditTrailSettingsTab))
                        {
                            _sbFilingCabSubGroup.Visible = false;
                            linklblBackToWelcome.Visible = true;
                            btnWizardBack.Enabled = true;
                            btnWizardNext.Enabled = true;
                        }
                        else
                        {
                            DMMessageBox.ShowWarningMessage(Resources.MSG_DocumentManSetup_MaintenanceMenuTabNotAllowed);
                            e.Cancel = true;
                        }
                        break;
                    }
                case "tabpgDocCatFields":
                    {
                        if (DMSecurity.HasPermission(DMTaskName.DmSetUpDocumentExtraListsTab))
                        {
                            _sbFilingCabSubGroup.Visible = false;
                            linklblBackToWelcome.Visible = true;
                            btnWizardBack.Enabled = true;
                            btnWizardNext.Enabled = true;
                        }
                        else
                        {
                            DMMessageBox.ShowWarningMessage(Resources.MSG_DocumentManSetup_MaintenanceMenuTabNotAllowed);
                            e.Cancel = true;
                        }
                        break;
                    }
                case "tabpgDocExtraFields":
                    {
                        if (DMSecurity.HasPermission(DMTaskName.DMSetUpDocumentExtraFieldsTab))
                        {
                            _sbFilingCabSubGroup.Visible = false;
                            linklblBackToWelcome.Visible = true;
                            btnWizardBack.Enabled = true;
                            btnWizardNext.Enabled = true;
                        }
                        else
                        {
                            DMMessageBox.ShowWarningMessage(Resources.MSG_DocumentManSetup_MaintenanceMenuTabNotAllowed);
                            e.Cancel = true;
                        }
                        break;
                    }
                  case "tabpgFililngCabinets":
                    {
                        if (DMSecurity.HasPermission(DMTaskName.DMSetUpFilingCabinetsTab))
                        {
                            _sbFilingCabSubGroup.Visible = true;
                            linklblBackToWelcome.Visible = true;
                            btnWizardBack.Enabled = true;
                            btnWizardNext.Enabled = true;
                        }
                        else
                        {
                            DMMessageBox.ShowWarningMessage(Resources.MSG_DocumentManSetup_MaintenanceMenuTabNotAllowed);
                            e.Cancel = true;
                        }
                        break;
                    }
                  case "tabpgDocViewExtraFields":
                    {
                        if (DMSecurity.HasPermission(DMTaskName.DMSetUpDocumentViewTab))
                        {
                            _sbFilingCabSubGroup.Visible = false;
                            linklblBackToWelcome.Visible = true;
                            btnWizardBack.Enabled = true;
                            btnWizardNext.Enabled = true;
                        }
                        else
                        {
                            DMMessageBox.ShowWarningMessage(Resources.MSG_DocumentManSetup_MaintenanceMenuTabNotAllowed);
                            e.Cancel = true;
                        }
                        break;
                    }
                  case "tabpgEmployeeSettings":
                    {
                        if (DMSecurity.HasPermission(DMTaskName.DMSetUpEmployeeSettingsTab))
                        {
                            _sbFilingCabSubGroup.Visible = false;
                            linklblBackToWelcome.Visible = true;
                            btnWizardBack.Enabled = true;
                            btnWizardNext.Enabled = true;
                        }
                        else
                        {
                            DMMessageBox.ShowWarningMessage(Resources.MSG_DocumentManSetup_MaintenanceMenuTabNotAllowed);
                            e.Cancel = true;
                        }
                        break;
                    }
                case "tabpgDocumentsDefaultSettings":
                    {
                        if (DMSecurity.HasPermission(DMTaskName.DMSetUpContactDocumentsDefaultsTab))
                        {
                            _sbFilingCabSubGroup.Visible = false;
                            linklblBackToWelcome.Visible = true;
                            btnWizardBack.Enabled = true;
                            btnWizardNext.Enabled = false;
                        }
                        else
                        {
                            DMMessageBox.ShowWarningMessage(Resources.MSG_DocumentManSetup_MaintenanceMenuTabNotAllowed);
                            e.Cancel = true;
                        }
                        break;
                    }
            }
        }

        private void DMGlobalSettingsForm_Load(object sender, EventArgs e)
        {
            ctlGlobalSettingsControl.LoadGlobalSettings();
            _helpContext = ctlGlobalSettingsControl.HelpId;
            Focus();
            ctlGlobalSettingsControl.Focus();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnWizardBack_Click(object sender, EventArgs e)
        {
            if (ctlGlobalSettingsControl.btnWizardBack())
            {
                linklblBackToWelcome.Enabled = true;
                btnWizardNext.Enabled = true;
                if (ctlGlobalSettingsControl.CurrentTabPosition ==
                    GlobalSettingsControl.SetupPages.Welcome)
                {
                    btnWizardBack.Enabled = false;
                    linklblBackToWelcome.Visible = false;
                }
            }
            else
            {
                linklblBackToWelcome.Enabled = false;
            }
        }

        private void btnWizardNext_Click(object sender, EventArgs e)
        {
            if (ctlGlobalSettingsControl.btnWizardNext())
            {
                linklblBackToWelcome.Enabled = true;
                btnWizardBack.Enabled = true;
                if (ctlGlobalSettingsControl.CurrentTabPosition == GlobalSettingsControl.SetupPages.DocumentsDefaultSettings)
                {
                    btnWizardNext.Enabled = false;
                    linklblBackToWelcome.Visible = true;                    
                }
            }
            else
            {
                linklblBackToWelcome.Enabled = false;
            }
        }

        private void btnWizardFinish_Click(object sender, EventArgs e)
        {
            if(SaveCurPage())
            Close();
        }

        private bool SaveCurPage()
        {
            
            bool blnRet = true;
            switch (ctlGlobalSettingsControl.CurrentTabPosition)
            {
                case GlobalSettingsControl.SetupPages.FileStore:
                    blnRet = ctlGlobalSettingsControl.SaveFilestorePage();
                    break;
                case GlobalSettingsControl.SetupPages.DocType:
                    blnRet = ctlGlobalSettingsControl.SaveDocumentTypes();
                    break;
                case GlobalSettingsControl.SetupPages.Applications:
                    blnRet = ctlGlobalSettingsControl.SaveApplications();
                    break;
                case GlobalSettingsControl.SetupPages.EmailSettings:
                    blnRet = ctlGlobalSettingsControl.SaveEmailSettings();
                    break;
                case GlobalSettingsControl.SetupPages.DocLocations:
                    blnRet = ctlGlobalSettingsControl.SaveDocumentLocations();
                    break;
                case GlobalSettingsControl.SetupPages.AuditTrail:
                    blnRet = ctlGlobalSettingsControl.SaveAuditTrail();
                    break;
                case GlobalSettingsControl.SetupPages.FilingCabinets:
                    blnRet = ctlGlobalSettingsControl.SaveFilingCabinets();
                    break;
                case GlobalSettingsControl.SetupPages.DocViewExtraFields:
                    blnRet = ctlGlobalSettingsControl.SaveDocViewExtraFields();
                    break;                
                case GlobalSettingsControl.SetupPages.EmployeeSettings:
                    blnRet = ctlGlobalSettingsControl.SaveEmployeeSettings();
                    break;
                case GlobalSettingsControl.SetupPages.DocumentsDefaultSettings:
                    blnRet = ctlGlobalSettingsControl.SaveDocumentDefaultSettings();
                    break;
            }
            return blnRet;
        }

        private void linklblBackToWelcome_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ctlGlobalSettingsControl.BackToWelcomePage();
        }
    }
}
