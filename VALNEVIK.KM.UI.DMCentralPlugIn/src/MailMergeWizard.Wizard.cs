/*
 * Sets up a mail-merge wizard form, moves it through a fixed sequence of tab pages, and checks the
 * welcome page when the merge goes out by email. The Back and Next buttons only change the tab
 * control's selected page. The tab control's changing event checks the page being left, and its
 * changed event sets the buttons and fills the page being entered. _bInitialise stays true during
 * Load, and while it is true no page is checked. _validationRequired is cleared by Back so that
 * one backward move skips the check. The email check works only on the contacts that
 * DisplayInvalidEmailAddressForm returns, then asks the host whether the chosen sender address is
 * profiled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.UI.Tab;
using VALNEVIK.AF.Core.DataObjects;
using VALNEVIK.Common.ExtensionMethods;
using VALNEVIK.CSS;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.BO.DMBusiness;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Intranet.API;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.MailMerge.Collection;
using VALNEVIK.KM.UI.CommonUI;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
	public partial class MailMergeWizard : KMBaseForm
	{
		protected BePrimaryKey _currentContactId = BePrimaryKey.NULL_PRIMARY_KEY;
		protected BePrimaryKey _currentClientId = BePrimaryKey.NULL_PRIMARY_KEY;
		private BePrimaryKey _employeeKey = BePrimaryKey.NULL_PRIMARY_KEY;
		/// <summary>
		/// Back sets this to false so its own tab change is not checked, and the changing handler
		/// sets it back to true, so only that one move is skipped.
		/// </summary>
		private bool _validationRequired = true;

		/// <summary>
		/// These keys start as the null key, and SetContactDetailsTab only preselects a standard
		/// when DocumentStandardKey has been set before Load.
		/// </summary>
		private BePrimaryKey _docTypeKey = BePrimaryKey.NULL_PRIMARY_KEY;
		private BePrimaryKey _docStandardKey = BePrimaryKey.NULL_PRIMARY_KEY;
		private BePrimaryKey _authorKey = BePrimaryKey.NULL_PRIMARY_KEY;

		private DMApplication.ApplicationType m_appType = DMApplication.ApplicationType.MAIL_MERGE;

		private FilingCabinetExtraFieldsTDSet _dsExtraFields = new FilingCabinetExtraFieldsTDSet();
		private FilingCabinetExtraFieldsTDSet _dsExtraFields_Orig = new FilingCabinetExtraFieldsTDSet();

		private readonly List<int> _validContactIds = new List<int> ();

		/// <summary>
		/// Resource captions are applied after InitializeComponent because the controls must exist
		/// first. The arguments are only stored here, and the form reads them once it loads.
		/// </summary>
		public MailMergeWizard(int[] iContactIds, DataTable reportData, MailMergeReportInfo reportInfo, MergeType mmType, bool bMailCentreHomePage)
		{
			InitializeComponent ();
			InitialResourceText ();
			_iContactIds = iContactIds;
			_reportData = reportData;
			_mmType = mmType;
			_bMailCentreHomePage = bMailCentreHomePage;
			_reportInfo = reportInfo;
			// The approval checkbox is hidden in AO mode and shown otherwise. Load also disables
			// it, so it starts unchecked either way.
			chkApprovalRequired.Visible = !CentralDBInfo.IsAoMode;
		}

		/// <summary>
		/// Puts the localized captions on the controls. Both author labels get a trailing colon
		/// added to the resource text.
		/// </summary>
		private void InitialResourceText()
		{
			lblTitle.Text = Properties.Resources.Title_Label;
			lblAuthor.Text = Properties.Resources.Author + ":";
			chkApprovalRequired.Text = Properties.Resources.Approval_Required_CheckBox;
			lbFilingCabinet.Text = Properties.Resources.Filing_Cabinet_Label;

			lblAddressAvailable.Text = Properties.Resources.Available_Label;
			lblAddressSelected.Text = Properties.Resources.Selected_Label;

			SetContactLabel (Properties.Resources.Contact_Label);
			lblContactAvailable.Text = Properties.Resources.Available_Label;
			lblContactSelected.Text = Properties.Resources.Selected_Label;

			rbSingleDocument.Text = Properties.Resources.Single_Document_Radio_Button;
			rbMultipleDocuments.Text = Properties.Resources.Multiple_Documents_Radio_Button;
			
			btnWizardCancel.Text = Properties.Resources.Cancel;
			btnWizardBack.Text = Properties.Resources.Wizard_Back;
			btnWizardNext.Text = Properties.Resources.Wizard_Next;
			btnWizardFinish.Text = Properties.Resources.Finish;

			lblMergeOption.Text = Properties.Resources.MailMergeWizard_lblMergeOption;
			optWord.Text = Properties.Resources.MailMergeWizard_OptWord_Text;
			optEmail.Text = Properties.Resources.MailMergeWizard_OptEmail_Text;
			gbEmailTemplate.Text = Properties.Resources.MailMergeWizard_gbEmailTemplate_Text;
			lblEmailTemplate.Text = Properties.Resources.MailMergeWizard_lblEmailTemplate_Text;

			lblSendEmailsFrom.Text = Properties.Resources.MailMergeWizard_lblSendEmailsFrom_Text;
			optCompanyEmail.Text = Properties.Resources.MailMergeWizard_optCompanyEmail_Text;
			optMyEmail.Text = Properties.Resources.MailMergeWizard_optMyEmail_Text;
			lblEmailSubject.Text = Properties.Resources.EmailSubject_Caption;
			lblEmailAuthor.Text = Properties.Resources.Author+":";
			chkEmailAttachment.Text = Properties.Resources.AttachFileToEmail_Caption;
			gbEmailDetails.Text = Properties.Resources.EmailDetails_Caption;
			chkEmailWordMailMerge.Text = Properties.Resources.EmailWordDocuement_Caption;
			lblSendEmailsTo.Text = Properties.Resources.SendEmailsTo_Caption;

			btnDeleteExtraField.ToolTipText = Properties.Resources.ToolTip_Delete_Extra_Field;
			btnAddExtraField.ToolTipText = Properties.Resources.ToolTip_Add_Extra_Field;
		}

		/// <summary>
		/// _bInitialise is true for the whole of Load, so any tab change raised during setup
		/// returns an empty error list from ValidateTabPages. The order of the calls matters:
		/// EmployeeKey must be set before GetEmployeeInfo, _loggedInEmployeeInfo before
		/// LoadDefaultSettingsForEmail reads DisplayName, and _employeeKey before
		/// SetContactDetailsTab sets the author.
		/// </summary>
		private void MailMergeWizard_Load(object sender, EventArgs e)
		{
			_bInitialise = true;

			#region Setup Standards combo

			documentStandardUserControl.LoadIntranetData (BoInit.DMConnectionString, BePrimaryKey.NULL_PRIMARY_KEY, true);
			// The handler is attached after the standards are loaded, so selections made while
			// loading do not fill in the title.
			documentStandardUserControl.cmbStandards.SelectedValueChanged += OnDocumentStandardUserControlSelectedStandardChanged;
			#endregion

			#region Setup Standards combo(email)
			emailStandardUserControl.LoadIntranetData(BoInit.DMConnectionString, BePrimaryKey.NULL_PRIMARY_KEY, true);
			
			#endregion
			emailTemplatesBrowseControl.OnButtonClick += EmailTemplatesBrowseControlOnOnButtonClick;
			emailTemplatesBrowseControl.SelectedIndexChanged += EmailTemplatesBrowseControlOnSelectedIndexChanged;
			mainTabControl.TabStripFormatStyle.BackColor = Color.White;

			btnSecurity.Visible = false;
			// Sorting a boolean column in descending order puts rows where IsMandatory is true
			// ahead of the others.
			var sortKey = new GridEXSortKey(grdProfiling.RootTable.Columns["IsMandatory"], Janus.Windows.GridEX.SortOrder.Descending);
			grdProfiling.RootTable.SortKeys.Add(sortKey);

			EmployeeKey = CentralHelper.GetCurrentLoginEmployeeId();
			_loggedInEmployeeInfo = CentralHelper.GetEmployeeInfo(EmployeeKey);
			LoadSendEmailsToCombo();
			LoadFilingCabinetCombo();
			AppType = DMApplication.ApplicationType.MAIL_MERGE;
			SetContactDetailsTab ();
			LoadDefaultSettingsForEmail();
			LoadStatusCombo();

			chkApprovalRequired.Enabled = false;
			chkSendViaPost.Checked = true;

			// When opened from the mail-centre home page, the multiple-documents radio button
			// cannot be chosen, and the mailing-label controls of the standard picker are turned
			// off.
			if (_bMailCentreHomePage)
			{
				documentStandardUserControl.DisableMailingLabelControls ();
				rbMultipleDocuments.Enabled = false;
			}

			_bInitialise = false;
		}
		/// <summary>
		/// The number of controls in the tab control, used as the "of N" total in the header
		/// captions.
		/// </summary>
		public int TabCount {
			get {
				return mainTabControl.Controls.Count;
			}
		}

		public BePrimaryKey EmployeeKey
		{
			get { return _employeeKey; }
			set { _employeeKey = value; }
		}

		public BePrimaryKey DocumentTypeKey
		{
			get { return _docTypeKey; }
			set { _docTypeKey = value; }
		}

		public BePrimaryKey DocumentStandardKey
		{
			get { return _docStandardKey; }
			set { _docStandardKey = value; }
		}

		public DMApplication.ApplicationType AppType
		{
			get { return m_appType; }
			set
			{
				m_appType = value;
				
			}
		}

		/// <summary>
		/// The value is worked out from the combo on every read. It is the null key when nothing is
		/// selected, and otherwise the selected value cast to int.
		/// </summary>
		public BePrimaryKey FilingCabinetKey
		{
			get
			{
				var m_filingCabinetKey = BePrimaryKey.NULL_PRIMARY_KEY;

				if (cmbFilingCabinet.SelectedValue!=null)
				{
					m_filingCabinetKey = new BePrimaryKey ((int)cmbFilingCabinet.SelectedValue);
				}
				return m_filingCabinetKey;
			}
		}
		
		public bool SingleDocument
		{
			get
			{
				return rbSingleDocument.Checked;
			}
		}

		public ContactProfile PrimaryContact
		{
			get { return _cpPrimary; }
		}

		#region Wizard Methods
		/// <summary>
		/// Preselects the standard only when a key is set, and always shows the current employee as
		/// author.
		/// </summary>
		private void SetContactDetailsTab ()
		{
			if (!DocumentStandardKey.IsNull())
			{
				documentStandardUserControl.SelectStandard (DocumentStandardKey.ToInt ());
			}
			SetAuthor (_employeeKey, tbAuthor);
		}

		private void LoadDefaultSettingsForEmail()
		{
			
			txtEmailAuthor.Text = _loggedInEmployeeInfo.DisplayName;
		}
		/// <summary>
		/// Each caption gets the page's 1-based position and TabCount. For example, a page at Index
		/// 2 of 6 tabs is formatted with 3 and 6. The welcome page and the email form of the
		/// contact page have an empty description, and a page not listed here leaves both caption
		/// and description empty.
		/// </summary>
		protected void SetWizardHeaderText (UITabPage page)
		{
			string caption = string.Empty;
			string description = string.Empty;

			if (page == tpWelcome)
			{
				caption = string.Format(Properties.Resources.MailMergeWizard_CaptionPage0, (tpWelcome.Index + 1), TabCount);
			}
			else if (page == tpContactDetails)
			{
				// The contact page uses a different caption for an email merge and shows no
				// description then.
				if (optWord.Checked)
				{
					caption = string.Format(Properties.Resources.MailMergeWiz_CaptionPage1, (tpContactDetails.Index + 1), TabCount);
					description = Properties.Resources.MailMergeWiz_DescriptionPage1;
				}
				else
				{
					caption = string.Format(Properties.Resources.MailMergeWiz_CaptionPage1_Email, (tpContactDetails.Index + 1), TabCount);
				}
			}
			else if (page == tpProfiling)
			{
				caption = string.Format(Properties.Resources.MailMergeWiz_CaptionPage2, (tpProfiling.Index + 1), TabCount);
				description = Properties.Resources.MailMergeWiz_DescriptionPage2;
			}
			else if (page == tpAddressPrecedence)
			{
				caption = string.Format(Properties.Resources.MailMergeWiz_CaptionPage3, (tpAddressPrecedence.Index + 1), TabCount);
				description = Properties.Resources.MailMergeWiz_DescriptionPage3;
			}
			else if (page == tpContactPrecedence)
			{
				caption = string.Format(Properties.Resources.MailMergeWiz_CaptionPage4, (tpContactPrecedence.Index + 1), TabCount);
				description = Properties.Resources.MailMergeWiz_DescriptionPage4;
			}
			else if (page == tpOptions)
			{
				caption = string.Format(Properties.Resources.MailMergeWiz_CaptionPage5, tpOptions.Index + 1, TabCount);
				description = Properties.Resources.MailMergeWiz_DescriptionPage5;
			}
			wizardHeaderControl.Caption = caption;
			wizardHeaderControl.Description = description;
		}

		/// <summary>
		/// Checks the page being left (e.PreviousPage), not the page being entered. The header text
		/// is updated only when the move is allowed.
		/// </summary>
		protected virtual void mainTabControl_ChangingSelectedTab(object sender, TabCancelEventArgs e)
		{
			// This is a backward move: reset the flag so the next forward move is checked, and
			// update the header without checking anything.
			if (!_validationRequired)
			{
				_validationRequired = true;
				SetWizardHeaderText (e.Page);
				return;
			}

			// Clear the errors from an earlier attempt before checking again.
			ResetAllErrors ();

			ErrorCollection errors = ValidateTabPages(e.PreviousPage, e.Page);
			if (errors.Count > 0)
			{
				// Cancelling keeps the user on the page that failed, and the errors are shown
				// against its controls.
				e.Cancel = true;
				DisplayErrors (errors);
				return;
			}
			SetWizardHeaderText (e.Page);

		}

		private void btnWizardCancel_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close ();
		}

		/// <summary>
		/// The flag is cleared before SelectedTab is set, because that assignment is what raises
		/// the changing event that reads it.
		/// </summary>
		private void btnWizardBack_Click(object sender, EventArgs e)
		{
			_validationRequired = false;

			if (mainTabControl.SelectedTab == tpContactDetails)
			{
				mainTabControl.SelectedTab = tpWelcome;
			}
			else if (mainTabControl.SelectedTab == tpProfiling)
			{
				mainTabControl.SelectedTab = tpContactDetails;
			}
			else if (mainTabControl.SelectedTab == tpAddressPrecedence)
			{
				mainTabControl.SelectedTab = tpProfiling;
			}
			else if (mainTabControl.SelectedTab == tpContactPrecedence)
			{
				mainTabControl.SelectedTab = tpAddressPrecedence;
			}
			else if (mainTabControl.SelectedTab == tpOptions)
			{
				mainTabControl.SelectedTab = tpContactPrecedence;
			}
		}

		/// <summary>
		/// Setting SelectedTab raises the changing event. If the check fails, the move is cancelled
		/// and the wizard stays on the current page. The options page has no branch because Next is
		/// disabled there.
		/// </summary>
		private void btnWizardNext_Click(object sender, EventArgs e)
		{
			Cursor = Cursors.WaitCursor;

			if (mainTabControl.SelectedTab == tpWelcome)
			{
				mainTabControl.SelectedTab = tpContactDetails;
			}
			else if (mainTabControl.SelectedTab == tpContactDetails)
			{
				mainTabControl.SelectedTab = tpProfiling;
			}
			else if (mainTabControl.SelectedTab == tpProfiling)
			{
				mainTabControl.SelectedTab = tpAddressPrecedence;
			}
			else if (mainTabControl.SelectedTab == tpAddressPrecedence)
			{
				mainTabControl.SelectedTab = tpContactPrecedence;
			}

			else if (mainTabControl.SelectedTab == tpContactPrecedence)
			{
				mainTabControl.SelectedTab = tpOptions;
			}

			Cursor = Cursors.Default;
		}

		/// <summary>
		/// The standard's name becomes the title only while the title is blank and the selection is
		/// not the "none" entry, so text the user has typed is never overwritten.
		/// </summary>
		private void OnDocumentStandardUserControlSelectedStandardChanged(object sender, EventArgs e)
		{
			if (tbTitle.Text.Trim () == string.Empty && documentStandardUserControl.cmbStandards.Text.Trim() != Properties.Resources.NoneEntry)
			{
				tbTitle.Text = documentStandardUserControl.cmbStandards.Text;
			}
		}

		/// <summary>
		/// Finish is enabled only on the options page, and Security shows only on the profiling
		/// page. The address, contact and options pages refill their contents each time they are
		/// entered.
		/// </summary>
		private void mainTabControl_SelectedTabChanged(object sender, TabEventArgs e)
		{
			if (e.Page == tpWelcome)
			{
				btnWizardBack.Enabled = false;
				btnWizardNext.Enabled = true;
				btnWizardFinish.Enabled = false;
				btnSecurity.Visible = false;
				// Without braces, this if applies only to the next line: the email template group
				// is disabled for a Word merge and left as it is for email.
				if(optWord.Checked)
				gbEmailTemplate.Enabled = false;
			}
			else if (e.Page == tpContactDetails)
			{
				btnWizardBack.Enabled = true;
				btnWizardNext.Enabled = true;
				btnWizardFinish.Enabled = false;
				btnSecurity.Visible = false;
				ShowHideControls();
			}
			else if (e.Page == tpProfiling)
			{
				btnWizardBack.Enabled = true;
				btnWizardNext.Enabled = true;
				btnWizardFinish.Enabled = false;
				btnSecurity.Visible = true;
			}
			else if (e.Page == tpAddressPrecedence)
			{
				btnWizardBack.Enabled = true;
				btnWizardNext.Enabled = true;
				btnWizardFinish.Enabled = false;
				btnSecurity.Visible = false;

				DisplayAddressTypesSelection ();
			}
			else if (e.Page == tpContactPrecedence)
			{
				btnWizardBack.Enabled = true;
				btnWizardNext.Enabled = true;
				btnWizardFinish.Enabled = false;
				btnSecurity.Visible = false;

				DisplayContactTypesSelection ();
			}
			else if (e.Page == tpOptions)
			{
				btnWizardBack.Enabled = true;
				btnWizardNext.Enabled = false;
				btnWizardFinish.Enabled = true;
				btnSecurity.Visible = false;

				DisplayOptions();
			}
		}

		/// <summary>
		/// F1 opens help for the current page. Page numbers in the help tags count from 1 at the
		/// welcome page, so they are one ahead of the page index. Any other page falls back to the
		/// welcome tag.
		/// </summary>
		private void MailMergeWizard_KeyDown (object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				string tag;

				if (mainTabControl.SelectedTab == tpWelcome)
				{
					tag = Properties.Resources.MailMergeWiz_HelpTagPage1;
				}
				else if (mainTabControl.SelectedTab == tpContactDetails)
				{
					tag = Properties.Resources.MailMergeWiz_HelpTagPage2;
				}
				else if (mainTabControl.SelectedTab == tpProfiling)
				{
					tag = Properties.Resources.MailMergeWiz_HelpTagPage3;
				}
				else if (mainTabControl.SelectedTab == tpAddressPrecedence)
				{
					tag = Properties.Resources.MailMergeWiz_HelpTagPage4;
				}
				else if (mainTabControl.SelectedTab == tpContactPrecedence)
				{
					tag = Properties.Resources.MailMergeWiz_HelpTagPage5;
				}
				else if (mainTabControl.SelectedTab == tpOptions)
				{
					tag = Properties.Resources.MailMergeWiz_HelpTagPage6;
				}
				else
				{
					tag = Properties.Resources.MailMergeWiz_HelpTagPage1;
				}

				// The key is marked handled so the form does not process F1 any further.
				VALNEVIK.CSS.CssContext.Instance.Host.ShowHelpWindowForTag(tag);
				e.Handled = true;
			}
		}
		#endregion

		#region Validate

		/// <summary>
		/// Picks the check for the page being left. The two precedence pages have no checks, and
		/// during Load an empty collection comes back, so the move always goes ahead.
		/// </summary>
		protected virtual ErrorCollection ValidateTabPages(UITabPage previousPage, UITabPage page)
		{
			var errors = new ErrorCollection ();

			if (!_bInitialise)
			{
				if (previousPage == tpWelcome)
				{
					errors = ValidateWelcomePage();
				}
				else if (previousPage == tpContactDetails)
				{
					errors = ValidateContactDetailsPage ();
				}
				else if (previousPage == tpProfiling)
				{
					errors = ValidateProfilingPage ();
				}
				else if (previousPage == tpAddressPrecedence)
				{
				}
				else if (previousPage == tpContactPrecedence)
				{
				}
				else if (previousPage == tpOptions)
				{
					errors = ValidateOptionsPage();
				}
			}
			return errors;
		}

		/// <summary>
		/// Does something only for an email merge. A missing template returns at once, before any
		/// contacts are filtered. If no contacts are left after DisplayInvalidEmailAddressForm, an
		/// error with an empty message is added so the move is blocked without text.
		/// </summary>
		protected ErrorCollection ValidateWelcomePage()
		{
			var errors = new ErrorCollection();

			if (optEmail.Checked)
			{
				if (emailTemplatesBrowseControl.Text == Properties.Resources.NoneEntry)
				{
					errors.Add(emailTemplatesBrowseControl.Name, Properties.Resources.MailMergeWizard_EmailTemplate_Error);
					return errors;
				}
				var validContactIds = DisplayInvalidEmailAddressForm().ToList();
				if (validContactIds.Any())
				{
					
					if (optMyEmail.Checked)
					{
						// The typed address is checked for format first, and the host is asked
						// about profiling only when the format is valid.
						if (!txtMyEmail.Text.IsValidEmail())
							errors.Add(txtMyEmail.Name, Properties.Resources.MailMergeWizard_Invalid_MyEmail_Error);
						else
						{
							var response = CssContext.Instance.Host.IsCurrentUserEmailProfiled();
							if (response.WasSuccessful)
							{
								var isCurrentUserEmailProfiled = (bool) response.ResponseObject;
								if (!isCurrentUserEmailProfiled)
								{
									errors.Add(txtMyEmail.Name, string.Format(Properties.Resources.MailMergeWiz_SenderEmailAddressNotSetup, txtMyEmail.Text));
								}
							}
                            else
                            {
                                // Joins the host's errors, each followed by a newline. For
                                // example, "a" and "b" become "a\nb\n".
                                var error = response.Errors.Aggregate(string.Empty, (current,e) => current + e + Environment.NewLine);
                                errors.Add(error);
                                DMMessageBox.ShowErrorMessage(this, error);
                            }
						}
					}

					if (optCompanyEmail.Checked)
					{
						// The invalid-companies message comes first. The host profile check runs
						// only when no error has been added so far.
						var helper = new BulkEmailHelper();
						var messageError = helper.ReturnInvalidCompaniesError(validContactIds);
						if (messageError.Length > 0)
						{
							errors.Add(optCompanyEmail.Name, messageError);
						}
						
						if (errors.Count <= 0)
						{
							var response = CssContext.Instance.Host.ValidateClientCompanyEmailProfile(validContactIds);
							if (response.WasSuccessful)
							{
								var failureResult = (List<string>) response.ResponseObject;
								if (failureResult.Count > 0)
								{
									// The company names the host rejected are joined with commas
									// and passed through RemoveDelimiterSuffix before they go into
									// the warning.
									var companyNames = string.Join(",",failureResult.Select(item => item.ToString()).ToArray());
									companyNames = helper.RemoveDelimiterSuffix(companyNames, ",");
									DMMessageBox.ShowWarningMessage(this, string.Format(Properties.Resources.MailMergeWiz_SenderEmailAddressNotSetup, companyNames));
									// The warning is already shown in a message box, so an error
									// with an empty message is enough to cancel the move.
									errors.Add(string.Empty);
								}
							}
                            else
                            {
                                var error = response.Errors.Aggregate(string.Empty, (current, e) => current + e + Environment.NewLine);
                                errors.Add(error);
                                DMMessageBox.ShowErrorMessage(this, error);
                            }
						}
					}
				}
				else
				{
					// No contact is left with a usable email address, so the move is blocked
					// without a message.
					errors.Add(string.Empty);
				}
			}
			return errors;
		}
		#endregion
	}
}
