/*
 * A dialog where the user maps folder names to filing cabinets and picks a fallback filing cabinet
 * for names that cannot be matched. The caller must call InitData before showing the form, because
 * the Load handler reads both data sets that InitData stores. On Load, the grid is bound to the
 * mapping table, with the FilingCabinetId column shown as cabinet names, and the default-cabinet
 * combo is filled. The grid handlers reject blank or duplicate folder names and ask before
 * deleting. OK validates, writes the chosen default into the mapping set and returns
 * DialogResult.OK, and the caller then reads the result from FolderFCMappingSet.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.Common;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    public class DocMigrateFCMappingForm : KMBaseForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.PictureBox pbFilingCabinet;
        private Janus.Windows.EditControls.UIComboBox cmbDef_FC;
        private System.Windows.Forms.Label label2;
        private VALNEVIK.KM.UI.CommonUI.FlatGrid gridMapping;
        private Janus.Windows.EditControls.UIButton btnCancel;
        private Janus.Windows.EditControls.UIButton btnOK;
        /// <summary>
        /// Set by InitData and null until then; it is held by reference and supplies both the
        /// grid's value list and the combo's data source.
        /// </summary>
        private VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMGetFilingCabAllTDSet _dsFilingCabinet;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocMigrateFCMappingForm));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            this.pbFilingCabinet = new System.Windows.Forms.PictureBox();
            this.cmbDef_FC = new Janus.Windows.EditControls.UIComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gridMapping = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.btnOK = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.pbFilingCabinet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMapping)).BeginInit();
            this.SuspendLayout();
            // 
            // pbFilingCabinet
            // 
            this.pbFilingCabinet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbFilingCabinet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbFilingCabinet.Image = ((System.Drawing.Image)(resources.GetObject("pbFilingCabinet.Image")));
            this.pbFilingCabinet.Location = new System.Drawing.Point(406, 295);
            this.pbFilingCabinet.Name = "pbFilingCabinet";
            this.pbFilingCabinet.Size = new System.Drawing.Size(12, 17);
            this.pbFilingCabinet.TabIndex = 17;
            this.pbFilingCabinet.TabStop = false;
            // 
            // cmbDef_FC
            // 
            this.cmbDef_FC.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDef_FC.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cmbDef_FC.Location = new System.Drawing.Point(13, 293);
            this.cmbDef_FC.Name = "cmbDef_FC";
            this.cmbDef_FC.Size = new System.Drawing.Size(391, 20);
            this.cmbDef_FC.TabIndex = 2;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(13, 277);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(325, 13);
            this.label2.TabIndex = 15;
            this.label2.Text = "Filing cabinet to be used when the folder name cannot be matched:";
            // 
            // gridMapping
            // 
            this.gridMapping.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridMapping.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridMapping.AlternatingColors = true;
            this.gridMapping.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridMapping.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gridMapping.ColumnAutoResize = true;
            this.gridMapping.Cursor = System.Windows.Forms.Cursors.Default;
            gridEXLayout2.LayoutString = resources.GetString("gridEXLayout2.LayoutString");
            this.gridMapping.DesignTimeLayout = gridEXLayout2;
            this.gridMapping.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridMapping.FilterRowFormatStyle.BackColor = System.Drawing.Color.Transparent;
            this.gridMapping.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.gridMapping.FocusCellFormatStyle.BackColor = System.Drawing.Color.Transparent;
            this.gridMapping.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gridMapping.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridMapping.GridLineColor = System.Drawing.SystemColors.ScrollBar;
            this.gridMapping.GroupByBoxVisible = false;
            this.gridMapping.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.UseControlStyle;
            this.gridMapping.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridMapping.Location = new System.Drawing.Point(16, 8);
            this.gridMapping.Name = "gridMapping";
            this.gridMapping.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridMapping.SelectedFormatStyle.Blend = 0.5F;
            this.gridMapping.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridMapping.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridMapping.Size = new System.Drawing.Size(634, 257);
            this.gridMapping.TabIndex = 1;
            this.gridMapping.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.gridMapping.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridMapping.UpdatingRecord += new System.ComponentModel.CancelEventHandler(this.gridMapping_UpdatingRecord);
            this.gridMapping.AddingRecord += new System.ComponentModel.CancelEventHandler(this.gridMapping_AddingRecord);
            this.gridMapping.DeletingRecord += new Janus.Windows.GridEX.RowActionCancelEventHandler(this.gridMapping_DeletingRecord);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(575, 335);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(493, 335);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "OK";
            this.btnOK.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // DocMigrateFCMappingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(671, 370);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.pbFilingCabinet);
            this.Controls.Add(this.cmbDef_FC);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.gridMapping);
            this.Name = "DocMigrateFCMappingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "{0} Documents Level {1} Mapping - Filing Cabinet";
            this.Load += new System.EventHandler(this.DocMigrateFCMappingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbFilingCabinet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMapping)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #region Fields
        /// <summary>
        /// Filled from the caller's set by InitData through CopyDataFrom; the grid binds to this
        /// instance and FolderFCMappingSet returns it.
        /// </summary>
        private FolderFCMappingTDSet _dsFolderFCMapping = new FolderFCMappingTDSet();

        #endregion

        #region Costructor

        public DocMigrateFCMappingForm()
        {
            InitializeComponent();
            gridMapping.AllowAddNew = InheritableBoolean.True;
            gridMapping.AllowDelete = InheritableBoolean.True;
            // AllowEdit is set only here; the designer enables only adding and deleting.
            gridMapping.AllowEdit = InheritableBoolean.True;
        }

        #endregion

        #region Public methods

        public void InitData(string sLevelText, int nDirLevel,
            FolderFCMappingTDSet dsFolderFCMapping,
            DMGetFilingCabAllTDSet dsFilingCabinet)
        {
            // init default values
            _dsFolderFCMapping.CopyDataFrom(dsFolderFCMapping);
            _dsFilingCabinet = dsFilingCabinet;

            // Replaces the designer title; sLevelText and nDirLevel fill the resource's two format
            // placeholders.
            this.Text = string.Format(Properties.Resources.FolderFCMapping_Title, sLevelText, nDirLevel);
        }

        #endregion

        #region Event handlers

        private void DocMigrateFCMappingForm_Load(object sender, EventArgs e)
        {
            // load blank mapping grid
            RefreshMappingGrid();

            // data combo
            LoadDefaultFilingCabinetCombo();
        }

        public FolderFCMappingTDSet FolderFCMappingSet
        {
            get
            {
                return _dsFolderFCMapping;
            }
        }

        private void RefreshMappingGrid()
        {
            try
            {
                // load data
                this.gridMapping.SetDataBinding(_dsFolderFCMapping.Mapping, string.Empty);

                // convert value column to drop-downs
                GridEXColumn keyCol = this.gridMapping.RootTable.Columns["FilingCabinetId"];
                // Turns the stored cabinet id into the cabinet's Name in the cell, using the items
                // added below.
                keyCol.HasValueList = true;

                foreach (DMGetFilingCabAllTDSet.dtGetFilingCabAllRow drFC in _dsFilingCabinet.dtGetFilingCabAll)
                {
                    keyCol.ValueList.Add(new GridEXValueListItem(drFC.FilingCabinetId, drFC.Name));
                }
            }
            catch (Exception ex)
            {
                // Errors, including the one raised when InitData was never called and
                // _dsFilingCabinet is null, are shown and logged rather than rethrown, so the form
                // still opens.
                string sMsg = "Fail to refresh FolderName FC mapping Grid." +
                    "\nReason : " + ex.Message;
                DMMessageBox.ShowErrorMessage(this, sMsg);
                ValnevikLog.Error(sMsg);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Clears marks left by an earlier failed OK before revalidating.
            ResetAllErrors();
            ErrorCollection errors = new ErrorCollection();

            // validate FC selection
            if (DefaultFilingCabinetKey.IsNull())
            {
                errors.Add(this.cmbDef_FC.Name, Properties.Resources.FCMapping_Error_Default_FC);
            }

            // validate mappings
            // FolderName is required
            if (!gridMapping.UpdateData()
                || !_dsFolderFCMapping.IsAllFolderNameMappingDone())
            {
                // Reached when the grid cannot commit its pending edit, for example because the
                // add or update handler cancelled a blank or duplicate name, or when the set
                // reports unfinished mappings. Because of the short-circuit, the set is not
                // checked if the commit fails.
                errors.Add(this.gridMapping.Name, Properties.Resources.FCMapping_Error_FolderName);
            }

            // display errors
            if (errors.Count > 0)
            {
                // Both errors can be shown together, and the dialog stays open.
                DisplayErrors(errors);
                return;
            }

            // indicate success
            this.DialogResult = DialogResult.OK;

            // store mapping data
            _dsFolderFCMapping.DefaultFilingCabinetKey = DefaultFilingCabinetKey;

            // The default key is written into the set only on this path, so the caller sees it
            // only after OK.
            this.Close();
        }
        
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // btnCancel's DialogResult is Cancel, so a modal ShowDialog returns Cancel and the
            // default key is not written back.
            this.Close();
        }
        #endregion

        #region Helper methods

        private FolderFCMappingTDSet.MappingRow GetMappingRow(GridEXRow gridRow)
        {
            FolderFCMappingTDSet.MappingRow row = null;
            if (gridRow != null
                && gridRow.DataRow is DataRowView)
            {
                // Gives null when the grid row is missing, is not backed by a DataRowView, or
                // wraps a row of another type.
                row = ((DataRowView)gridRow.DataRow).Row as FolderFCMappingTDSet.MappingRow;
            }

            return row;
        }

        /// <summary>
        /// Avoid the user entering the same folder names
        /// when add new mapping records
        /// </summary>
        private void gridMapping_AddingRecord(object sender, CancelEventArgs e)
        {
            // Starts cancelled; only a non-empty name not already in the set clears it.
            bool blnCancel = true;
            // A null or non-string cell value is treated as blank.
            string folderName = gridMapping.GetValue("FolderName") as string;
            if (folderName != null && folderName != string.Empty)
            {
                if (!_dsFolderFCMapping.IsFolderNameExist(folderName))
                {
                    blnCancel = false;
                }
                else
                {
                    DMMessageBox.ShowMessage(Properties.Resources.FCMapping_FolderName_Exist);

                }
            }
            else
            {
                DMMessageBox.ShowMessage(Properties.Resources.FCMapping_FolderName_Blank);
            }
            e.Cancel = blnCancel;
        }

        private void gridMapping_UpdatingRecord(object sender, CancelEventArgs e)
        {
            bool blnCancel = true;
            string folderName = gridMapping.GetValue("FolderName") as string;
            FolderFCMappingTDSet.MappingRow currentRow = GetMappingRow(gridMapping.GetRow());
            if (folderName != null && folderName != string.Empty)
            {
                // The edited row is already in the table, so finding its own name is not a
                // duplicate. With rows "A" and "B", keeping "B" on B finds B's own row and is
                // allowed, while renaming B to "A" finds A's row and is rejected.
                FolderFCMappingTDSet.MappingRow nameRow = _dsFolderFCMapping.GetRowByFolderName(folderName);
                if (nameRow == null)
                {
                    blnCancel = false;
                }
                else if (nameRow == currentRow)
                {
                    blnCancel = false;
                }
                else
                {
                    DMMessageBox.ShowMessage(Properties.Resources.FCMapping_FolderName_Exist);
                }
            }
            else
            {
                DMMessageBox.ShowMessage(Properties.Resources.FCMapping_FolderName_Blank);
            }
            e.Cancel = blnCancel;
        }
        /// <summary>
        /// Ask the user to confirm deleting a folder mapping
        /// </summary>
        private void gridMapping_DeletingRecord(object sender, RowActionCancelEventArgs e)
        {
            // Only an explicit No keeps the row; any other answer lets the delete proceed.
            if (DMMessageBox.ShowYesNoMessage(Properties.Resources.FCMapping_Confirm_Delete) == DialogResult.No)
            {
                e.Cancel = true;
            }
        }

        #endregion
        
        #region Filing Cabinet Combo
        private BePrimaryKey DefaultFilingCabinetKey
        {
            get
            {
                // Without a selection this stays the null key, which btnOK_Click reports as a
                // missing default.
                BePrimaryKey fcKey = BePrimaryKey.NULL_PRIMARY_KEY;
                try
                {
                    if (cmbDef_FC.SelectedValue != null)
                    {
                        // The cast requires SelectedValue to be a boxed int; any exception here is
                        // swallowed, leaving the null key.
                        fcKey = new BePrimaryKey(
                        (int)cmbDef_FC.SelectedValue);
                    }
                }
                catch (Exception)
                {
                    // no selection
                }
                return fcKey;
            }
        }
        /// <summary>
        /// Binds the combo to the cabinet table, showing Name and returning FilingCabinetId.
        /// </summary>
        protected void LoadDefaultFilingCabinetCombo()
        {
            if (_dsFilingCabinet != null)
            {
                // refresh data
                this.cmbDef_FC.DataSource = _dsFilingCabinet.dtGetFilingCabAll;
                this.cmbDef_FC.DisplayMember = "Name";
                this.cmbDef_FC.ValueMember = "FilingCabinetId";
                if (_dsFolderFCMapping.DefaultFilingCabinetKey.IsNull())
                {
                    // With no stored default, nothing is preselected, so the user must choose
                    // before OK passes.
                    cmbDef_FC.SelectedIndex = -1;
                }
                else
                {
                    // Preselects the cabinet stored by an earlier OK or supplied by the caller's
                    // set.
                    cmbDef_FC.SelectedValue = _dsFolderFCMapping.DefaultFilingCabinetKey.ToInt();
                }
            }
            else
            {
                // With no cabinet list the combo is empty, so OK always reports a missing default.
                this.cmbDef_FC.DataSource = null;
            }
        }

        #endregion
    }
}
