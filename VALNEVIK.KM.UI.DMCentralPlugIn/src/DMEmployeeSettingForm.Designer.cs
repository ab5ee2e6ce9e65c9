namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    partial class DMEmployeeSettingForm 
    {
        #region Private  Variables
        
        private System.ComponentModel.IContainer components;

        private VALNEVIK.KM.UI.CommonUI.Components.KMTabControl tcEmployeeSettings;

        #endregion
        
        #region Employee Tab page
        private Janus.Windows.UI.Tab.UITabPage tpEmployee;
        private Janus.Windows.UI.Tab.UITabPage tpMail;

        private Janus.Windows.EditControls.UIComboBox cmbFilingCabinet;
        private System.Windows.Forms.Label lbFilingCabinet;

        private Janus.Windows.EditControls.UIGroupBox gbExport;
        private VALNEVIK.KM.UI.CommonUI.Components.KMEditBox txtDefaultExportLocation;

        private Janus.Windows.EditControls.UIGroupBox gbCheckout;
        private VALNEVIK.KM.UI.CommonUI.Components.KMEditBox txtDefaultCheckOutLocation;

        private Janus.Windows.EditControls.UICheckBox chkEditEmailBeforeSend;
        private Janus.Windows.EditControls.UICheckBox chkSendEmail;
        #endregion

        #region Security Tab Page
        private Janus.Windows.UI.Tab.UITabPage tpSecurity;
        private Janus.Windows.EditControls.UICheckBox chkDMAdministrator;
        private Janus.Windows.EditControls.UICheckBox chkApprover;
        private Janus.Windows.EditControls.UIRadioButton radPracticeCheckoutLocation;
        private System.Windows.Forms.Label lbPracticeCheckoutLocation;
        private Janus.Windows.EditControls.UIRadioButton radEmployeeCheckoutLocation;
        private System.Windows.Forms.Label lbPracticeExportLocation;
        private Janus.Windows.EditControls.UIRadioButton radEmployeeExportLocation;
        private Janus.Windows.EditControls.UIRadioButton radPracticeExportLocation;
        private Janus.Windows.EditControls.UICheckBox chkCreatorCanDeleteIP;
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }

            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tcEmployeeSettings = new VALNEVIK.KM.UI.CommonUI.Components.KMTabControl();
            this.tpEmployee = new Janus.Windows.UI.Tab.UITabPage();
            this.gbExport = new Janus.Windows.EditControls.UIGroupBox();
            this.lbPracticeExportLocation = new System.Windows.Forms.Label();
            this.radEmployeeExportLocation = new Janus.Windows.EditControls.UIRadioButton();
            this.radPracticeExportLocation = new Janus.Windows.EditControls.UIRadioButton();
            this.txtDefaultExportLocation = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.gbCheckout = new Janus.Windows.EditControls.UIGroupBox();
            this.lbPracticeCheckoutLocation = new System.Windows.Forms.Label();
            this.radEmployeeCheckoutLocation = new Janus.Windows.EditControls.UIRadioButton();
            this.radPracticeCheckoutLocation = new Janus.Windows.EditControls.UIRadioButton();
            this.txtDefaultCheckOutLocation = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.cmbFilingCabinet = new Janus.Windows.EditControls.UIComboBox();
            this.lbFilingCabinet = new System.Windows.Forms.Label();
            this.tpMail = new Janus.Windows.UI.Tab.UITabPage();
            this.chkSendEmail = new Janus.Windows.EditControls.UICheckBox();            
            this.chkEditEmailBeforeSend = new Janus.Windows.EditControls.UICheckBox();            
            this.tpSecurity = new Janus.Windows.UI.Tab.UITabPage();
            this.chkCreatorCanDeleteIP = new Janus.Windows.EditControls.UICheckBox();            
            this.chkDMAdministrator = new Janus.Windows.EditControls.UICheckBox();            
            this.chkApprover = new Janus.Windows.EditControls.UICheckBox();            
            ((System.ComponentModel.ISupportInitialize)(this.tcEmployeeSettings)).BeginInit();
            this.tcEmployeeSettings.SuspendLayout();            
            this.tpEmployee.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbExport)).BeginInit();
            this.gbExport.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbCheckout)).BeginInit();
            this.gbCheckout.SuspendLayout();            
            this.tpMail.SuspendLayout();            
            this.tpSecurity.SuspendLayout();                        
            this.SuspendLayout();
            // 
            // tcEmployeeSettings
            // 
            this.tcEmployeeSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));            
            this.tcEmployeeSettings.Controls.Add(this.tpEmployee);
            this.tcEmployeeSettings.Controls.Add(this.tpMail);
            this.tcEmployeeSettings.Controls.Add(this.tpSecurity);
            this.tcEmployeeSettings.Location = new System.Drawing.Point(12, 16);
            this.tcEmployeeSettings.Name = "tcEmployeeSettings";
            this.tcEmployeeSettings.PanelFormatStyle.BackColor = System.Drawing.Color.White;
            this.tcEmployeeSettings.Size = new System.Drawing.Size(611, 448);
            this.tcEmployeeSettings.TabIndex = 2;
            this.tcEmployeeSettings.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tpEmployee,            
            this.tpMail,
            this.tpSecurity});
            // 
            // tcEmployeeSettings.PanelStyle
            // 
            this.tcEmployeeSettings.TabsStateStyles.SelectedFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.tcEmployeeSettings.TabStripFormatStyle.BackColor = System.Drawing.Color.White;
            this.tcEmployeeSettings.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;            
            // 
            // tpEmployee
            // 
            this.tpEmployee.Controls.Add(this.gbExport);
            this.tpEmployee.Controls.Add(this.gbCheckout);
            this.tpEmployee.Controls.Add(this.cmbFilingCabinet);
            this.tpEmployee.Controls.Add(this.lbFilingCabinet);
            this.tpEmployee.Location = new System.Drawing.Point(1, 21);
            this.tpEmployee.Name = "tpEmployee";
            this.tpEmployee.Size = new System.Drawing.Size(609, 426);
            this.tpEmployee.TabIndex = 2;
            this.tpEmployee.Text = "Employee Settings";
            // 
            // gbExport
            // 
            this.gbExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbExport.Controls.Add(this.lbPracticeExportLocation);
            this.gbExport.Controls.Add(this.radEmployeeExportLocation);
            this.gbExport.Controls.Add(this.radPracticeExportLocation);
            this.gbExport.Controls.Add(this.txtDefaultExportLocation);
            this.gbExport.Location = new System.Drawing.Point(29, 208);
            this.gbExport.Name = "gbExport";
            this.gbExport.Size = new System.Drawing.Size(562, 145);
            this.gbExport.TabIndex = 4;
            this.gbExport.Text = "Document Export Location";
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
            // txtDefaultExportLocation
            // 
            this.txtDefaultExportLocation.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtDefaultExportLocation.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtDefaultExportLocation.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtDefaultExportLocation.Location = new System.Drawing.Point(26, 113);
            this.txtDefaultExportLocation.MandatoryField = false;
            this.txtDefaultExportLocation.Name = "txtDefaultExportLocation";
            this.txtDefaultExportLocation.Size = new System.Drawing.Size(518, 20);
            this.txtDefaultExportLocation.TabIndex = 6;
            this.txtDefaultExportLocation.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // gbCheckout
            // 
            this.gbCheckout.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbCheckout.Controls.Add(this.lbPracticeCheckoutLocation);
            this.gbCheckout.Controls.Add(this.radEmployeeCheckoutLocation);
            this.gbCheckout.Controls.Add(this.radPracticeCheckoutLocation);
            this.gbCheckout.Controls.Add(this.txtDefaultCheckOutLocation);
            this.gbCheckout.Location = new System.Drawing.Point(29, 53);
            this.gbCheckout.Name = "gbCheckout";
            this.gbCheckout.Size = new System.Drawing.Size(562, 139);
            this.gbCheckout.TabIndex = 1;
            this.gbCheckout.Text = "Document Check Out Location";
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
            // txtDefaultCheckOutLocation
            // 
            this.txtDefaultCheckOutLocation.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.txtDefaultCheckOutLocation.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txtDefaultCheckOutLocation.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txtDefaultCheckOutLocation.Location = new System.Drawing.Point(26, 107);
            this.txtDefaultCheckOutLocation.MandatoryField = false;
            this.txtDefaultCheckOutLocation.Name = "txtDefaultCheckOutLocation";
            this.txtDefaultCheckOutLocation.Size = new System.Drawing.Size(518, 20);
            this.txtDefaultCheckOutLocation.TabIndex = 3;
            this.txtDefaultCheckOutLocation.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // cmbFilingCabinet
            // 
            this.cmbFilingCabinet.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbFilingCabinet.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cmbFilingCabinet.Location = new System.Drawing.Point(155, 18);
            this.cmbFilingCabinet.Name = "cmbFilingCabinet";
            this.cmbFilingCabinet.Size = new System.Drawing.Size(436, 20);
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
            this.tpSecurity.Size = new System.Drawing.Size(609, 426);
            this.tpSecurity.TabIndex = 4;
            this.tpSecurity.Text = "Security";
            //
            // chkCreatorCanDeleteIP
            //            
            this.chkCreatorCanDeleteIP.Location = new System.Drawing.Point(26, 82);
            this.chkCreatorCanDeleteIP.Name = "chkCreatorCanDeleteIP";
            this.chkCreatorCanDeleteIP.Size = new System.Drawing.Size(249, 23);
            this.chkCreatorCanDeleteIP.TabIndex = 38;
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
            this.chkApprover.CheckedChanged += new System.EventHandler(this.chkApprover_CheckedChanged);
            //
            // DMEmployeeSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(635, 472);
            this.Controls.Add(this.tcEmployeeSettings);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DMEmployeeSettingForm";
            this.Text = "Document Settings";
            this.Load += new System.EventHandler(this.DMEmployeeSettingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tcEmployeeSettings)).EndInit();
            this.tcEmployeeSettings.ResumeLayout(false);
            this.tpEmployee.ResumeLayout(false);
            this.tpEmployee.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gbExport)).EndInit();
            this.gbExport.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gbCheckout)).EndInit();
            this.gbCheckout.ResumeLayout(false);
            this.tpMail.ResumeLayout(false);
            this.tpSecurity.ResumeLayout(false);            
            this.ResumeLayout(false);
        }

        #endregion        
    }
}
