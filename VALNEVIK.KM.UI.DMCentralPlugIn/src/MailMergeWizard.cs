/*
 * Declares the controls and working state of a multi-page wizard form built on KMBaseForm. It
 * holds back, next, finish and cancel buttons and a tab control with its pages. It also has paired
 * available and selected list boxes with select, remove, up and down buttons, and document and
 * email detail fields. Typed datasets hold address types, relationships and document security. The
 * designer half of this partial class disposes the component container when the form is disposed.
 * This half adds the fields and a Win32 import that brings a window to the front.
 */
using System;
using System.Data;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using VALNEVIK.AF.Core.CommonControls;
using VALNEVIK.AF.Core.DataObjects;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Intranet.API;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.CommonUI.Components;
using VALNEVIK.KM.UI.CommonUI.DM.UserControls;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
	public partial class MailMergeWizard : KMBaseForm
	{
		#region Class Fields

		private System.Windows.Forms.PictureBox pbAddIcon;
		/// <summary>
		/// The wizard navigation buttons are protected rather than private, so classes derived from
		/// this form can reach them directly.
		/// </summary>
		protected VALNEVIKButton btnWizardFinish;
		protected VALNEVIKButton btnWizardNext;
		protected VALNEVIKButton btnWizardBack;
		protected VALNEVIKButton btnWizardCancel;
		private KMTabControl mainTabControl;
		private Janus.Windows.UI.Tab.UITabPage tpContactDetails;
		private Janus.Windows.EditControls.UIGroupBox gbIntrnet;
		private DocumentStandardUserControl documentStandardUserControl;
		private Janus.Windows.UI.Tab.UITabPage tpProfiling;
		private Janus.Windows.EditControls.UIButton btnDeleteExtraField;
		private Janus.Windows.EditControls.UIButton btnAddExtraField;
		private System.Windows.Forms.PictureBox pbFilingCabinet;
		private VALNEVIK.KM.UI.CommonUI.FlatGrid grdProfiling;
		private Janus.Windows.EditControls.UIComboBox cmbFilingCabinet;
		private System.Windows.Forms.Label lbFilingCabinet;
		/// <summary>
		/// Holds a set of contact ids as a plain array, so it is null until assigned and may be
		/// empty.
		/// </summary>
		private int[] _iContactIds;
		/// <summary>
		/// An untyped DataTable, unlike the typed datasets below, so its columns are fixed only by
		/// whatever fills it.
		/// </summary>
		private System.Data.DataTable _reportData;
		private WizardHeaderControl wizardHeaderControl;
		private Janus.Windows.UI.Tab.UITabPage tpAddressPrecedence;
		private Janus.Windows.UI.Tab.UITabPage tpContactPrecedence;
		private Janus.Windows.UI.Tab.UITabPage tpOptions;
		private System.Windows.Forms.Label lblAddressSelected;
		private System.Windows.Forms.Label lblAddressAvailable;
		/// <summary>
		/// Each precedence page pairs an available list with a selected list; this is the selected
		/// side for address types, matched by lbAvailableAddressTypes further down.
		/// </summary>
		private System.Windows.Forms.ListBox lbSelectedAddressTypes;
		private System.Windows.Forms.Label lblContactSelected;
		private System.Windows.Forms.ListBox lbSelectedContacts;
		private System.Windows.Forms.Label lblContactAvailable;
		private System.Windows.Forms.ListBox lbAvailableContacts;
		private Janus.Windows.EditControls.UIButton btnRemoveAddress;
		private Janus.Windows.EditControls.UIButton btnSelectAddress;
		private Janus.Windows.EditControls.UIButton btnMoveAddressDown;
		private Janus.Windows.EditControls.UIButton btnMoveAddressUp;
		private Janus.Windows.EditControls.UIButton btnMoveContactDown;
		private Janus.Windows.EditControls.UIButton btnMoveContactUp;
		private Janus.Windows.EditControls.UIButton btnRemoveContact;
		private Janus.Windows.EditControls.UIButton btnSelectContact;
		/// <summary>
		/// Stores the chosen filing cabinet as a business object rather than the combo box entry,
		/// so it stays available apart from cmbFilingCabinet.
		/// </summary>
		private VALNEVIK.KM.BO.DMBusiness.BusinessObjects.FilingCabinet _selectedFilingCabinet;
		private VALNEVIK.CSSInterface.MergeType _mmType;
		private Janus.Windows.EditControls.UIGroupBox gbDocumentOptions;
		private Janus.Windows.EditControls.UIRadioButton rbMultipleDocuments;
		private Janus.Windows.EditControls.UIRadioButton rbSingleDocument;
		private System.Windows.Forms.PictureBox pbxIntranetDetails;
		private Janus.Windows.EditControls.UIGroupBox gbDocDetails;
		private System.Windows.Forms.Label lblTitle;
		private VALNEVIK.KM.UI.CommonUI.Components.KMEditBox tbTitle;
		private System.Windows.Forms.Label lblAuthor;
		private VALNEVIK.KM.UI.CommonUI.Components.KMEditBox tbAuthor;
		private System.Windows.Forms.ListBox lbAvailableAddressTypes;
		private bool _bInitialise;
		private DocCategoryValueUserControl docCatValueCtrl;
		/// <summary>
		/// The address types and relationships each have two datasets, one full and one selected.
		/// Both members of a pair use the same typed dataset class, so the available and selected
		/// collections share one schema.
		/// </summary>
		private VALNEVIK.KM.BO.DMBusiness.TypedDataSet.CentralAddressTypesTDSet _dsAddressTypes;
		private VALNEVIK.KM.BO.DMBusiness.TypedDataSet.CentralAddressTypesTDSet _dsSelectedAddressTypes;
		private VALNEVIK.KM.BO.DMBusiness.TypedDataSet.CentralRelationshipsTDSet _dsRelationships;
		private VALNEVIK.KM.BO.DMBusiness.TypedDataSet.CentralRelationshipsTDSet _dsSelectedRelationships;
		private VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentSecurityTDSet _dsDocumentSecurity;
		private bool _bUseCustomDocumentSecurity;
		private VALNEVIK.KM.UI.CommonUI.Components.KMEditBox tbPrimaryContact;
		private System.Windows.Forms.Label lblPrimaryContact;
		/// <summary>
		/// The primary contact is held in two forms, a mail merge ContactProfile and a
		/// CentralContact business object, alongside its display box tbPrimaryContact.
		/// </summary>
		private VALNEVIK.KM.MailMerge.Collection.ContactProfile _cpPrimary;
		private VALNEVIK.KM.BO.DMBusiness.BusinessObjects.CentralContact _centralPrimaryContact;
		private System.Windows.Forms.Label lblStatus;
		private Janus.Windows.EditControls.UIComboBox cmbStatus;
		private Janus.Windows.EditControls.UICheckBox chkApprovalRequired;
		/// <summary>
		/// Protected like the navigation buttons, so derived forms can reach the security button
		/// too.
		/// </summary>
		protected VALNEVIKButton btnSecurity;
		private Janus.Windows.EditControls.UICheckBox chkSendViaPost;
		private bool _bMailCentreHomePage;
		private Janus.Windows.UI.Tab.UITabPage tpWelcome;
		private System.Windows.Forms.RadioButton optEmail;
		private System.Windows.Forms.RadioButton optWord;
		private System.Windows.Forms.Label lblMergeOption;
		private Janus.Windows.EditControls.UIGroupBox gbEmailTemplate;
		private EmailTemplatesBrowseControl emailTemplatesBrowseControl;
		private System.Windows.Forms.Label lblEmailTemplate;
		private System.Windows.Forms.RadioButton optMyEmail;
		private System.Windows.Forms.RadioButton optCompanyEmail;
		private System.Windows.Forms.Label lblSendEmailsFrom;
		private KMEditBox txtMyEmail;
		private Janus.Windows.EditControls.UIGroupBox gbEmailDetails;
		private KMEditBox txtEmailSubject;
		private System.Windows.Forms.Label lblEmailAuthor;
		private System.Windows.Forms.Label lblEmailSubject;
		private KMEditBox txtEmailAuthor;
		private System.Windows.Forms.CheckBox chkEmailAttachment;
		private KMEditBox txtEmailAttachment;
		private DocumentStandardUserControl emailStandardUserControl;
		private System.Windows.Forms.CheckBox chkEmailWordMailMerge;
		private VALNEVIK.KM.BO.DMBusiness.BusinessObjects.CentralEmployee _loggedInEmployeeInfo;
		private System.Windows.Forms.Label lblSendEmailsTo;
		private Janus.Windows.EditControls.UIComboBox cmbSendEmailsTo;

		private VALNEVIK.KM.BO.DMBusiness.BusinessObjects.MailMergeReportInfo _reportInfo;

		#endregion

		#region Class Methods

		/// <summary>
		/// Imports the Win32 SetForegroundWindow function from User32.dll. It activates the window
		/// whose handle is passed, such as a form's Handle, and returns true when Windows grants
		/// the change. It returns false when foreground restrictions block it, so callers cannot
		/// assume the window came to the front. It is public static, so code outside this form can
		/// call it without an instance.
		/// </summary>
		[DllImport("User32.dll", EntryPoint = "SetForegroundWindow")]
		public static extern bool SetForegroundWindow(IntPtr hWind);
		#endregion //Class Methods
	}
}
