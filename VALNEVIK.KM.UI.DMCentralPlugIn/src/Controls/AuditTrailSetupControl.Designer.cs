namespace VALNEVIK.KM.UI.DMCentralPlugIn.Controls
{
    using System;
    using System.Text;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Data;
    using Janus.Windows.GridEX;
    using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
    using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
    using VALNEVIK.KM.Lib.Core.Util;
    using VALNEVIK.KM.UI.CommonUI;

    public class AuditTrailSetupControl : UserControl
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
    private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }

      base.Dispose(disposing);
    }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
          this.components = new System.ComponentModel.Container();
          System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuditTrailSetupControl));
          Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
          this.btnClearCustom = new Janus.Windows.EditControls.UIButton();
          this.lbDescription = new System.Windows.Forms.Label();
          this.gridAuditTrail = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
          ((System.ComponentModel.ISupportInitialize)(this.gridAuditTrail)).BeginInit();
          this.SuspendLayout();
          // 
          // btnClearCustom
          // 
          this.btnClearCustom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
          this.btnClearCustom.Location = new System.Drawing.Point(16, 374);
          this.btnClearCustom.Name = "btnClearCustom";
          this.btnClearCustom.Size = new System.Drawing.Size(126, 23);
          this.btnClearCustom.TabIndex = 2;
          this.btnClearCustom.Text = "Reset to default";
          this.btnClearCustom.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
          this.btnClearCustom.Click += new System.EventHandler(this.btnClearCustom_Click);
          // 
          // lbDescription
          // 
          this.lbDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.lbDescription.Location = new System.Drawing.Point(16, 13);
          this.lbDescription.Name = "lbDescription";
          this.lbDescription.Size = new System.Drawing.Size(760, 33);
          this.lbDescription.TabIndex = 9;
          this.lbDescription.Text = resources.GetString("lbDescription.Text");
          // 
          // gridAuditTrail
          // 
          this.gridAuditTrail.AlternatingColors = true;
          this.gridAuditTrail.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
          this.gridAuditTrail.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
          this.gridAuditTrail.ColumnAutoResize = true;
          this.gridAuditTrail.Cursor = System.Windows.Forms.Cursors.Default;
          gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
          this.gridAuditTrail.DesignTimeLayout = gridEXLayout1;
          this.gridAuditTrail.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
          this.gridAuditTrail.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
          this.gridAuditTrail.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
          this.gridAuditTrail.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
          this.gridAuditTrail.Font = new System.Drawing.Font("Tahoma", 8.25F);
          this.gridAuditTrail.GridLineColor = System.Drawing.SystemColors.ScrollBar;
          this.gridAuditTrail.GroupByBoxVisible = false;
          this.gridAuditTrail.GroupRowVisualStyle = GroupRowVisualStyle.Outlook2003;
          this.gridAuditTrail.HideSelection = Janus.Windows.GridEX.HideSelection.HideSelection;
          this.gridAuditTrail.Location = new System.Drawing.Point(16, 49);
          this.gridAuditTrail.Name = "gridAuditTrail";
          this.gridAuditTrail.SelectedFormatStyle.Blend = 0.5F;
          this.gridAuditTrail.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
          this.gridAuditTrail.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
          this.gridAuditTrail.Size = new System.Drawing.Size(771, 319);
          this.gridAuditTrail.TabIndex = 1;
          this.gridAuditTrail.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
          this.gridAuditTrail.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
          this.gridAuditTrail.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridAuditTrail_FormattingRow);
          // 
          // AuditTrailSetupControl
          // 
          this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.BackColor = System.Drawing.Color.White;
          this.Controls.Add(this.lbDescription);
          this.Controls.Add(this.btnClearCustom);
          this.Controls.Add(this.gridAuditTrail);
          this.Name = "AuditTrailSetupControl";
          this.Size = new System.Drawing.Size(799, 411);
          ((System.ComponentModel.ISupportInitialize)(this.gridAuditTrail)).EndInit();
          this.ResumeLayout(false);

        }

        private DMAuditTrail _auditTrail;

        private FlatGrid gridAuditTrail;
        private Janus.Windows.EditControls.UIButton btnClearCustom;
        private Label lbDescription;


        public AuditTrailSetupControl()
        {
            InitializeComponent();
            InitialResourceText();
        }


        private void InitialResourceText()
        {
            this.lbDescription.Text = Properties.Resources.Audit_trail_Setup_Description;
            this.btnClearCustom.Text = Properties.Resources.Reset_to_default;
        }

        public void LoadData()
        {
        _auditTrail = new DMAuditTrail(DMAuditTrail.SettingMode.All);

          try
          {
            //Bind datasource to grid
          this.gridAuditTrail.SetDataBinding(_auditTrail.AuditTypeSettings, "AuditType");

          GridEXSortKey sortKey = new GridEXSortKey(this.gridAuditTrail.RootTable.Columns["ActivityName"], Janus.Windows.GridEX.SortOrder.Ascending);
          this.gridAuditTrail.RootTable.SortKeys.Add(sortKey);
          
          this.gridAuditTrail.Refresh();
          }
          catch (Exception ex)
          {
            DMMessageBox.ShowErrorMessage("AuditTrailSetupControl.LoadData : " + ex.Message);
          }
        }

        public ErrorCollection SaveData()
        {
          ErrorCollection errors = new ErrorCollection();

          try
          {
            //Save user settings
            if (this.gridAuditTrail.UpdateData())
            {
              //Update user settings to database
              this._auditTrail.AuditTypeSettings.SaveCustomSettings();
            }    
          }
          catch (Exception ex)
          {
            errors.Add(ex.Message);
          }

          return errors;
        }

        private void btnClearCustom_Click(object sender, EventArgs e)
        {
        if (DMMessageBox.ShowYesNoMessage(Properties.Resources.Confirm_Reset_to_Default_Audit_Settings) ==
                DialogResult.No)
            {
                return;
            }

            foreach (DMAuditTypeSettingTDSet.AuditTypeRow typeRow in this._auditTrail.AuditTypeSettings.AuditType)
            {
                typeRow.CustomEnabled = typeRow.DefaultEnabled;
            }

            this._auditTrail.AuditTypeSettings.AcceptChanges();
            this.gridAuditTrail.Refresh();
        }

        private void gridAuditTrail_FormattingRow(object sender, RowLoadEventArgs e)
        {
            if (e.Row.RowType == RowType.Record)
            {
        bool defaultEnable = (bool)e.Row.Cells["DefaultEnabled"].Value;
        e.Row.Cells["DefaultEnabled"].Text = defaultEnable ? Properties.Resources.Yes : Properties.Resources.No;
            }
        }
    }
}
