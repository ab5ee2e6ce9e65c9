#region #region Using Directives

using System;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
using Resources = VALNEVIK.KM.UI.DMCentralPlugIn.Properties.Resources;

#endregion

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Controls
{
    /// <summary>
    /// User control for document types
    /// </summary>
	public class DMDocumentTypesControl : System.Windows.Forms.UserControl
	{
		#region Public properties

		/// <summary>
		/// Flag to tell the control whether we are currently adding a new document type
		/// or editing an existing document type
		/// </summary>
		public bool NewDocumentTypeMode 
		{ 
			// In new-document-type mode no confirmation prompts are shown and changes of
			// application type are not checked.
			set { this._bNewDocumentTypeMode = value; }
		}

		/// <summary>
		/// Return the name entered by the user
		/// </summary>
		public string DocumentTypeName 
		{ 
			// The name is trimmed, so a name of only spaces reads as empty and fails
			// ValidateControl.
			get { return txtDocumentTypeName.Text.Trim(); }
			set { txtDocumentTypeName.Text = value; }
		}

		/// <summary>
		/// Get the details from the user
		/// </summary>
		public string Details 
		{ 
			get { return txtDocumentTypeDetails.Text; }
			set { txtDocumentTypeDetails.Text = value; }
		}

		public bool Active
		{
			get { return chkDocumentTypeActive.Checked; }
			set 
			{ 
				// Clearing the flag stops chkDocumentTypeActive_CheckedChanged from prompting when
				// the value is set in code. That handler still calls SetDocumentTypeActiveMode.
				_bCheckingDMVisibleEnabled = false; 
				chkDocumentTypeActive.Checked = value; 
				_bCheckingDMVisibleEnabled = true;
			}
		}

		public bool VisibleToDocumentManager
		{
			get { return chkDMVisible.Checked; }
			set { chkDMVisible.Checked = value; }
		}

		public BePrimaryKey CurrentApplicationKey
		{
			get { return _pkCurrentApplicationId; }
			set { _pkCurrentApplicationId = value; }
		}

		public string CurrentApplicationName
		{
			get { return cbApplicationTypes.Text; }
		}

		#endregion

		#region Private variables

		// flag to tell us whether we came here to add a new document type
		// or edit an existing one
		private bool _bNewDocumentTypeMode;
		/// <summary>
		/// NULL_PRIMARY_KEY means no application is linked.
		/// </summary>
		private BePrimaryKey _pkCurrentApplicationId = BePrimaryKey.NULL_PRIMARY_KEY;

        /// <summary>
        /// NULL_PRIMARY_KEY means the document type has no id yet, so the in-use check on
        /// application change is skipped.
        /// </summary>
        private BePrimaryKey _docTypeId = BePrimaryKey.NULL_PRIMARY_KEY;

		#endregion

		#region Constructor

		public DMDocumentTypesControl()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			lblName.Text = Resources.Name;
			lblDetails.Text = Resources.Details;
			chkDocumentTypeActive.Text = Resources.Active;
			lblApplicationType.Text = Resources.Application_Type;
			gbDM.Text = Resources.Doc_Type_DM_Settings;
			chkDMVisible.Text = Resources.Doc_Type_DM_Visible_Label;
		}

		#endregion

		#region Methods

        /// <summary>
        /// Load Application Types combo with data
        /// </summary>
        /// <param name="GlobalSettings"></param>
		public void LoadApplicationList(DMGlobalSettings GlobalSettings)
		{
			// The first table must exist and have at least two columns. Its second column is the
			// display text and its ApplicationID column is the value.
			cbApplicationTypes.DataSource = GlobalSettings.Applications.Tables[0];
			cbApplicationTypes.DisplayMember = GlobalSettings.Applications.Tables[0].Columns[1].ColumnName;
			cbApplicationTypes.ValueMember = "ApplicationID";
		}

		public void SetDocumentType
			(BePrimaryKey docTypeId, 
			string sDocumentTypeName, 
			string sDetails, 
			bool bActive, 
			bool bDMVisible,
			BePrimaryKey appTypeId)
		{
			_bCheckingDMVisibleEnabled = false;

            _docTypeId = docTypeId;
			DocumentTypeName = sDocumentTypeName;
			Details = sDetails;
			// The visible flag must be set before Active. For an inactive type,
			// SetDocumentTypeActiveMode then clears it and disables the group box. In the other
			// order, a disabled box could stay checked.
			VisibleToDocumentManager = bDMVisible;
			Active = bActive;
			SetDocumentTypeActiveMode();

			// Set App Type combo
			SetAppTypeComboValue(appTypeId);
			// This stores the key passed in, not the one the combo's change event derived from its
			// selection.
			CurrentApplicationKey = appTypeId;
			_bCheckingDMVisibleEnabled = true;
		}

		private void SetAppTypeComboValue(BePrimaryKey appTypeId)
		{
			// With this off, the change handler only records the selection and skips the in-use
			// check. This also stops the revert on the refused-change path from prompting again.
			_bRequiredCheckAppType = false;
			if (appTypeId.IsNull())
			{
				cbApplicationTypes.SelectedIndex = -1;
			}
			else
			{
				// An int is needed because SelectedAppTypeId casts SelectedValue back to int.
				cbApplicationTypes.SelectedValue = appTypeId.ToInt();
			}
			_bRequiredCheckAppType = true;

		}

		private void cbApplicationTypes_SelectedValueChanged(object sender, System.EventArgs e)
		{
			// In edit mode the change is refused and reverted only when the type has an id,
			// ConfirmDeleteDocumentType returns false and the type is not reported as in use.
			if (_bRequiredCheckAppType && !_bNewDocumentTypeMode)
			{
				if (CurrentApplicationKey != SelectedAppTypeId)
				{
					bool bDocumentTypeInUse = false, bUserHasPermission = true;

					// determine whether the user has permission to delete this document type
					// also if the document type is currently in use
					if (!_docTypeId.IsNull() &&
						!DocumentTypesTDSet.ConfirmDeleteDocumentType(_docTypeId.ToInt(), ref bDocumentTypeInUse) &&
						!bDocumentTypeInUse)
					{
						DMMessageBox.ShowErrorMessage(Resources.Cannot_Change_Apptype);
						bUserHasPermission = false;
					}
					if (bUserHasPermission)
					{
						CurrentApplicationKey = SelectedAppTypeId;
					}
					else
					{
						SetAppTypeComboValue(CurrentApplicationKey);
					}
				}
			}
			else
			{
				CurrentApplicationKey = SelectedAppTypeId;
			}
		}

		private BePrimaryKey SelectedAppTypeId
		{
			get 
			{
				// With no selection this returns NULL_PRIMARY_KEY.
				if (cbApplicationTypes.SelectedIndex >= 0) 
				{
					return new BePrimaryKey((int)cbApplicationTypes.SelectedValue);	
				}
				else
				{
					return BePrimaryKey.NULL_PRIMARY_KEY;
				}
			}
		}

		/// <summary>
		/// An empty collection means valid. Errors are keyed by control name.
		/// </summary>
		public ErrorCollection ValidateControl()
		{
			ErrorCollection errorCollection = new ErrorCollection();

            // Check at least document type name is entered
            if (DocumentTypeName == string.Empty)
				errorCollection.Add(txtDocumentTypeName.Name, Resources.CreateDocumentType_Name);

			// WR4336 - Application type is mandatory if Document Type is marked as visible

			if (cbApplicationTypes.Text == string.Empty && VisibleToDocumentManager)
			{
				errorCollection.Add(cbApplicationTypes.Name, Resources.CreateDocumentType_Application);
			}

			return errorCollection;
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Check to see if the user would like to change the status of 
		/// 'documents visible from document manager' setting for the current
		/// document type
		/// </summary>
		private void chkDMVisible_CheckedChanged(object sender, System.EventArgs e)
		{
			// we are only interested in varying the status of documents visible
			// from document manager setting if we are editing the document type
			if ((chkDMVisible.Enabled) && (!_bNewDocumentTypeMode))
			{
				// when the control is checked for selection then further confirmation
				// is required to update the [DMvisible] setting
				if (!chkDMVisible.Checked && _bCheckingDMVisibleEnabled)
				{
					// Only unchecking prompts. Answering No re-checks the box, and that re-entry
					// does not prompt again.
					if(DMMessageBox.ShowYesNoMessage(Resources.Confirm_DM_Visible) == System.Windows.Forms.DialogResult.No)
					{
						// go back to original setting
						chkDMVisible.Checked = !chkDMVisible.Checked;
					}
				}
			}
		}

        /// <summary>
        /// Enable or disable the DM Setings gropu box
        /// </summary>
		private void SetDocumentTypeActiveMode()
		{
			// Disabling the group box also disables chkDMVisible, and with the flag cleared,
			// unchecking it below never prompts.
			gbDM.Enabled = chkDocumentTypeActive.Checked;
			if (!chkDocumentTypeActive.Checked)
			{
				_bCheckingDMVisibleEnabled = false;
				chkDMVisible.Checked = false;
				_bCheckingDMVisibleEnabled = true;
			}
		}

        /// <summary>
        /// Check to see if the user would like to change the status of 
        /// 'documents visible from document manager' setting for the current
        /// document type
        /// </summary>
        private void chkDocumentTypeActive_CheckedChanged(object sender, System.EventArgs e)
        {
            // we are only interested in varying the status of documents visible
            // from document manager setting if we are editing the document type
            if ((!_bNewDocumentTypeMode) && (_bCheckingDMVisibleEnabled))
            {
                // when the control is checked for selection then further confirmation
                // is required to update the [DMvisible] setting
                if (!chkDocumentTypeActive.Checked && chkDMVisible.Checked)
                {
                    // Answering No restores the tick. The nested event sees Checked true, so it
                    // does not prompt again.
                    if (DMMessageBox.ShowYesNoMessage(Resources.Confirm_DM_Visible) == System.Windows.Forms.DialogResult.No)
                    {
                        // go back to original setting
                        chkDocumentTypeActive.Checked = !chkDocumentTypeActive.Checked;
                    }
                }
            }

            // This runs after any revert, so the group box follows the final state.
            SetDocumentTypeActiveMode();
        }

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null) components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.chkDMVisible = new Janus.Windows.EditControls.UICheckBox();
			this.lblApplicationType = new System.Windows.Forms.Label();
			this.cbApplicationTypes = new Janus.Windows.EditControls.UIComboBox();
			this.chkDocumentTypeActive = new Janus.Windows.EditControls.UICheckBox();
			this.lblDetails = new System.Windows.Forms.Label();
			this.lblName = new System.Windows.Forms.Label();
			this.txtDocumentTypeDetails = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
			this.txtDocumentTypeName = new VALNEVIK.KM.UI.CommonUI.Components.KMEditBox();
			this.gbDM = new Janus.Windows.EditControls.UIGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.gbDM)).BeginInit();
			this.gbDM.SuspendLayout();
			this.SuspendLayout();
			// 
			// chkDMVisible
			// 
			this.chkDMVisible.Location = new System.Drawing.Point(19, 24);
			this.chkDMVisible.Name = "chkDMVisible";
			this.chkDMVisible.Size = new System.Drawing.Size(414, 20);
			this.chkDMVisible.TabIndex = 27;
			this.chkDMVisible.Text = "Documents of this type can be created from within Document Manager";
			this.chkDMVisible.CheckedChanged += new System.EventHandler(this.chkDMVisible_CheckedChanged);
			// 
			// lblApplicationType
			// 
			this.lblApplicationType.AutoSize = true;
			this.lblApplicationType.Location = new System.Drawing.Point(39, 55);
			this.lblApplicationType.Name = "lblApplicationType";
			this.lblApplicationType.Size = new System.Drawing.Size(89, 13);
			this.lblApplicationType.TabIndex = 23;
			this.lblApplicationType.Text = "Application Type:";
			// 
			// cbApplicationTypes
			// 
			this.cbApplicationTypes.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cbApplicationTypes.Location = new System.Drawing.Point(134, 51);
			this.cbApplicationTypes.Name = "cbApplicationTypes";
			this.cbApplicationTypes.Size = new System.Drawing.Size(224, 20);
			this.cbApplicationTypes.TabIndex = 28;
			this.cbApplicationTypes.SelectedValueChanged += new System.EventHandler(this.cbApplicationTypes_SelectedValueChanged);
			// 
			// chkDocumentTypeActive
			// 
			this.chkDocumentTypeActive.Location = new System.Drawing.Point(102, 157);
			this.chkDocumentTypeActive.Name = "chkDocumentTypeActive";
			this.chkDocumentTypeActive.Size = new System.Drawing.Size(104, 23);
			this.chkDocumentTypeActive.TabIndex = 26;
			this.chkDocumentTypeActive.Text = "Active";
			this.chkDocumentTypeActive.CheckedChanged += new System.EventHandler(this.chkDocumentTypeActive_CheckedChanged);
			// 
			// lblDetails
			// 
			this.lblDetails.AutoSize = true;
			this.lblDetails.Location = new System.Drawing.Point(7, 33);
			this.lblDetails.Name = "lblDetails";
			this.lblDetails.Size = new System.Drawing.Size(42, 13);
			this.lblDetails.TabIndex = 22;
			this.lblDetails.Text = "Details:";
			// 
			// lblName
			// 
			this.lblName.AutoSize = true;
			this.lblName.Location = new System.Drawing.Point(7, 11);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(38, 13);
			this.lblName.TabIndex = 21;
			this.lblName.Text = "Name:";
			// 
			// txtDocumentTypeDetails
			// 
			this.txtDocumentTypeDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDocumentTypeDetails.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtDocumentTypeDetails.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtDocumentTypeDetails.Location = new System.Drawing.Point(102, 33);
			this.txtDocumentTypeDetails.MandatoryField = false;
			this.txtDocumentTypeDetails.Multiline = true;
			this.txtDocumentTypeDetails.Name = "txtDocumentTypeDetails";
			this.txtDocumentTypeDetails.Size = new System.Drawing.Size(399, 113);
			this.txtDocumentTypeDetails.TabIndex = 25;
			this.txtDocumentTypeDetails.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// txtDocumentTypeName
			// 
			this.txtDocumentTypeName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.txtDocumentTypeName.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txtDocumentTypeName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txtDocumentTypeName.Location = new System.Drawing.Point(102, 7);
			this.txtDocumentTypeName.MandatoryField = false;
			this.txtDocumentTypeName.Name = "txtDocumentTypeName";
			this.txtDocumentTypeName.Size = new System.Drawing.Size(399, 20);
			this.txtDocumentTypeName.TabIndex = 24;
			this.txtDocumentTypeName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			// 
			// gbDM
			// 
			this.gbDM.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.gbDM.Controls.Add(this.cbApplicationTypes);
			this.gbDM.Controls.Add(this.chkDMVisible);
			this.gbDM.Controls.Add(this.lblApplicationType);
			this.gbDM.Location = new System.Drawing.Point(10, 186);
			this.gbDM.Name = "gbDM";
			this.gbDM.Size = new System.Drawing.Size(491, 100);
			this.gbDM.TabIndex = 29;
			this.gbDM.Text = "Document Manager Settings";
			// 
			// DMDocumentTypesControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.gbDM);
			this.Controls.Add(this.chkDocumentTypeActive);
			this.Controls.Add(this.txtDocumentTypeDetails);
			this.Controls.Add(this.lblDetails);
			this.Controls.Add(this.txtDocumentTypeName);
			this.Controls.Add(this.lblName);
			this.Name = "DMDocumentTypesControl";
			this.Size = new System.Drawing.Size(522, 289);
			((System.ComponentModel.ISupportInitialize)(this.gbDM)).EndInit();
			this.gbDM.ResumeLayout(false);
			this.gbDM.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Private variables

		private System.ComponentModel.IContainer components;
		private Janus.Windows.EditControls.UICheckBox chkDMVisible;
		private System.Windows.Forms.Label lblApplicationType;
		private Janus.Windows.EditControls.UIComboBox cbApplicationTypes;
        /// <summary>
        /// While false, application changes are accepted without checks.
        /// </summary>
        private bool _bRequiredCheckAppType = true;
		private Janus.Windows.EditControls.UICheckBox chkDocumentTypeActive;
		private VALNEVIK.KM.UI.CommonUI.Components.KMEditBox txtDocumentTypeDetails;
		private System.Windows.Forms.Label lblDetails;
		private VALNEVIK.KM.UI.CommonUI.Components.KMEditBox txtDocumentTypeName;
		private System.Windows.Forms.Label lblName;
		private Janus.Windows.EditControls.UIGroupBox gbDM;
		/// <summary>
		/// While false, unchecking either box raises no confirmation.
		/// </summary>
		private bool _bCheckingDMVisibleEnabled = true;

		#endregion
	}
}
