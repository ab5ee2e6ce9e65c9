namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    partial class DocMigrateExtraFieldMappingForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocMigrateExtraFieldMappingForm));
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.btnOK = new Janus.Windows.EditControls.UIButton();
            this.pbFilingCabinet = new System.Windows.Forms.PictureBox();
            this.cmbDef_Value = new Janus.Windows.EditControls.UIComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gridMapping = new VALNEVIK.KM.UI.CommonUI.FlatGrid(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.cmb_ExtraField = new Janus.Windows.EditControls.UIComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lbNonCategoryNote = new System.Windows.Forms.Label();
            this.pnlExtraFieldCategory = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pbFilingCabinet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMapping)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.pnlExtraFieldCategory.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(595, 378);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(513, 378);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(75, 23);
            this.btnOK.TabIndex = 5;
            this.btnOK.Text = "OK";
            this.btnOK.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // pbFilingCabinet
            // 
            this.pbFilingCabinet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.pbFilingCabinet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pbFilingCabinet.Image = ((System.Drawing.Image)(resources.GetObject("pbFilingCabinet.Image")));
            this.pbFilingCabinet.Location = new System.Drawing.Point(414, 263);
            this.pbFilingCabinet.Name = "pbFilingCabinet";
            this.pbFilingCabinet.Size = new System.Drawing.Size(12, 17);
            this.pbFilingCabinet.TabIndex = 23;
            this.pbFilingCabinet.TabStop = false;
            // 
            // cmbDef_Value
            // 
            this.cmbDef_Value.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmbDef_Value.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cmbDef_Value.Location = new System.Drawing.Point(6, 260);
            this.cmbDef_Value.Name = "cmbDef_Value";
            this.cmbDef_Value.Size = new System.Drawing.Size(406, 20);
            this.cmbDef_Value.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 239);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(335, 13);
            this.label2.TabIndex = 22;
            this.label2.Text = "Category Value to be used when the folder name cannot be matched:";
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
            gridEXLayout1.LayoutString = resources.GetString("gridEXLayout1.LayoutString");
            this.gridMapping.DesignTimeLayout = gridEXLayout1;
            this.gridMapping.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridMapping.FilterRowFormatStyle.BackColor = System.Drawing.Color.Transparent;
            this.gridMapping.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.gridMapping.FocusCellFormatStyle.BackColor = System.Drawing.Color.Transparent;
            this.gridMapping.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gridMapping.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.gridMapping.GridLineColor = System.Drawing.SystemColors.ScrollBar;
            this.gridMapping.GroupByBoxVisible = false;
            this.gridMapping.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.UseRowStyle;
            this.gridMapping.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridMapping.Location = new System.Drawing.Point(3, 3);
            this.gridMapping.Name = "gridMapping";
            this.gridMapping.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridMapping.SelectedFormatStyle.Blend = 0.5F;
            this.gridMapping.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridMapping.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridMapping.Size = new System.Drawing.Size(642, 223);
            this.gridMapping.TabIndex = 3;
            this.gridMapping.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.gridMapping.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridMapping.UpdatingRecord += new System.ComponentModel.CancelEventHandler(this.gridMapping_UpdatingRecord);
            this.gridMapping.AddingRecord += new System.ComponentModel.CancelEventHandler(this.gridMapping_AddingRecord);
            this.gridMapping.DeletingRecord += new Janus.Windows.GridEX.RowActionCancelEventHandler(this.gridMapping_DeletingRecord);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(429, 26);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(12, 17);
            this.pictureBox1.TabIndex = 26;
            this.pictureBox1.TabStop = false;
            // 
            // cmb_ExtraField
            // 
            this.cmb_ExtraField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmb_ExtraField.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cmb_ExtraField.Location = new System.Drawing.Point(20, 24);
            this.cmb_ExtraField.Name = "cmb_ExtraField";
            this.cmb_ExtraField.Size = new System.Drawing.Size(407, 20);
            this.cmb_ExtraField.TabIndex = 1;
            this.cmb_ExtraField.SelectedValueChanged += new System.EventHandler(this.cmb_ExtraField_SelectedValueChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(239, 13);
            this.label1.TabIndex = 25;
            this.label1.Text = "Folder name will be set as value of this extra field:";
            // 
            // lbNonCategoryNote
            // 
            this.lbNonCategoryNote.AutoSize = true;
            this.lbNonCategoryNote.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbNonCategoryNote.Location = new System.Drawing.Point(20, 52);
            this.lbNonCategoryNote.Name = "lbNonCategoryNote";
            this.lbNonCategoryNote.Size = new System.Drawing.Size(409, 16);
            this.lbNonCategoryNote.TabIndex = 27;
            this.lbNonCategoryNote.Text = "The Folder name will be set as the value of this Extra field.";
            this.lbNonCategoryNote.Visible = false;
            // 
            // pnlExtraFieldCategory
            // 
            this.pnlExtraFieldCategory.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlExtraFieldCategory.Controls.Add(this.label2);
            this.pnlExtraFieldCategory.Controls.Add(this.cmbDef_Value);
            this.pnlExtraFieldCategory.Controls.Add(this.gridMapping);
            this.pnlExtraFieldCategory.Controls.Add(this.pbFilingCabinet);
            this.pnlExtraFieldCategory.Location = new System.Drawing.Point(20, 71);
            this.pnlExtraFieldCategory.Name = "pnlExtraFieldCategory";
            this.pnlExtraFieldCategory.Size = new System.Drawing.Size(664, 289);
            this.pnlExtraFieldCategory.TabIndex = 28;
            // 
            // DocMigrateExtraFieldMappingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(687, 411);
            this.Controls.Add(this.pnlExtraFieldCategory);
            this.Controls.Add(this.lbNonCategoryNote);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.cmb_ExtraField);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Name = "DocMigrateExtraFieldMappingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "{0} Documents Level {1} Mapping - Extra Field";
            this.Load += new System.EventHandler(this.DocMigrateExtraFieldMappingForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pbFilingCabinet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridMapping)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.pnlExtraFieldCategory.ResumeLayout(false);
            this.pnlExtraFieldCategory.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private Janus.Windows.EditControls.UIButton btnCancel;
        private Janus.Windows.EditControls.UIButton btnOK;
        private System.Windows.Forms.PictureBox pbFilingCabinet;
        private Janus.Windows.EditControls.UIComboBox cmbDef_Value;
        private System.Windows.Forms.Label label2;
        private VALNEVIK.KM.UI.CommonUI.FlatGrid gridMapping;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Janus.Windows.EditControls.UIComboBox cmb_ExtraField;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbNonCategoryNote;
        private System.Windows.Forms.Panel pnlExtraFieldCategory;
    }
}
