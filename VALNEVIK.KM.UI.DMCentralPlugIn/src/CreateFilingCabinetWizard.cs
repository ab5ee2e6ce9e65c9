/*
 * Runs a three-page wizard for creating a filing cabinet, with the pages and their validation and
 * save logic living in the embedded maintenance control. The tab control's changing event
 * validates the page being left and the target, cancelling the switch and showing errors when
 * there are any, otherwise updating the header; the changed event then sets which buttons are
 * enabled. Back and Next only assign SelectedTab, so they pass through that same validation.
 * Finish validates the whole control, saves, and closes with OK only when the save succeeds, while
 * Cancel closes with Cancel. Load must prime the control with the null primary key before the
 * first header text is shown.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.CommonUI.Components;
using VALNEVIK.KM.UI.DMCentralPlugIn.Controls;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
using System.Drawing;
using Janus.Windows.EditControls;
using Janus.Windows.UI.Tab;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    public class CreateFilingCabinetWizard : KMBaseForm
    {
        private IContainer components;
        /// <summary>
        /// Hosts the main, extra field and security pages that the wizard steps through, and
        /// performs the validation and saving this form triggers.
        /// </summary>
        private FilingCabinetMaintainceControl filingCabinetMainCtrl;
        protected UIButton btnWizardFinish;
        protected UIButton btnWizardNext;
        protected UIButton btnWizardBack;
        protected UIButton btnWizardCancel;
        private WizardHeaderControl wizardHeaderControl;
        private PictureBox pbAddIcon;


        public CreateFilingCabinetWizard()
        {
            InitializeComponent();

            // Hooked after InitializeComponent, because the control and its tab control exist only
            // from then on.
            this.filingCabinetMainCtrl.MainTabControl.ChangingSelectedTab +=
                new TabCancelEventHandler(MainTabControl_ChangingSelectedTab);

            this.filingCabinetMainCtrl.MainTabControl.SelectedTabChanged +=
                new TabEventHandler(MainTabControl_SelectedTabChanged);

            // Replaces the designer's literal button and title texts with resource strings, so it
            // must run after InitializeComponent.
            InitialResourceText();
        }

        private void InitialResourceText()
        {
            Text = Resources.CreateFilingCabinet_Title;

            this.btnWizardCancel.Text = Resources.Cancel;
            this.btnWizardBack.Text = Resources.Wizard_Back;
            this.btnWizardNext.Text = Resources.Wizard_Next;
            this.btnWizardFinish.Text = Resources.Finish;
        }

        /// <summary>
        /// A page matching none of the three leaves both caption and description empty.
        /// </summary>
        protected void SetWizardHeaderText(UITabPage page)
        {
            string caption = string.Empty;
            string description = string.Empty;

            if (page == filingCabinetMainCtrl.MainTabPage)
            {
                caption = Resources.CreateFilingCabinet_CaptionPage1;
                description = Resources.CreateFilingCabinet_DescriptionPage1;
            }
            else if (page == filingCabinetMainCtrl.ExtraFieldPage)
            {
                caption = Resources.CreateFilingCabinet_CaptionPage2;
                description = Resources.CreateFilingCabinet_DescriptionPage3;
            }
            else if (page == filingCabinetMainCtrl.SecurityPage)
            {
                caption = Resources.CreateFilingCabinet_CaptionPage3;
                description = Resources.CreateFilingCabinet_DescriptionPage3;
            }

            wizardHeaderControl.Caption = caption;
            wizardHeaderControl.Description = description;
        }

        private void MainTabControl_ChangingSelectedTab(object sender, TabCancelEventArgs e)
        {
            ResetAllErrors();

            // Checks both the page being left and the requested page; any error keeps the current
            // page selected.
            ErrorCollection errors = this.filingCabinetMainCtrl.ValidateTabPages(e.PreviousPage, e.Page);
            if (errors.Count > 0)
            {
                //set true for cancel the change of Selecting Tab 
                e.Cancel = true;
                DisplayErrors(errors);
                return;
            }

            // Reached only when the switch is allowed, so the header never describes a page the
            // user could not reach.
            SetWizardHeaderText(e.Page);
        }

        /// <summary>
        /// Back is disabled on the first page and Next on the last, while Finish stays enabled on
        /// all three pages; any other page leaves the buttons unchanged.
        /// </summary>
        private void MainTabControl_SelectedTabChanged(object sender, TabEventArgs e)
        {
            if (e.Page == filingCabinetMainCtrl.MainTabPage)
            {
                this.btnWizardBack.Enabled = false;
                this.btnWizardNext.Enabled = true;
                this.btnWizardFinish.Enabled = true;

            }
            else if (e.Page == filingCabinetMainCtrl.ExtraFieldPage)
            {
                this.btnWizardBack.Enabled = true;
                this.btnWizardNext.Enabled = true;
                this.btnWizardFinish.Enabled = true;
            }
            else if (e.Page == filingCabinetMainCtrl.SecurityPage)
            {
                this.btnWizardBack.Enabled = true;
                this.btnWizardNext.Enabled = false;
                this.btnWizardFinish.Enabled = true;
            }
        }

        private void btnWizardCancel_Click(object sender, EventArgs e)
        {
            //wizard has been cancelled
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnWizardBack_Click(object sender, EventArgs e)
        {
            // Assigning SelectedTab raises ChangingSelectedTab, which can cancel the move, so the
            // page may stay the same; on the first page nothing is assigned.
            UITabPage currTabPage = this.filingCabinetMainCtrl.MainTabControl.SelectedTab;

            //move back one page
            if (currTabPage == filingCabinetMainCtrl.ExtraFieldPage)
            {
                filingCabinetMainCtrl.MainTabControl.SelectedTab = filingCabinetMainCtrl.MainTabPage;
            }
            else if (currTabPage == filingCabinetMainCtrl.SecurityPage)
            {
                filingCabinetMainCtrl.MainTabControl.SelectedTab = filingCabinetMainCtrl.ExtraFieldPage;
            }
        }

        private void btnWizardNext_Click(object sender, EventArgs e)
        {
            // Same path as Back, one page forward; nothing happens on the security page.
            UITabPage currTabPage = this.filingCabinetMainCtrl.MainTabControl.SelectedTab;

            //move forward one page
            if (currTabPage == filingCabinetMainCtrl.MainTabPage)
            {
                filingCabinetMainCtrl.MainTabControl.SelectedTab = filingCabinetMainCtrl.ExtraFieldPage;
            }
            else if (currTabPage == filingCabinetMainCtrl.ExtraFieldPage)
            {
                filingCabinetMainCtrl.MainTabControl.SelectedTab = filingCabinetMainCtrl.SecurityPage;
            }
        }

        private void btnWizardFinish_Click(object sender, EventArgs e)
        {
            ResetAllErrors();

            // Validates every page at once, not just the current one, so an error on an unvisited
            // page still blocks saving.
            ErrorCollection errors = this.filingCabinetMainCtrl.ValidateControl();
            if (errors.Count > 0)
            {
                DisplayErrors(errors);
                return;
            }

            // save new filing cabinet

            if (this.filingCabinetMainCtrl.SaveFilingCabinet())
            {
                // If SaveFilingCabinet returns false the form stays open with its current entries.
                DialogResult = DialogResult.OK;
                Close();
            }
        }


        private void CreateFilingCabinetWizard_Load(object sender, EventArgs e)
        {
            // Loads the control with the null primary key rather than an existing cabinet's key.
            filingCabinetMainCtrl.SetFilingCabinet(BePrimaryKey.NULL_PRIMARY_KEY);
            // Set explicitly because the changing handler updates the header only when the tab
            // actually changes.
            SetWizardHeaderText(filingCabinetMainCtrl.MainTabPage);

        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region windows generated code

        /// <summary>
        /// The four buttons sit bottom-right, 80 px wide and 83 px apart (471, 554, 637, 720). No
        /// Enabled state is set here, so all of them start enabled until SelectedTabChanged adjusts
        /// them.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateFilingCabinetWizard));
            this.btnWizardFinish = new Janus.Windows.EditControls.UIButton();
            this.btnWizardNext = new Janus.Windows.EditControls.UIButton();
            this.btnWizardBack = new Janus.Windows.EditControls.UIButton();
            this.btnWizardCancel = new Janus.Windows.EditControls.UIButton();
            this.wizardHeaderControl = new VALNEVIK.KM.UI.CommonUI.Components.WizardHeaderControl();
            this.pbAddIcon = new System.Windows.Forms.PictureBox();
            this.filingCabinetMainCtrl = new VALNEVIK.KM.UI.DMCentralPlugIn.Controls.FilingCabinetMaintainceControl();
            ((System.ComponentModel.ISupportInitialize)(this.pbAddIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // btnWizardFinish
            // 
            this.btnWizardFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWizardFinish.Location = new System.Drawing.Point(720, 517);
            this.btnWizardFinish.Name = "btnWizardFinish";
            this.btnWizardFinish.Size = new System.Drawing.Size(80, 24);
            this.btnWizardFinish.TabIndex = 21;
            this.btnWizardFinish.Text = "Finish";
            this.btnWizardFinish.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnWizardFinish.Click += new System.EventHandler(this.btnWizardFinish_Click);
            // 
            // btnWizardNext
            // 
            this.btnWizardNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWizardNext.Location = new System.Drawing.Point(637, 517);
            this.btnWizardNext.Name = "btnWizardNext";
            this.btnWizardNext.Size = new System.Drawing.Size(80, 24);
            this.btnWizardNext.TabIndex = 20;
            this.btnWizardNext.Text = "Next >";
            this.btnWizardNext.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnWizardNext.Click += new System.EventHandler(this.btnWizardNext_Click);
            // 
            // btnWizardBack
            // 
            this.btnWizardBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWizardBack.Location = new System.Drawing.Point(554, 517);
            this.btnWizardBack.Name = "btnWizardBack";
            this.btnWizardBack.Size = new System.Drawing.Size(80, 24);
            this.btnWizardBack.TabIndex = 19;
            this.btnWizardBack.Text = "< Back";
            this.btnWizardBack.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnWizardBack.Click += new System.EventHandler(this.btnWizardBack_Click);
            // 
            // btnWizardCancel
            // 
            this.btnWizardCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnWizardCancel.Location = new System.Drawing.Point(471, 517);
            this.btnWizardCancel.Name = "btnWizardCancel";
            this.btnWizardCancel.Size = new System.Drawing.Size(80, 24);
            this.btnWizardCancel.TabIndex = 18;
            this.btnWizardCancel.Text = "Cancel";
            this.btnWizardCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnWizardCancel.Click += new System.EventHandler(this.btnWizardCancel_Click);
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
            this.wizardHeaderControl.Size = new System.Drawing.Size(741, 80);
            this.wizardHeaderControl.TabIndex = 22;
            // 
            // pbAddIcon
            // 
            this.pbAddIcon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbAddIcon.Image = ((System.Drawing.Image)(resources.GetObject("pbAddIcon.Image")));
            this.pbAddIcon.Location = new System.Drawing.Point(755, 26);
            this.pbAddIcon.Name = "pbAddIcon";
            this.pbAddIcon.Size = new System.Drawing.Size(45, 50);
            this.pbAddIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbAddIcon.TabIndex = 23;
            this.pbAddIcon.TabStop = false;
            // 
            // filingCabinetMainCtrl
            // 
            this.filingCabinetMainCtrl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filingCabinetMainCtrl.BackColor = System.Drawing.Color.White;
            this.filingCabinetMainCtrl.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.filingCabinetMainCtrl.Location = new System.Drawing.Point(8, 93);
            this.filingCabinetMainCtrl.Name = "filingCabinetMainCtrl";
            this.filingCabinetMainCtrl.Size = new System.Drawing.Size(795, 405);
            this.filingCabinetMainCtrl.TabIndex = 0;
            // 
            // CreateFilingCabinetWizard
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(812, 553);
            this.Controls.Add(this.pbAddIcon);
            this.Controls.Add(this.wizardHeaderControl);
            this.Controls.Add(this.btnWizardFinish);
            this.Controls.Add(this.btnWizardNext);
            this.Controls.Add(this.btnWizardBack);
            this.Controls.Add(this.btnWizardCancel);
            this.Controls.Add(this.filingCabinetMainCtrl);
            this.MinimumSize = new System.Drawing.Size(820, 587);
            this.Name = "CreateFilingCabinetWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Create Filing Cabinet Wizard";
            this.Load += new System.EventHandler(this.CreateFilingCabinetWizard_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbAddIcon)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
