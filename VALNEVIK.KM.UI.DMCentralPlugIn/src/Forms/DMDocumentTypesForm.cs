/*
 * A modal dialog for entering a new document type. The constructor sets up the editing control
 * before the dialog is shown: it turns on new-type mode, loads the application list from the
 * global settings and starts the type as active. After the dialog returns, the caller reads the
 * entered values through the read-only properties. Each property passes straight through to the
 * control. OK keeps the dialog open while validation finds errors. Cancel is the form's
 * CancelButton, so it closes the dialog with DialogResult.Cancel.
 */
namespace VALNEVIK.KM.UI.DMCentralPlugIn.Forms
{
	using System.Windows.Forms;
	using VALNEVIK.KM.Lib.Core.Util;
	using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
	using VALNEVIK.KM.UI.CommonUI.Common;
	using VALNEVIK.KM.UI.DMCentralPlugIn.Controls;

	/// <summary>
	/// Dialog to enter a new document type, built on DMDocumentTypesControl.
	/// </summary>
	public class DMDocumentTypesForm : KMBaseForm
	{
		private System.ComponentModel.IContainer components = null;
		private DMDocumentTypesControl ctrlDocumentType;
		private Janus.Windows.EditControls.UIButton btnOK;
		private Janus.Windows.EditControls.UIButton btnCancel;

		public DMDocumentTypesForm(DMGlobalSettings globalSettings)
		{
			InitializeComponent();

			this.Text = Properties.Resources.Global_Settings_Doctype_Tab;
			this.btnOK.Text = Properties.Resources.OK;
			this.btnCancel.Text = Properties.Resources.Cancel;

			// New-type mode: no in-use checks or confirmations while the user fills the fields.
			ctrlDocumentType.NewDocumentTypeMode = true;
			// ApplicationID and ApplicationName later read the control's current application,
			// which is chosen from this list.
			ctrlDocumentType.LoadApplicationList(globalSettings);
			ctrlDocumentType.Active = true;
		}

		#region Public properties

		public string DocumentTypesName
		{
			get { return ctrlDocumentType.DocumentTypeName; }
		}

		public string Details
		{
			get { return ctrlDocumentType.Details; }
		}

		public bool Active
		{
			get { return ctrlDocumentType.Active; }
		}

		public int ApplicationID
		{
			get { return ctrlDocumentType.CurrentApplicationKey.ToInt(); }
		}

		public bool VisibleToDM
		{
			get { return ctrlDocumentType.VisibleToDocumentManager; }
		}

		public string ApplicationName
		{
			get { return ctrlDocumentType.CurrentApplicationName; }
		}

		#endregion

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Clears any errors marked by an earlier OK attempt, so only the current validation
			// result is shown.
			ResetAllErrors();

			ErrorCollection errors = ctrlDocumentType.ValidateControl();
			if (errors.Count > 0)
			{
				DisplayErrors(errors);
				return;
			}

			// Setting DialogResult to OK is what tells the caller the entered values passed
			// validation and can be read.
			this.DialogResult = DialogResult.OK;
			Close();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.ctrlDocumentType = new DMDocumentTypesControl();
			this.btnOK = new Janus.Windows.EditControls.UIButton();
			this.btnCancel = new Janus.Windows.EditControls.UIButton();
			this.SuspendLayout();
			// 
			// ctrlDocumentType
			// 
			this.ctrlDocumentType.Location = new System.Drawing.Point(8, 8);
			this.ctrlDocumentType.Name = "ctrlDocumentType";
			this.ctrlDocumentType.Size = new System.Drawing.Size(522, 289);
			this.ctrlDocumentType.TabIndex = 0;
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOK.Location = new System.Drawing.Point(368, 306);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 1;
			this.btnOK.Text = "OK";
			this.btnOK.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(449, 306);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 2;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// DMDocumentTypesForm
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(536, 338);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.ctrlDocumentType);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DMDocumentTypesForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);

		}

		#endregion
	}
}
