using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VALNEVIK.AF.Core.DataObjects;
using VALNEVIK.Common.ExtensionMethods;
using VALNEVIK.CSS;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.FileStore;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.MailMerge.Collection;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.CommonUI.Components;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
	public partial class MailMergeWizard : KMBaseForm
	{
		#region Welcome and Details Pages

		private void optWord_CheckedChanged(object sender, EventArgs e)
		{
			gbEmailTemplate.Enabled = optEmail.Checked;
		}

		private void optEmail_CheckedChanged(object sender, EventArgs e)
		{
			gbEmailTemplate.Enabled = optEmail.Checked;
		}

		private void optMyEmail_CheckedChanged(object sender, EventArgs e)
		{
			SetSendEmailsFrom();
		}

		private void optCompanyEmail_CheckedChanged(object sender, EventArgs e)
		{
			SetSendEmailsFrom();
		}

		/// <summary>
		/// Sending from my own address shows the logged in employee's address, which the welcome
		/// page validates; the company address needs none.
		/// </summary>
		private void SetSendEmailsFrom()
		{
			txtMyEmail.Enabled = optMyEmail.Checked;
			txtMyEmail.Text = optMyEmail.Checked && _loggedInEmployeeInfo != null
				? new CentralContact(_loggedInEmployeeInfo.CentralContactId).Email
				: string.Empty;
		}

		private void EmailTemplatesBrowseControlOnOnButtonClick(object sender, EventArgs e)
		{
			using (var dialog = new OpenFileDialog())
			{
				dialog.Filter = "Outlook templates (*.oft)|*.oft|All files (*.*)|*.*";
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					var templates = new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(dialog.FileName, Path.GetFileNameWithoutExtension(dialog.FileName)) };
					emailTemplatesBrowseControl.DisplayMember = "Value";
					emailTemplatesBrowseControl.ValueMember = "Key";
					emailTemplatesBrowseControl.DataSource = templates;
				}
			}
		}

		private void EmailTemplatesBrowseControlOnSelectedIndexChanged(object sender, EventArgs e)
		{
			// As with the document title, a subject the user has typed is never overwritten.
			if (txtEmailSubject.Text.Trim() == string.Empty && emailTemplatesBrowseControl.Text != Properties.Resources.NoneEntry)
			{
				txtEmailSubject.Text = emailTemplatesBrowseControl.Text;
			}
		}

		/// <summary>
		/// The Word details and the e-mail details share the contact details page; only the group of
		/// the chosen merge option is shown.
		/// </summary>
		private void ShowHideControls()
		{
			gbIntrnet.Visible = optWord.Checked;
			gbDocDetails.Visible = optWord.Checked;
			gbEmailDetails.Visible = optEmail.Checked;
		}

		private void ChkEmailAttachmentOnCheckedChanged(object sender, EventArgs e)
		{
			txtEmailAttachment.Enabled = chkEmailAttachment.Checked;
		}

		private void OnTxtEmailAttachmentButtonClick(object sender, EventArgs e)
		{
			using (var dialog = new OpenFileDialog())
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					txtEmailAttachment.Text = dialog.FileName;
				}
			}
		}

		private void ChkEmailWordMailMergeOnCheckedChanged(object sender, EventArgs e)
		{
			emailStandardUserControl.Enabled = chkEmailWordMailMerge.Checked;
		}

		private void tbAuthor_ButtonClick(object sender, EventArgs e)
		{
			SelectAuthor(tbAuthor);
		}

		private void OnTxtEmailAuthorButtonClick(object sender, EventArgs e)
		{
			SelectAuthor(txtEmailAuthor);
		}

		private void SelectAuthor(KMEditBox authorEditBox)
		{
			CSSFindResult[] results = CssContext.Instance.Find(EntityType.Employee, true, this);
			// Only the first result is used; an id of zero or less leaves the author unchanged.
			if (results.Length > 0 && results[0].Id > 0)
			{
				SetAuthor(new BePrimaryKey(results[0].Id), authorEditBox);
			}
		}

		protected void SetAuthor(BePrimaryKey authorKey, KMEditBox authorEditBox)
		{
			_authorKey = authorKey;
			authorEditBox.Text = authorKey.IsNull() ? string.Empty : new CentralEmployee(authorKey).DisplayName;
		}

		/// <summary>
		/// Returns the contacts that have a valid address of the type chosen in Send emails to. The
		/// others are listed to the user, who may go on without them; an empty result stops the wizard.
		/// </summary>
		private IEnumerable<int> DisplayInvalidEmailAddressForm()
		{
			_validContactIds.Clear();
			var invalidContacts = new List<string>();
			if (_iContactIds != null)
			{
				foreach (int contactId in _iContactIds)
				{
					var contact = new CentralContact(new BePrimaryKey(contactId));
					if (GetContactEmailAddress(contact).IsValidEmail())
						_validContactIds.Add(contactId);
					else
						invalidContacts.Add(string.IsNullOrEmpty(contact.DisplayName) ? contactId.ToString(CultureInfo.InvariantCulture) : contact.DisplayName);
				}
			}

			if (invalidContacts.Count > 0)
			{
				string message = string.Format("These contacts have no valid {0} address:{1}{2}", cmbSendEmailsTo.Text, Environment.NewLine, string.Join(Environment.NewLine, invalidContacts.ToArray()));
				if (_validContactIds.Count == 0)
				{
					DMMessageBox.ShowWarningMessage(this, message);
				}
				else if (DMMessageBox.ShowYesNoMessage(this, message + Environment.NewLine + Environment.NewLine + "Send the e-mails to the other contacts?") != DialogResult.Yes)
				{
					_validContactIds.Clear();
				}
			}
			return _validContactIds;
		}

		/// <summary>
		/// The contact's address of the chosen e-mail type; the primary type falls back to the
		/// contact's main address.
		/// </summary>
		private string GetContactEmailAddress(CentralContact contact)
		{
			foreach (System.Data.DataRow row in contact.EmailAddressTable.Rows)
			{
				if (string.Equals(row[CentralContact.COL_EmailDesc] as string, cmbSendEmailsTo.Text, StringComparison.OrdinalIgnoreCase))
					return row[CentralContact.COL_Email] as string;
			}
			var emailType = cmbSendEmailsTo.SelectedItem as EmailAddressType;
			return (emailType == null || emailType.IsPrimaryEmail) ? contact.Email : string.Empty;
		}

		#endregion

		#region Profiling Page

		/// <summary>
		/// Lets the user set the group rights of the merged documents, starting from those of the
		/// filing cabinet. The rights are applied only once the dialog is confirmed.
		/// </summary>
		private void btnSecurity_Click(object sender, EventArgs e)
		{
			if (FilingCabinetKey.IsNull())
			{
				DMMessageBox.ShowWarningMessage(this, Properties.Resources.MailMergeWiz_Error_FC_Blank);
				return;
			}
			try
			{
				var security = new DocumentSecurityTDSet();
				if (_dsDocumentSecurity != null)
				{
					foreach (DocumentSecurityTDSet.SecurityRow row in _dsDocumentSecurity.Security)
						security.Security.Rows.Add(row.ItemArray);
				}
				else
				{
					foreach (FilingCabinetDetailTDSet.SecurityRow row in FilingCabinetDetailTDSet.GetFilingCabinetDetail(FilingCabinetKey).Security)
						security.Security.Rows.Add(row.ItemArray);
				}

				using (var form = new Form())
				{
					form.Text = btnSecurity.Text.Replace("&", string.Empty);
					form.ClientSize = new Size(480, 262);
					form.FormBorderStyle = FormBorderStyle.FixedDialog;
					form.StartPosition = FormStartPosition.CenterParent;
					form.MinimizeBox = form.MaximizeBox = false;
					var grid = new DataGridView { Dock = DockStyle.Top, Height = 220, AllowUserToAddRows = false, AllowUserToDeleteRows = false, DataSource = security.Security };
					grid.DataBindingComplete += delegate
					{
						grid.Columns[DocumentSecurityTDSet.COL_SecurityGroupId].Visible = false;
						grid.Columns[DocumentSecurityTDSet.COL_GroupName].ReadOnly = true;
					};
					var btnOk = new Button { Text = Properties.Resources.OK, DialogResult = DialogResult.OK, Location = new Point(312, 230) };
					var btnCancel = new Button { Text = Properties.Resources.Cancel, DialogResult = DialogResult.Cancel, Location = new Point(395, 230) };
					form.Controls.AddRange(new Control[] { grid, btnOk, btnCancel });
					form.AcceptButton = btnOk;
					form.CancelButton = btnCancel;

					if (form.ShowDialog(this) == DialogResult.OK)
					{
						grid.EndEdit();
						_dsDocumentSecurity = security;
						_bUseCustomDocumentSecurity = true;
					}
				}
			}
			catch (Exception ex)
			{
				ValnevikLog.Error("MailMergeWizard.btnSecurity_Click: " + ex.Message);
				DMMessageBox.ShowErrorMessage(this, ex.Message);
			}
		}

		#endregion

		#region Address and Contact Precedence Pages

		/// <summary>
		/// Puts the address type back in the available list. The selected list is rebuilt without it
		/// and renumbered 0..n-1, so Sort keeps matching the list position the move buttons rely on.
		/// A new set is bound because the caller is still enumerating the rows of the old one.
		/// </summary>
		private void RemoveAddressTypeSelection(CentralAddressTypesTDSet.AddressTypesRow row)
		{
			CentralAddressTypesTDSet.AddressTypesRow availableRow = _dsAddressTypes.AddressTypes.NewAddressTypesRow();
			availableRow.AddressTypeID = row.AddressTypeID;
			availableRow.AddressTypeDesc = row.AddressTypeDesc;
			availableRow.PrimaryAddressType = row.PrimaryAddressType;
			availableRow.Sort = lbAvailableAddressTypes.Items.Count;
			_dsAddressTypes.AddressTypes.Rows.Add(availableRow);
			lbAvailableAddressTypes.Refresh();

			var selectedSet = new CentralAddressTypesTDSet();
			foreach (CentralAddressTypesTDSet.AddressTypesRow selectedRow in _dsSelectedAddressTypes.AddressTypes.Rows)
			{
				if (selectedRow.AddressTypeID != row.AddressTypeID)
				{
					CentralAddressTypesTDSet.AddressTypesRow newRow = selectedSet.AddressTypes.NewAddressTypesRow();
					newRow.AddressTypeID = selectedRow.AddressTypeID;
					newRow.AddressTypeDesc = selectedRow.AddressTypeDesc;
					newRow.PrimaryAddressType = selectedRow.PrimaryAddressType;
					newRow.Sort = selectedSet.AddressTypes.Rows.Count;
					selectedSet.AddressTypes.Rows.Add(newRow);
				}
			}
			_dsSelectedAddressTypes = selectedSet;
			lbSelectedAddressTypes.DataSource = _dsSelectedAddressTypes.AddressTypes;
			lbSelectedAddressTypes.DisplayMember = "AddressTypeDesc";
			lbSelectedAddressTypes.ValueMember = "AddressTypeID";
		}

		/// <summary>
		/// On first display the relationships are loaded once, each direction as an entry of its
		/// own (Reverse 1 for the inverse name), numbered by Id. Later displays keep the user's
		/// choices and order. No contact type is preselected; none means the unknown relationship.
		/// </summary>
		private void DisplayContactTypesSelection()
		{
			if (_dsRelationships == null)
			{
				_dsRelationships = CentralRelationshipsTDSet.GetRelationshipsSet(0);
				_dsSelectedRelationships = new CentralRelationshipsTDSet();
				int id = 0;
				foreach (CentralRelationshipsTDSet.RelationshipsRow row in _dsRelationships.Relationships.Rows)
				{
					_dsRelationships.DisplayRelationships.AddDisplayRelationshipsRow(row.RelationshipId, row.Relationship, 0, id, id++);
					string inverse = row["RelationshipI"] as string;
					if (!string.IsNullOrEmpty(inverse) && inverse.Trim() != row.Relationship.Trim())
					{
						_dsRelationships.DisplayRelationships.AddDisplayRelationshipsRow(row.RelationshipId, inverse, 1, id, id++);
					}
				}
				_dsRelationships.AcceptChanges();
				// A type put back from the selected list returns to its place.
				_dsRelationships.DisplayRelationships.DefaultView.Sort = "Sort";
			}
			lbAvailableContacts.DataSource = _dsRelationships.DisplayRelationships;
			lbAvailableContacts.DisplayMember = "Relationship";
			lbAvailableContacts.ValueMember = "Id";
			BindSelectedContactTypes(-1);
			lbAvailableContacts.ClearSelected();
		}

		private void btnSelectContact_Click(object sender, EventArgs e)
		{
			SelectContactType();
		}

		private void lbAvailableContacts_DoubleClick(object sender, EventArgs e)
		{
			SelectContactType();
		}

		private void btnRemoveContact_Click(object sender, EventArgs e)
		{
			RemoveContactType();
		}

		private void lbSelectedContacts_DoubleClick(object sender, EventArgs e)
		{
			RemoveContactType();
		}

		private void btnMoveContactUp_Click(object sender, EventArgs e)
		{
			MoveContactType(-1);
		}

		private void btnMoveContactDown_Click(object sender, EventArgs e)
		{
			MoveContactType(1);
		}

		/// <summary>
		/// Moves the chosen contact type to the end of the selected list, with Sort equal to its
		/// position, and out of the available list.
		/// </summary>
		private void SelectContactType()
		{
			if (lbAvailableContacts.SelectedIndex != -1)
			{
				int id = Convert.ToInt32(lbAvailableContacts.SelectedValue);
				CentralRelationshipsTDSet.DisplayRelationshipsRow row = _dsRelationships.DisplayRelationships.Cast<CentralRelationshipsTDSet.DisplayRelationshipsRow>().FirstOrDefault(r => r.Id == id);
				if (row != null)
				{
					_dsSelectedRelationships.DisplayRelationships.AddDisplayRelationshipsRow(row.RelationshipId, row.Relationship, row.Reverse, _dsSelectedRelationships.DisplayRelationships.Count, row.Id);
					_dsRelationships.DisplayRelationships.RemoveDisplayRelationshipsRow(row);
				}
			}
			lbAvailableContacts.ClearSelected();
			lbSelectedContacts.ClearSelected();
		}

		private void RemoveContactType()
		{
			if (lbSelectedContacts.SelectedIndex != -1)
			{
				int id = Convert.ToInt32(lbSelectedContacts.SelectedValue);
				var rows = _dsSelectedRelationships.DisplayRelationships.Cast<CentralRelationshipsTDSet.DisplayRelationshipsRow>().ToList();
				CentralRelationshipsTDSet.DisplayRelationshipsRow row = rows.FirstOrDefault(r => r.Id == id);
				if (row != null)
				{
					// The Id is the entry's place in the available list.
					_dsRelationships.DisplayRelationships.AddDisplayRelationshipsRow(row.RelationshipId, row.Relationship, row.Reverse, row.Id, row.Id);
					rows.Remove(row);
					RebuildSelectedContactTypes(rows, -1);
				}
			}
			lbSelectedContacts.ClearSelected();
			lbAvailableContacts.ClearSelected();
		}

		/// <summary>
		/// Swaps the chosen contact type with its neighbour; the moved entry stays selected so
		/// repeated clicks keep moving it.
		/// </summary>
		private void MoveContactType(int step)
		{
			int index = lbSelectedContacts.SelectedIndex;
			var rows = _dsSelectedRelationships.DisplayRelationships.Cast<CentralRelationshipsTDSet.DisplayRelationshipsRow>().ToList();
			if (index < 0 || index + step < 0 || index + step >= rows.Count)
				return;

			CentralRelationshipsTDSet.DisplayRelationshipsRow row = rows[index];
			rows.RemoveAt(index);
			rows.Insert(index + step, row);
			RebuildSelectedContactTypes(rows, index + step);
		}

		/// <summary>
		/// Binds a new selected set holding the rows in the given order, Sort numbered 0..n-1.
		/// </summary>
		private void RebuildSelectedContactTypes(List<CentralRelationshipsTDSet.DisplayRelationshipsRow> rows, int selectedIndex)
		{
			var selectedSet = new CentralRelationshipsTDSet();
			foreach (CentralRelationshipsTDSet.DisplayRelationshipsRow row in rows)
			{
				selectedSet.DisplayRelationships.AddDisplayRelationshipsRow(row.RelationshipId, row.Relationship, row.Reverse, selectedSet.DisplayRelationships.Count, row.Id);
			}
			_dsSelectedRelationships = selectedSet;
			BindSelectedContactTypes(selectedIndex);
		}

		private void BindSelectedContactTypes(int selectedIndex)
		{
			lbSelectedContacts.DataSource = null;
			lbSelectedContacts.DataSource = _dsSelectedRelationships.DisplayRelationships;
			lbSelectedContacts.DisplayMember = "Relationship";
			lbSelectedContacts.ValueMember = "Id";
			if (selectedIndex >= 0)
				lbSelectedContacts.SelectedIndex = selectedIndex;
			else
				lbSelectedContacts.ClearSelected();
		}

		#endregion

		#region Options Page

		private void SetContactLabel(string label)
		{
			lblPrimaryContact.Text = label + ":";
		}

		/// <summary>
		/// Until the user chooses, multiple documents are made, or a single document when the wizard
		/// comes from the mail centre home page, where that is the only choice.
		/// </summary>
		private void DisplayOptions()
		{
			if (!rbSingleDocument.Checked && !rbMultipleDocuments.Checked)
			{
				if (_bMailCentreHomePage)
					rbSingleDocument.Checked = true;
				else
					rbMultipleDocuments.Checked = true;
			}
			SetPrimaryContactState();
		}

		private void rbSingleDocument_CheckedChanged(object sender, EventArgs e)
		{
			SetPrimaryContactState();
		}

		private void rbMultipleDocuments_CheckedChanged(object sender, EventArgs e)
		{
			SetPrimaryContactState();
		}

		/// <summary>
		/// Only a single document is filed against one primary contact.
		/// </summary>
		private void SetPrimaryContactState()
		{
			lblPrimaryContact.Enabled = rbSingleDocument.Checked;
			tbPrimaryContact.Enabled = rbSingleDocument.Checked;
		}

		private void tbPrimaryContact_ButtonClick(object sender, EventArgs e)
		{
			CSSFindResult[] results = CssContext.Instance.Find(EntityType.Contact, true, this);
			if (results.Length > 0 && results[0].Id > 0)
			{
				// Both shapes of the primary contact change together.
				_centralPrimaryContact = new CentralContact(new BePrimaryKey(results[0].Id));
				_cpPrimary = new ContactProfile(results[0].Id, 0, string.Empty, string.Empty, tbTitle.Text.Trim(), tbAuthor.Text, 0, 0, string.Empty);
				tbPrimaryContact.Text = string.IsNullOrEmpty(_centralPrimaryContact.DisplayName) ? results[0].Name : _centralPrimaryContact.DisplayName;
			}
		}

		#endregion

		#region Finish

		private void btnWizardFinish_Click(object sender, EventArgs e)
		{
			ResetAllErrors();
			ErrorCollection errors = ValidateTabPages(mainTabControl.SelectedTab, null);
			if (errors.Count > 0)
			{
				DisplayErrors(errors);
				return;
			}

			// Pages skipped by clicking their tabs get their defaults (the primary address type).
			if (_dsSelectedAddressTypes == null)
				DisplayAddressTypesSelection();
			if (_dsSelectedRelationships == null)
				DisplayContactTypesSelection();

			bool bDone = false;
			Cursor = Cursors.WaitCursor;
			try
			{
				bDone = optEmail.Checked ? SendMergedEmails() : CreateMergedDocuments();
			}
			catch (Exception ex)
			{
				ValnevikLog.Error("MailMergeWizard.btnWizardFinish_Click", ex);
				DMMessageBox.ShowErrorMessage(this, ex.Message);
			}
			finally
			{
				Cursor = Cursors.Default;
			}

			if (bDone)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private static ContactProfilesList CreateContactProfileList(IEnumerable<int> contactIds, string title, string author)
		{
			var contactProfileList = new ContactProfilesList();
			if (contactIds != null)
			{
				foreach (int contactId in contactIds)
				{
					contactProfileList.Add(new ContactProfile(contactId, 0, string.Empty, string.Empty, title, author, 0, 0, string.Empty));
				}
			}
			return contactProfileList;
		}

		/// <summary>
		/// Files one merged Word document per contact, or a single document for all contacts filed
		/// against the primary contact, in the chosen filing cabinet.
		/// </summary>
		private bool CreateMergedDocuments()
		{
			string title = tbTitle.Text.Trim();
			var contactProfileList = CreateContactProfileList(_iContactIds, title, tbAuthor.Text);
			if (contactProfileList.Count == 0)
				return false;

			DocumentStandardKey = documentStandardUserControl.SelectedStandardId;
			if (DocumentTypeKey.IsNull())
			{
				DocumentTypeKey = new BePrimaryKey(DMApplication.GetApplicationDocType(DMApplication.ApplicationTypeToString(DMApplication.ApplicationType.Word)));
			}

			string templatePath = string.Empty;
			if (!CreateNewDocument(ref templatePath, documentStandardUserControl.SelectedStandardId, documentStandardUserControl.SelectedStationeryId, title))
				return false;

			bool hasMergedDocument = false;
			try
			{
				if (SingleDocument)
				{
					_cpPrimary.Title = title;
					_cpPrimary.Author = tbAuthor.Text;
					hasMergedDocument = CreateMergedDocument(templatePath, _cpPrimary, contactProfileList);
				}
				else
				{
					foreach (ContactProfile profile in contactProfileList)
					{
						hasMergedDocument |= CreateMergedDocument(templatePath, profile, null);
					}
				}
			}
			finally
			{
				DMFile.TryDeleteFile(templatePath);
			}
			return hasMergedDocument;
		}

		/// <summary>
		/// Adds the document to the database first, so the merge can carry its id and reference, then
		/// merges the contact (or the whole list into one document) and copies the result to the
		/// file store under the name and sub path recorded for it.
		/// </summary>
		private bool CreateMergedDocument(string templatePath, ContactProfile profile, ContactProfilesList singleDocumentList)
		{
			var document = new DMDocument
			{
				Title = profile.Title,
				StandardId = DocumentStandardKey,
				DocumentTypeId = DocumentTypeKey,
				FilingCabinetId = FilingCabinetKey,
				CentralContactId = new BePrimaryKey(profile.ContactId)
			};

			string outputFilePath = CreateAndReturnMergedWordFilePath(Path.GetFileName(templatePath), profile.ContactId.ToString(CultureInfo.InvariantCulture), profile.Title);
			File.Copy(templatePath, outputFilePath, true);

			string storeFileName = Guid.NewGuid().ToString() + Path.GetExtension(outputFilePath);
			string subPath = DocumentManager.GetCurrentSubPath();
			ErrorCollection errors = document.AddNewDocumentToDB(EmployeeKey, _authorKey, storeFileName, subPath, _dsExtraFields,
				_bUseCustomDocumentSecurity, _dsDocumentSecurity, true, chkSendViaPost.Checked, chkApprovalRequired.Checked,
				DateTime.Now, (DocumentStatus)cmbStatus.SelectedItem);

			if (errors.Count == 0)
			{
				var mergedProfiles = new List<ContactProfile> { profile };
				if (singleDocumentList != null)
					mergedProfiles.AddRange(singleDocumentList);
				foreach (ContactProfile mergedProfile in mergedProfiles)
				{
					mergedProfile.DocumentId = document.DocumentId.ToInt();
					mergedProfile.VersionId = DMDocument.INITIAL_VERSION.ToInt();
					mergedProfile.Reference = DMDocument.MakeReferenceNumber(mergedProfile.DocumentId, mergedProfile.VersionId);
				}
				errors = singleDocumentList == null
					? DMFile.DoMailMerge(outputFilePath, profile, _mmType, _dsSelectedAddressTypes, _dsSelectedRelationships, _reportData, _reportInfo)
					: DMFile.DoMailMerge(outputFilePath, singleDocumentList, _mmType, _dsSelectedAddressTypes, _dsSelectedRelationships, _reportData, profile, _reportInfo);
			}

			bool bCreated = errors.Count == 0 && DocumentManager.CopyFileUsingDefinedSubPath(outputFilePath, storeFileName, true, subPath);
			if (bCreated)
			{
				DMAuditTrail.AddAuditTrail(document.DocumentId, DMDocument.INITIAL_VERSION, "Create");
			}
			else if (errors.Count > 0)
			{
				DMMessageBox.ShowErrorMessage(this, errors[0].Message);
			}
			DMFile.TryDeleteFile(outputFilePath);
			return bCreated;
		}

		/// <summary>
		/// Sends each contact with a valid address an e-mail with the chosen subject. Its attachments
		/// (the contact's merged document as PDF, the chosen file) go in a folder of the contact's
		/// own, all of whose files are attached.
		/// </summary>
		private bool SendMergedEmails()
		{
			string subject = txtEmailSubject.Text.Trim();
			var contactProfileList = CreateContactProfileList(_validContactIds, subject, txtEmailAuthor.Text);
			var mergedDocumentsPath = new List<KeyValuePair<int, string>>();
			if (chkEmailWordMailMerge.Checked && !CreateMergedWordDocumentForEmail(subject, emailStandardUserControl, mergedDocumentsPath, contactProfileList))
				return false;

			bool hasSentEmail = false;
			foreach (ContactProfile profile in contactProfileList)
			{
				var attachments = mergedDocumentsPath.Where(item => item.Key == profile.ContactId).Select(item => item.Value).ToList();
				if (chkEmailAttachment.Checked)
					attachments.Add(txtEmailAttachment.Text.Trim());

				string attachFolder = string.Empty;
				if (attachments.Count > 0)
				{
					attachFolder = Path.Combine(Path.Combine(DMFile.GetUserDataAppLocation(), "MailMerge"), Guid.NewGuid().ToString());
					Directory.CreateDirectory(attachFolder);
					foreach (string attachment in attachments)
						File.Copy(attachment, Path.Combine(attachFolder, Path.GetFileName(attachment)), true);
				}

				DMFile.SendNewEmail(GetContactEmailAddress(new CentralContact(new BePrimaryKey(profile.ContactId))), subject, string.Empty, attachFolder);
				hasSentEmail = true;

				if (attachFolder != string.Empty)
				{
					try
					{
						Directory.Delete(attachFolder, true);
					}
					catch (Exception ex)
					{
						ValnevikLog.Warn("MailMergeWizard.SendMergedEmails. Fail to remove temp folder : " + ex.Message);
					}
				}
			}

			foreach (KeyValuePair<int, string> mergedDocument in mergedDocumentsPath)
				DMFile.TryDeleteFile(mergedDocument.Value);
			return hasSentEmail;
		}

		/// <summary>
		/// Creates the merge template from the standard and stationery in the user's temporary folder.
		/// </summary>
		private bool CreateNewDocument(ref string sFilePath, BePrimaryKey standardId, BePrimaryKey stationeryId, string title)
		{
			ErrorCollection errors = DMFile.CreateDocument(DMFile.GetUserDataAppLocation(), DMApplication.ApplicationType.Word,
				standardId, stationeryId, string.Empty, title, string.Empty, ref sFilePath);
			if (errors.Count > 0 || !File.Exists(sFilePath))
			{
				DMMessageBox.ShowErrorMessage(this, errors.Count > 0 ? errors[0].Message : "Failed to create the merge document " + sFilePath);
				return false;
			}
			return true;
		}

		/// <summary>
		/// The contact's merged file, named from the title and contact id, e.g. Letter_42.docx, in the
		/// mail merge folder of the user's temporary folder (created when missing).
		/// </summary>
		private static string CreateAndReturnMergedWordFilePath(string tempFileName, string contactId, string title)
		{
			string folder = Path.Combine(DMFile.GetUserDataAppLocation(), "MailMerge");
			Directory.CreateDirectory(folder);
			return Path.Combine(folder, string.Format("{0}_{1}{2}", DMFile.GetValidFileName(title), contactId, Path.GetExtension(tempFileName)));
		}

		#endregion
	}
}
