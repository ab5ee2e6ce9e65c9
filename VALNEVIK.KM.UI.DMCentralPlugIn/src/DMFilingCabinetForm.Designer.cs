namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    using VALNEVIK.CSS;
    using VALNEVIK.CSSInterface;
    using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
    using VALNEVIK.KM.Lib.Core;
    using VALNEVIK.KM.Lib.Core.Util;
    using VALNEVIK.KM.UI.CommonUI.Common;
    using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
    using VALNEVIK.KM.UI.DMCentralPlugIn.Controls;
    using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
    using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;

    public class DMFilingCabinetForm : KMBaseForm, ICSSDisplayMainArea
    {
        private System.ComponentModel.IContainer components = null;
        private Janus.Windows.EditControls.UIButton cmdCancel;
        private FilingCabinetMaintainceControl filingCabinetMaintainceControl;
        protected Janus.Windows.EditControls.UIButton btnOK;
        private VALNEVIK.KM.UI.CommonUI.FlatGrid gridFilingCabinet;

        private VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMGetFilingCabAllTDSet _dsFC = null;
        private bool _bSelectFilingCabinetBusy = false;

        public int _collectionID;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DMFilingCabinetForm));
            this.cmdCancel = new Janus.Windows.EditControls.UIButton();
            this.btnOK = new Janus.Windows.EditControls.UIButton();
            this.gridFilingCabinet = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
            this.filingCabinetMaintainceControl = new VALNEVIK.KM.UI.DMCentralPlugIn.Controls.FilingCabinetMaintainceControl();
            ((System.ComponentModel.ISupportInitialize)(this.gridFilingCabinet)).BeginInit();
            this.SuspendLayout();
            // 
            // cmdCancel
            // 
            this.cmdCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmdCancel.Location = new System.Drawing.Point(800, 61);
            this.cmdCancel.Name = "cmdCancel";
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.cmdCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.cmdCancel.Click += new System.EventHandler(this.cmdCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(800, 31);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 24);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // gridFilingCabinet
            // 
            this.gridFilingCabinet.AlternatingColors = true;
            this.gridFilingCabinet.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridFilingCabinet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.gridFilingCabinet.ColumnAutoResize = true;
            this.gridFilingCabinet.Cursor = System.Windows.Forms.Cursors.Default;
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.gridFilingCabinet.DesignTimeLayout = gridEXLayout1;
            this.gridFilingCabinet.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.gridFilingCabinet.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridFilingCabinet.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridFilingCabinet.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridFilingCabinet.GridLineColor = System.Drawing.SystemColors.ScrollBar;
            this.gridFilingCabinet.GroupByBoxVisible = false;
            this.gridFilingCabinet.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook;
            this.gridFilingCabinet.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridFilingCabinet.Location = new System.Drawing.Point(10, 25);
            this.gridFilingCabinet.Name = "gridFilingCabinet";
            this.gridFilingCabinet.SelectedFormatStyle.Blend = 0.5F;
            this.gridFilingCabinet.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridFilingCabinet.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridFilingCabinet.Size = new System.Drawing.Size(172, 433);
            this.gridFilingCabinet.TabIndex = 0;
            this.gridFilingCabinet.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridFilingCabinet.SelectionChanged += new System.EventHandler(this.gridFilingCabinet_SelectionChanged);
            // 
            // filingCabinetMaintainceControl
            // 
            this.filingCabinetMaintainceControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filingCabinetMaintainceControl.BackColor = System.Drawing.Color.White;
            this.filingCabinetMaintainceControl.Location = new System.Drawing.Point(192, 12);
            this.filingCabinetMaintainceControl.Name = "filingCabinetMaintainceControl";
            this.filingCabinetMaintainceControl.Size = new System.Drawing.Size(602, 446);
            this.filingCabinetMaintainceControl.TabIndex = 1;

            // 
            // DMFilingCabinetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(892, 480);
            this.Controls.Add(this.gridFilingCabinet);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.filingCabinetMaintainceControl);
            this.Controls.Add(this.cmdCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DMFilingCabinetForm";
            this.Text = "Filing Cabinet";
            this.Load += new System.EventHandler(this.DMFilingCabinetForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridFilingCabinet)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public DMFilingCabinetForm(DMFilingCabinetAdminFrameworkForm form)
        {
            this.InitializeComponent();
            this._helpContext = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMFilingCabinetForm;
            this.filingCabinetMaintainceControl.MainTabControl.ChangingSelectedTab += MainTabControl_ChangingSelectedTab;
        }
        #region ICSSDisplayMainArea

        public void CloseForm(object sender, CSSCancelEventArgs e)
        {
            Close();
        }

        #endregion

        public int CollectionID
        {
            get { return _collectionID; }
            set { _collectionID = value; }
        }

        #region ICSSMetaTask

        public SideBarGroups Register()
        {
            this.Show();
            SideBarGroups sideBarGroups = new SideBarGroups("FileCabinetAdmin");
            SideBarGroup taskGroup =
                sideBarGroups.Add(Resources.Filing_Cabinet_Maintenance);

            taskGroup.Add(Resources.Create_filing_cabinet, DMCentralDefine.GetAssembyImage("AddItem.ico"),
               new SideBarCallBack(this.SideBarCallBack_AddFilingCabinet));

            taskGroup.Add("Setup default extra fields view", DMCentralDefine.GetAssembyImage("AdminUser.ico"),
               new SideBarCallBack(this.SideBarCallBack_DM_ExtraFieldView_Setup));

            return sideBarGroups;
        }

        private void SideBarCallBack_AddFilingCabinet(object sender, SideBarEventArgs e)
        {
            CreateFilingCabinetWizard formCFCWizard = new CreateFilingCabinetWizard();
            if (formCFCWizard.ShowDialog(this) == DialogResult.OK)
            {
                this.LoadFilingCabinets();
            }
        }

        private void SideBarCallBack_DM_ExtraFieldView_Setup(object sender, SideBarEventArgs e)
        {
            SetupExtraFieldViewForm f = new SetupExtraFieldViewForm();
            f.ShowDialog(this);
        }

        #endregion

        private void DMFilingCabinetForm_Load(object sender, EventArgs e)
        {
            this.LoadFilingCabinets();

            if (gridFilingCabinet.GetRows().Length > 0)
            {
                this.gridFilingCabinet.MoveFirst();
                BePrimaryKey fcKeySel = this.GetSelectedFilingCabinetId();
                if (!fcKeySel.IsNull())
                    this.ShowEditFilingCabinet(fcKeySel);
            }
        }

        private void MainTabControl_ChangingSelectedTab(object sender, Janus.Windows.UI.Tab.TabCancelEventArgs e)
        {
            base.ResetAllErrors();

            ErrorCollection errors = filingCabinetMaintainceControl.ValidateTabPages(e.PreviousPage, e.Page);

            if (errors.Count > 0)
            {
                e.Cancel = true;
                base.DisplayErrors(errors);
            }
        }

        private void LoadFilingCabinets()
        {
            try
            {
                _dsFC = DMGetFilingCabAllTDSet.GetAllDMFilingCabinets(true, true);
                this.gridFilingCabinet.SetDataBinding(_dsFC, "dtGetFilingCabAll");
                Janus.Windows.GridEX.GridEXSortKey sortKeyName =  
               
                new Janus.Windows.GridEX.GridEXSortKey(gridFilingCabinet.RootTable.Columns["Name"], 
                    Janus.Windows.GridEX.SortOrder.Ascending);
                gridFilingCabinet.RootTable.SortKeys.Add(sortKeyName);
            }
            catch (Exception ex)
            {
                MessageBox.Show("LoadFilingCabinets : " + ex.Message);
            }
        }

        private void gridFilingCabinet_SelectionChanged(object sender, EventArgs e)
        {
            if (_bSelectFilingCabinetBusy) return;

            BePrimaryKey filingCabKey = this.GetSelectedFilingCabinetId();
            if (!filingCabKey.IsNull())
                this.ShowEditFilingCabinet(filingCabKey);
        }

        private BePrimaryKey GetSelectedFilingCabinetId()
        {
            BePrimaryKey fcKey = BePrimaryKey.NULL_PRIMARY_KEY;
            Janus.Windows.GridEX.GridEXRow currentRow = this.gridFilingCabinet.GetRow();
            if (currentRow != null)
            {
                fcKey = new BePrimaryKey((string)currentRow.Cells["FilingCabinetId"].Text);
            }
            return fcKey;
        }

        private void ShowEditFilingCabinet(BePrimaryKey fcKey)
        {
            if (fcKey == filingCabinetMaintainceControl.FilingCabinetKey)
                return;

            Cursor = Cursors.WaitCursor;
            _bSelectFilingCabinetBusy = true;

            this.ResetAllErrors();

            bool bSelect = true;
            if (filingCabinetMaintainceControl.Modified)
            {
                if (MessageBox.Show(this, Resources.FC_Setting_Save_Confirm_Msg,
                    Resources.Document_Manager, MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    ErrorCollection errors = filingCabinetMaintainceControl.ValidateControl();

                    if (errors.Count > 0)
                    {
                        this.DisplayErrors(errors);

                        this.DoSelectFilingCabinet(filingCabinetMaintainceControl.FilingCabinetKey);
                        bSelect = false;
                    }
                    else
                    {
                        if (filingCabinetMaintainceControl.SaveFilingCabinet())
                        {
                            this.LoadFilingCabinets();
                        }
                        else
                        {
                            this.DoSelectFilingCabinet(filingCabinetMaintainceControl.FilingCabinetKey);
                            bSelect = false;
                        }
                    }
                }
            }

            if (bSelect)
            {
                if (!fcKey.IsNull())
                {
                    filingCabinetMaintainceControl.SetFilingCabinet(fcKey);

                    //Select filing cabinet item
                    DMGetFilingCabAllTDSet.dtGetFilingCabAllRow fcRow = _dsFC.GetFilingCabinetRow(fcKey);
                    if (fcRow != null)
                    {
                        Janus.Windows.GridEX.GridEXRow row = this.gridFilingCabinet.GetRow(fcRow);
                        if (row != null)
                        {
                            this.gridFilingCabinet.MoveTo(row);
                        }
                    }
                }
            }

            _bSelectFilingCabinetBusy = false;
            Cursor = Cursors.Default;
        }

        protected void DoSelectFilingCabinet(BePrimaryKey fcKey)
        {
            Janus.Windows.GridEX.GridEXRow[] rows = gridFilingCabinet.GetRows();
            foreach(Janus.Windows.GridEX.GridEXRow row in rows)
            {
                if (row.Cells["FilingCabinetId"].Text == fcKey.ToString())
                {
                    gridFilingCabinet.MoveTo(row);
                    return;
                }
            }
        }

        private void cmdCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.ResetAllErrors();

            ErrorCollection errors = filingCabinetMaintainceControl.ValidateControl();

            if (errors.Count > 0)
            {
                this.DisplayErrors(errors);                
                return;
            }

            if (filingCabinetMaintainceControl.SaveFilingCabinet())
                Close();
        }

    }
}
