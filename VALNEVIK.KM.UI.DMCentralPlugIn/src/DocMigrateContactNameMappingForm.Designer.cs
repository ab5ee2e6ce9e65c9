namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    partial class DocMigrateContactNameMappingForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private VALNEVIK.KM.UI.CommonUI.Components.KMEditBox tbRule;
        private System.Windows.Forms.Label label6;
        private Janus.Windows.EditControls.UIButton btnCancel;
        private Janus.Windows.EditControls.UIButton btnOK;
        private VALNEVIK.KM.UI.CommonUI.FlatGrid gridMapping;
        private Janus.Windows.EditControls.UIButton btnMoveDnContactDirLevel;
        private Janus.Windows.EditControls.UIButton btnMoveUpContactDirLevel;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( DocMigrateContactNameMappingForm ) );
            Janus.Windows.GridEX.GridEXLayout gridEXLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            this.tbRule = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnCancel = new Janus.Windows.EditControls.UIButton();
            this.btnOK = new Janus.Windows.EditControls.UIButton();
            this.gridMapping = new VALNEVIK.KM.UI.CommonUI.FlatGrid( this.components );
            this.btnMoveDnContactDirLevel = new Janus.Windows.EditControls.UIButton();
            this.btnMoveUpContactDirLevel = new Janus.Windows.EditControls.UIButton();
            ( ( System.ComponentModel.ISupportInitialize )( this.gridMapping ) ).BeginInit();
            this.SuspendLayout();
            // 
            // tbRule
            // 
            this.tbRule.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.tbRule.AutoScrollMargin = new System.Drawing.Size( 0, 0 );
            this.tbRule.AutoScrollMinSize = new System.Drawing.Size( 0, 0 );
            this.tbRule.Enabled = false;
            this.tbRule.Image = ( ( System.Drawing.Image )( resources.GetObject( "tbRule.Image" ) ) );
            this.tbRule.ImageHorizontalAlignment = Janus.Windows.GridEX.ImageHorizontalAlignment.Far;
            this.tbRule.Location = new System.Drawing.Point( 11, 27 );
            this.tbRule.MandatoryField = true;
            this.tbRule.Name = "tbRule";
            this.tbRule.ReadOnly = true;
            this.tbRule.Size = new System.Drawing.Size( 544, 20 );
            this.tbRule.TabIndex = 1;
            this.tbRule.TabStop = false;
            this.tbRule.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point( 13, 9 );
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size( 120, 13 );
            this.label6.TabIndex = 22;
            this.label6.Text = "Client Name consists of:";
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point( 489, 267 );
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size( 75, 23 );
            this.btnCancel.TabIndex = 5;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnCancel.Click += new System.EventHandler( this.btnCancel_Click );
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnOK.Location = new System.Drawing.Point( 407, 267 );
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size( 75, 23 );
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = "OK";
            this.btnOK.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnOK.Click += new System.EventHandler( this.btnOK_Click );
            // 
            // gridMapping
            // 
            this.gridMapping.AllowAddNew = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridMapping.AllowDelete = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridMapping.AlternatingColors = true;
            this.gridMapping.AlternatingRowFormatStyle.BackColor = System.Drawing.Color.LightGoldenrodYellow;
            this.gridMapping.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( ( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom )
                        | System.Windows.Forms.AnchorStyles.Left )
                        | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.gridMapping.ColumnAutoResize = true;
            this.gridMapping.Cursor = System.Windows.Forms.Cursors.Default;
            gridEXLayout1.LayoutString = resources.GetString( "gridEXLayout1.LayoutString" );
            this.gridMapping.DesignTimeLayout = gridEXLayout1;
            this.gridMapping.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridMapping.FilterRowFormatStyle.BackColor = System.Drawing.Color.Transparent;
            this.gridMapping.FlatBorderColor = System.Drawing.SystemColors.ControlDark;
            this.gridMapping.FocusCellFormatStyle.BackColor = System.Drawing.Color.Transparent;
            this.gridMapping.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            this.gridMapping.Font = new System.Drawing.Font( "Tahoma", 8.25F );
            this.gridMapping.GridLineColor = System.Drawing.SystemColors.ScrollBar;
            this.gridMapping.GroupByBoxVisible = false;
            this.gridMapping.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Office2003;
            this.gridMapping.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridMapping.Location = new System.Drawing.Point( 11, 65 );
            this.gridMapping.Name = "gridMapping";
            this.gridMapping.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridMapping.SelectedFormatStyle.Blend = 0.5F;
            this.gridMapping.SelectedInactiveFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.gridMapping.SelectedInactiveFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.gridMapping.Size = new System.Drawing.Size( 512, 188 );
            this.gridMapping.TabIndex = 1;
            this.gridMapping.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.gridMapping.CellEdited += new Janus.Windows.GridEX.ColumnActionEventHandler( this.gridMapping_CellEdited );
            this.gridMapping.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridMapping.RecordsDeleted += new System.EventHandler( this.gridMapping_RecordsDeleted );
            this.gridMapping.RecordUpdated += new System.EventHandler( this.gridMapping_RecordUpdated );
            this.gridMapping.AddingRecord += new System.ComponentModel.CancelEventHandler( this.gridMapping_AddingRecord );
            this.gridMapping.RecordAdded += new System.EventHandler( this.gridMapping_RecordAdded );
            // 
            // btnMoveDnContactDirLevel
            // 
            this.btnMoveDnContactDirLevel.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnMoveDnContactDirLevel.Appearance = Janus.Windows.UI.Appearance.Flat;
            this.btnMoveDnContactDirLevel.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "btnMoveDnContactDirLevel.Icon" ) ) );
            this.btnMoveDnContactDirLevel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnMoveDnContactDirLevel.ImageSize = new System.Drawing.Size( 24, 24 );
            this.btnMoveDnContactDirLevel.Location = new System.Drawing.Point( 546, 151 );
            this.btnMoveDnContactDirLevel.Name = "btnMoveDnContactDirLevel";
            this.btnMoveDnContactDirLevel.Size = new System.Drawing.Size( 26, 26 );
            this.btnMoveDnContactDirLevel.TabIndex = 3;
            this.btnMoveDnContactDirLevel.ToolTipText = "Move down";
            this.btnMoveDnContactDirLevel.Click += new System.EventHandler( this.btnMoveDnContactDirLevel_Click );
            // 
            // btnMoveUpContactDirLevel
            // 
            this.btnMoveUpContactDirLevel.Anchor = ( ( System.Windows.Forms.AnchorStyles )( ( System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right ) ) );
            this.btnMoveUpContactDirLevel.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "btnMoveUpContactDirLevel.Icon" ) ) );
            this.btnMoveUpContactDirLevel.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Near;
            this.btnMoveUpContactDirLevel.ImageSize = new System.Drawing.Size( 24, 24 );
            this.btnMoveUpContactDirLevel.Location = new System.Drawing.Point( 546, 119 );
            this.btnMoveUpContactDirLevel.Name = "btnMoveUpContactDirLevel";
            this.btnMoveUpContactDirLevel.Size = new System.Drawing.Size( 26, 26 );
            this.btnMoveUpContactDirLevel.TabIndex = 2;
            this.btnMoveUpContactDirLevel.ToolTipText = "Move up";
            this.btnMoveUpContactDirLevel.Click += new System.EventHandler( this.btnMoveUpContactDirLevel_Click );
            // 
            // DocMigrateContactNameMappingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size( 584, 302 );
            this.Controls.Add( this.btnMoveDnContactDirLevel );
            this.Controls.Add( this.btnMoveUpContactDirLevel );
            this.Controls.Add( this.gridMapping );
            this.Controls.Add( this.btnCancel );
            this.Controls.Add( this.btnOK );
            this.Controls.Add( this.tbRule );
            this.Controls.Add( this.label6 );
            this.Name = "DocMigrateContactNameMappingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "{0} Documents Level {1} Mapping - {0} Name rules";
            this.Load += new System.EventHandler( this.DocMigrateContactNameMappingForm_Load );
            ( ( System.ComponentModel.ISupportInitialize )( this.gridMapping ) ).EndInit();
            this.ResumeLayout( false );
            this.PerformLayout();

        }

        #endregion
    }
}
