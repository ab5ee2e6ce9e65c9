/*
 * Validates three pages of the mail merge wizard, fills its combo boxes, runs the profiling grid
 * of filing cabinet extra fields, and moves address types between two list boxes. Each Validate
 * method builds a new ErrorCollection keyed by control name, which is empty when the page passes.
 * The profiling grid is bound to _dsExtraFields, which is reloaded when the filing cabinet
 * changes. _dsExtraFields_Orig keeps the cabinet's own field list and decides which rows may be
 * deleted. Address types move from _dsAddressTypes (available) to _dsSelectedAddressTypes
 * (chosen), and each chosen row's Sort holds its list position. The address handlers rely on
 * DisplayAddressTypesSelection having created both sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.ExplorerBar;

using VALNEVIK.KM.BO.DMBusiness;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.CommonUI.DM.Class;
using VALNEVIK.KM.UI.CommonUI.DM.UserControls;
using VALNEVIK.KM.UI.CommonUI.DM.WinForm;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
	public partial class MailMergeWizard : KMBaseForm
	{		
		/// <summary>
		/// Which checks run depends on the output option: the Word branch and the email branch each
		/// have their own controls. When neither optWord nor optEmail is checked, the collection
		/// comes back empty. One control can collect more than one error; for example, a standard
		/// control with nothing selected can also report a template.
		/// </summary>
		protected ErrorCollection ValidateContactDetailsPage()
		{
			var errors = new ErrorCollection();

            if (optWord.Checked)
            {
                // An id that converts to 0 is taken to mean that no standard is selected.
                if (documentStandardUserControl.SelectedStandardId.ToInt() == 0)
                    errors.Add(documentStandardUserControl.Name, Resources.MailMergeWiz_Standard_Stationery_Error);

                // Standards and stationery flagged as templates are rejected for the merge,
                // whichever of the two is the template.
                if (documentStandardUserControl.IsStandardATemplate || documentStandardUserControl.IsStationeryATemplate)
                    errors.Add(documentStandardUserControl.Name, Resources.MailMergeWiz_Error_Word_Template);
                
                // Trim makes a title of spaces only count as blank; the same rule applies to the
                // other text boxes below.
                if (tbTitle.Text.Trim() == string.Empty)
                    errors.Add(tbTitle.Name, Resources.MailMergeWiz_Title_Error);

                if (tbAuthor.Text.Trim() == string.Empty)
                    errors.Add(tbAuthor.Name, Resources.MailMergeWiz_Author_Error);
            } 
            else if (optEmail.Checked)
            {
                if (txtEmailSubject.Text.Trim() == string.Empty)
                    errors.Add(txtEmailSubject.Name, Resources.MailMergeWizard_Subject_Error);

                if (txtEmailAuthor.Text.Trim() == string.Empty)
                    errors.Add(txtEmailAuthor.Name, Resources.MailMergeWiz_Author_Error);

                // An attachment path is required only when the attachment box is ticked.
                if (chkEmailAttachment.Checked && txtEmailAttachment.Text.Trim().Length <= 0)
                    errors.Add(txtEmailAttachment.Name, Resources.MailMergeWizard_EmailAttachment_Error);
                
                // An email that also does a Word mail merge uses emailStandardUserControl for the
                // same two standard checks as the Word branch.
                if (chkEmailWordMailMerge.Checked)
                {
                    if (emailStandardUserControl.SelectedStandardId.ToInt() == 0)
                        errors.Add(emailStandardUserControl.Name, Resources.MailMergeWiz_Standard_Stationery_Error);

                    if (emailStandardUserControl.IsStandardATemplate || emailStandardUserControl.IsStationeryATemplate)
                        errors.Add(emailStandardUserControl.Name, Resources.MailMergeWiz_Error_Word_Template);
                }
            }

			return errors;
		}

		/// <summary>
		/// Needs a filing cabinet the employee may create in, plus every mandatory extra field
		/// filled in on the profiling grid.
		/// </summary>
		protected ErrorCollection ValidateProfilingPage()
		{
			var errors = new ErrorCollection();
			// With no cabinet chosen, only the blank error is added, and security is not looked
			// up.
			if (FilingCabinetKey.IsNull())
			{
				errors.Add(pbFilingCabinet.Name, Resources.MailMergeWiz_Error_FC_Blank);
			}
			else
			{
                // Rights are looked up for the current EmployeeKey on the chosen cabinet.
                DMSecurity security = DMSecurity.GetFilingCabinetSecurityForEmployee(EmployeeKey, FilingCabinetKey);
                                
				if (!security.CanCreate)
					errors.Add(pbFilingCabinet.Name, Resources.MailMergeWiz_Error_FC_Create_Right);
			}

			// UpdateData first commits any pending grid edit into _dsExtraFields, so the mandatory
			// check sees the latest value. Because of the &&, the mandatory check is skipped when
			// UpdateData returns false.
			if (grdProfiling.UpdateData() && !_dsExtraFields.IsAllMandatoryFieldsEntered())
				errors.Add(grdProfiling.Name, Resources.MailMergeWiz_Error_MandetoryCategory);

			return errors;
		}

		protected ErrorCollection ValidateOptionsPage()
		{
		    var errors = new ErrorCollection();
            // A primary contact is needed only when a single document is produced; other modes
            // pass with the box empty.
            if (tbPrimaryContact.Text.Trim() == string.Empty && rbSingleDocument.Checked)
                errors.Add(tbPrimaryContact.Name, Resources.MailMergeWiz_Error_Primary_Contact);

            return errors;		    
		}

		private void cmbFilingCabinet_SelectedValueChanged(object sender, EventArgs e)
		{
			var filingCabId = FilingCabinetKey;
			if (!filingCabId.IsNull())
			{
                new FilingCabinet(filingCabId);
				// RefreshProfilingPage reloads only when the cabinet id differs from the one
				// already loaded.
				RefreshProfilingPage();
			}
		}

		/// <summary>
		/// Rebuilds the profiling grid for the cabinet in FilingCabinetKey. If the same cabinet is
		/// selected again, the user's edits in the grid are kept, because the reload is skipped.
		/// </summary>
		private void RefreshProfilingPage()
		{
			var filingCabId = FilingCabinetKey;
            if (_selectedFilingCabinet == null ||
				_selectedFilingCabinet.FilingCabinetId != filingCabId)
			{
				try
				{
					_selectedFilingCabinet = new FilingCabinet(filingCabId);
                    _dsExtraFields = _selectedFilingCabinet.GetLinkedExtraFields();
                    // The copy is taken before defaults are applied and before the user adds
                    // fields. It therefore lists only the cabinet's own fields, which
                    // btnDeleteExtraField_Click uses to refuse their removal.
                    _dsExtraFields_Orig = (FilingCabinetExtraFieldsTDSet)_dsExtraFields.Copy();

					// Pre-fills each row with its default, storing the id in CategoryValueIds as a
					// string and the text in CategoryValue.
					foreach (FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow row in _dsExtraFields.LinkedExtraFields)
					{
						if (!row.IsDefaultValueIdNull())
						{
							row.CategoryValueIds = row.DefaultValueId.ToString();
						}
						if (!row.IsDefaultValueStrNull())
						{
							row.CategoryValue = row.DefaultValueStr;
						}
					}
					// Accepting the changes makes the pre-filled defaults the rows' unchanged
					// baseline.
					_dsExtraFields.LinkedExtraFields.AcceptChanges();

                    grdProfiling.SetDataBinding(_dsExtraFields, "LinkedExtraFields");
				    // MoveFirst is called only when the grid has rows, so an empty field list
				    // leaves no current row.
				    if (grdProfiling.RowCount > 0)
				    {
				        grdProfiling.MoveFirst();
				    }
				}
				catch (Exception ex)
				{
				    // Any failure while loading the cabinet or binding the grid is shown to the
				    // user as a message, not thrown.
				    DMMessageBox.ShowErrorMessage(this, ex.Message);
				}
			}
		}

        /// <summary>
        /// Binds the email address types and preselects the primary email type, or the first item
        /// when none is flagged.
        /// </summary>
        protected void LoadSendEmailsToCombo()
        {
            var emailAddressTypeBL = new AF.Core.BusinessLogic.EmailAddressTypeBusinessLogic(BoInit.DMConnectionString);
            var emailTypes = emailAddressTypeBL.GetEmailAddressTypes();            
            cmbSendEmailsTo.SelectInDataSource = true;
            cmbSendEmailsTo.DataSource = emailTypes;
            cmbSendEmailsTo.ValueMember = "PhoneNumTypeId";
            cmbSendEmailsTo.DisplayMember = "Description";

            // When several types are flagged IsPrimaryEmail, the first one in the list wins.
            AF.Core.DataObjects.EmailAddressType defaultEmailType = emailTypes.FirstOrDefault(emailType => emailType.IsPrimaryEmail);

            // With an empty list, nothing is selected.
            if (cmbSendEmailsTo.Items.Count > 0)
            {
                if (defaultEmailType != null)
                {
                    cmbSendEmailsTo.SelectedValue = defaultEmailType.PhoneNumTypeId;
                }
                else
                {
                    cmbSendEmailsTo.SelectedIndex = 0;
                }
            }
        }

		/// <summary>
		/// Offers only Complete and InProgress, and Complete is shown by default.
		/// </summary>
		protected void LoadStatusCombo()
		{
		    DocumentStatusTDSet docStatus = DocumentStatusTDSet.GetAllStatus();
		    var statuses = new ArrayList
            {   
                DocumentStatus.Complete,
                DocumentStatus.InProgress
			};
		    cmbStatus.DataSource = statuses;
			cmbStatus.DisplayMember = "Description";
		    cmbStatus.SelectedIndex = 0;
			cmbStatus.Text = DocumentStatus.Complete.Description;
		}

		/// <summary>
		/// Fills the cabinet combo for the employee and selects the default cabinet returned by the
		/// same call. If the load throws, the error and stack trace are shown, and the combo is
		/// left unbound.
		/// </summary>
		protected void LoadFilingCabinetCombo()
		{
			int       defaultFilingCabinetID = 0;			
			DMGetFilingCabAllTDSet fc = null;
			try
			{
				// defaultFilingCabinetID is passed by ref and is set by this call. It stays 0 if
				// the call throws.
				fc = DMGetFilingCabAllTDSet.GetDMFilingCabinetListAll(EmployeeKey,false,false, ref defaultFilingCabinetID);
			}
			catch (Exception ex)
			{
				DMMessageBox.ShowErrorMessage(this,"Error : "+ex.Message + Environment.NewLine + ex.StackTrace);
			}
			if (fc != null)
			{
				cmbFilingCabinet.DataSource = fc.dtGetFilingCabAll;
				cmbFilingCabinet.DisplayMember = "Name";
				cmbFilingCabinet.ValueMember = "FilingCabinetId";
				// The default is applied only when it is positive and appears among the loaded
				// rows. Otherwise the combo keeps its own default selection.
				if (defaultFilingCabinetID > 0)
                {
                    var currentDesigationFilingCabRow = fc.GetFilingCabinetRow(new BePrimaryKey(defaultFilingCabinetID));
				    if (currentDesigationFilingCabRow != null)
				    {
				        cmbFilingCabinet.SelectedValue = defaultFilingCabinetID;	
                    }
						
				}
			}
			else
			{
				cmbFilingCabinet.DataSource = null;
			}
		}

		/// <summary>
		/// Only record rows get their category image reset; group and other row types are left
		/// alone.
		/// </summary>
		private void grdProfiling_FormattingRow(object sender, RowLoadEventArgs e)
		{
			if (e.Row.RowType == RowType.Record)
			{
				//assign correct image for category row
				FilingCabinetHelper.ResetProfilingRowImage(e.Row);
			}
		}

		/// <summary>
		/// Returns null when the grid has no current row, which shows as a negative Row index.
		/// </summary>
		protected GridEXRow GetProfilingGridCurrentRow()
		{
			int rowIndex = grdProfiling.Row;
			if (rowIndex < 0)
				return null;

			return grdProfiling.GetRow(rowIndex);
		}

		/// <summary>
		/// Uses the first selected grid item and returns null when nothing is selected. The casts
		/// assume the grid is bound to LinkedExtraFields through DataRowView rows.
		/// </summary>
		public FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow GetSelectedProfileExtraField()
		{
            FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow row = null;

			if (grdProfiling.SelectedItems.Count > 0)
			{
				var currentRow = grdProfiling.SelectedItems[0].GetRow();
				var data = (DataRowView)currentRow.DataRow;
				row = (FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow)data.Row;
			}
			return row;
		}

		/// <summary>
		/// The dialog excludes fields already in _dsExtraFields. Each field picked is added as a
		/// non-mandatory, single-value row with its defaults copied in.
		/// </summary>
		private void btnAddExtraField_Click(object sender, EventArgs e)
		{
			var extWin = new ExtraFieldSelect();
			extWin.SetExcludedFieldSet(_dsExtraFields);
			var result = extWin.ShowDialog(this);
			if (result == DialogResult.OK)
			{
				var dtExtraField = extWin.SelectedExtraFields;

				foreach (ExtraFieldsTDSet.FieldInfoRow row in dtExtraField)
				{
				    FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow newExtraFieldRow = _dsExtraFields.LinkedExtraFields.NewLinkedExtraFieldsRow();
					newExtraFieldRow.ExtraFieldID = row.ExtraFieldID;
					newExtraFieldRow.FieldName = row.FieldName;
					newExtraFieldRow.DataTypeID = row.ExtraDataTypeID;
					newExtraFieldRow.DataType = row.DataType;
					newExtraFieldRow.IsCategory = row.IsCategory;
					if (!row.IsDefaultValueStrNull())
					{
						newExtraFieldRow.CategoryValue = row.DefaultValueStr;
					}
					if (!row.IsDefaultValueIdNull())
					{
						newExtraFieldRow.CategoryValueIds = row.DefaultValueId.ToString();
					}
					newExtraFieldRow.IsMandatory = false;
					newExtraFieldRow.IsCategoryMultiValue = false;
					_dsExtraFields.LinkedExtraFields.AddLinkedExtraFieldsRow(newExtraFieldRow);
				}

				// Accepting the changes makes the added rows unchanged, the same as the rows
				// loaded from the cabinet.
				_dsExtraFields.AcceptChanges();
				grdProfiling.Refresh();
			}
		}

		/// <summary>
		/// Only fields added in this wizard can be removed. A field whose ExtraFieldID is in
		/// _dsExtraFields_Orig belongs to the cabinet, and the user gets a warning instead.
		/// </summary>
		private void btnDeleteExtraField_Click(object sender, EventArgs e)
		{
			var row = GetSelectedProfileExtraField();
			if (row != null)
			{
				var newFieldId = new BePrimaryKey(row.ExtraFieldID);
				if (_dsExtraFields_Orig.GetExtraFieldDetail(newFieldId) == null)
				{
					_dsExtraFields.LinkedExtraFields.RemoveLinkedExtraFieldsRow(row);
					_dsExtraFields.LinkedExtraFields.AcceptChanges();
					grdProfiling.Refresh();
				}
				else
				{
					MessageBox.Show(this, "The selected extra field is standard on filing cabinet. You cannot remove it.",
						 Resources.Document_Manager, MessageBoxButtons.OK, MessageBoxIcon.Warning);
				}
			}
		}

		/// <summary>
		/// For the CategoryValue column, prepares the shared docCatValueCtrl as the cell editor. It
		/// passes the field's edit type, the list of values, the current text and the selected
		/// value ids.
		/// </summary>
		private void grdProfiling_InitCustomEdit(object sender, InitCustomEditEventArgs e)
		{
			GridEXColumn column = e.Column;
			if (column != null &&
				 column.Key == "CategoryValue")
			{
				// The LinkedExtraFields row is taken from the grid row's DataRowView, so it stays
				// correct however the grid is sorted.
				GridEXRow row = grdProfiling.GetRow();
				// The LinkedExtraFields row is the one bound to the grid row, whatever the grid's
				// order.
				if (row != null && row.DataRow is DataRowView)
				{
					FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow extraFieldRow = ((DataRowView)row.DataRow).Row as FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow;

					string valueText = string.Empty;
					if (e.Value != null)
					{
						valueText = e.Value.ToString();
					}

					var fieldID = new BePrimaryKey(extraFieldRow.ExtraFieldID);
					// Only category fields load their list of values. Other fields get an empty
					// set.
					ExtraFieldValuesTDSet valueSet = new ExtraFieldValuesTDSet();
					if (extraFieldRow.IsCategory)
					{
						valueSet = VALNEVIK.KM.BO.DMBusiness.TypedDataSet.ExtraFieldValuesTDSet.GetAllValues(fieldID);
					}
					string valueIDs = string.Empty;
					// A DBNull in CategoryValueIds turns into an empty string here.
					valueIDs = extraFieldRow["CategoryValueIds"].ToString();

					DocCategoryValueUserControl.EDIT_TYPE editType = FilingCabinetHelper.GetEditType(extraFieldRow);
					docCatValueCtrl.ResetData(editType, valueSet, valueText, valueIDs);
					e.EditControl = docCatValueCtrl;

					// Multi-line selection editors open their selection list as soon as editing
					// starts.
					if (editType == DocCategoryValueUserControl.EDIT_TYPE.editMultilineSelection)
					{
						docCatValueCtrl.OpenMultiSelection();
					}
				}
			}
		}

		/// <summary>
		/// Every edit that ends in CategoryValue is marked as changed. When the shared control did
		/// the edit, its display text goes into the cell and its selected ids go into
		/// CategoryValueIds on the same row.
		/// </summary>
		private void grdProfiling_EndCustomEdit(object sender, EndCustomEditEventArgs e)
		{
			GridEXColumn column = e.Column;
			if (column != null &&
				 column.Key == "CategoryValue")
			{
				e.DataChanged = true;

				if (e.EditControl == docCatValueCtrl)
				{
					e.Value = docCatValueCtrl.GetValueText();
					e.Row.Cells["CategoryValueIds"].Value = docCatValueCtrl.SelectedExtraValueIds;
				}
			}
		}

		/// <summary>
		/// Displays the address type dialog box for the user to select the appropriate address's types.
		/// </summary>
		private void DisplayAddressTypesSelection()
		{
			// The first call loads all address types, numbers their Sort 0, 1, 2 and so on, binds
			// both list boxes, and moves the first primary type into the selected list. Later
			// calls only rebind the existing sets, so earlier choices are kept. Selections in both
			// boxes are cleared at the end.
			int sort = 0;
			if (_dsAddressTypes == null)
			{
                _dsAddressTypes = CentralAddressTypesTDSet.GetAddressTypesSet();
                _dsSelectedAddressTypes = new CentralAddressTypesTDSet();

				foreach (CentralAddressTypesTDSet.AddressTypesRow contactRow in _dsAddressTypes.AddressTypes.Rows)
				{
                    contactRow.Sort = sort++;
				    // Commits each Sort number, so the rows hold their list order as unchanged
				    // values.
				    _dsAddressTypes.AcceptChanges();
				}

				lbAvailableAddressTypes.DataSource = _dsAddressTypes.AddressTypes;
				lbAvailableAddressTypes.DisplayMember = "AddressTypeDesc";
				lbAvailableAddressTypes.ValueMember = "AddressTypeID";

				lbSelectedAddressTypes.DataSource = _dsSelectedAddressTypes.AddressTypes;
				lbSelectedAddressTypes.DisplayMember = "AddressTypeDesc";
				lbSelectedAddressTypes.ValueMember = "AddressTypeID";

				//select the primary address by default
				foreach (CentralAddressTypesTDSet.AddressTypesRow row in _dsAddressTypes.AddressTypes.Rows)
				{
					// Only the first primary address type is preselected.
					if ((bool)row["PrimaryAddressType"])
					{   //locate the primary address type and set it to the selected items
						UpdateAddressTypeSelection(row);
						break;
					}
				}
			}
			else
			{				
				lbAvailableAddressTypes.DataSource = _dsAddressTypes.AddressTypes;
				lbAvailableAddressTypes.DisplayMember = "AddressTypeDesc";
				lbAvailableAddressTypes.ValueMember = "AddressTypeID";

				lbSelectedAddressTypes.DataSource = _dsSelectedAddressTypes.AddressTypes;
				lbSelectedAddressTypes.DisplayMember = "AddressTypeDesc";
				lbSelectedAddressTypes.ValueMember = "AddressTypeID";
			}
			lbAvailableAddressTypes.Refresh();
			lbSelectedAddressTypes.Refresh();
			lbAvailableAddressTypes.ClearSelected();
			lbSelectedAddressTypes.ClearSelected();
		}

		/// <summary>
		/// Adds the address type to the destintation document address list.
		/// </summary>
		/// <param name="sender"> The sender.</param>
		/// <param name="e"></param>
		private void btnSelectAddress_Click(object sender, EventArgs e)
		{
			SelectAddress();
		}
		/// <summary>
		/// Adds the address type to the destintation document address list.
		/// </summary>
		/// <param name="sender"> The sender.</param>
		/// <param name="e"></param>
		private void lbAvailableAddressTypes_DoubleClick(object sender, EventArgs e)
		{
			SelectAddress();
		}

		/// <summary>
		/// Common function to move the selected address type to the destination list.
		/// </summary>
		private void SelectAddress()
		{
			// Finds the available row whose AddressTypeID matches the selected value, and
			// UpdateAddressTypeSelection moves it into the chosen list. Nothing happens when no
			// item is selected.
			if (lbAvailableAddressTypes.SelectedIndex != -1)
			{
				int addressTypeId = Convert.ToInt32(lbAvailableAddressTypes.SelectedValue);
                foreach (CentralAddressTypesTDSet.AddressTypesRow contactRow in _dsAddressTypes.AddressTypes.Rows)
				{
					if (contactRow.AddressTypeID == addressTypeId)
					{
						UpdateAddressTypeSelection(contactRow);
						break;
					}
				}
			}
			lbAvailableAddressTypes.ClearSelected();
		}

		/// <summary>
		/// Removes the address type from the destination document address list.
		/// </summary>
		/// <param name="sender"> The sender.</param>
		/// <param name="e"></param>
		private void btnRemoveAddress_Click(object sender, EventArgs e)
		{
			RemoveAddress();
		}

		private void lbSelectedAddressTypes_DoubleClick(object sender, EventArgs e)
		{
			RemoveAddress();
		}

		/// <summary>
		/// Common function to remove an address to the destination list.
		/// </summary>
		private void RemoveAddress()
		{
			// Removal needs a selected item and is refused when only one type is left, so at least
			// one address type always stays chosen. Every chosen row with the selected id is
			// passed on for removal.
			if (lbSelectedAddressTypes.SelectedIndex != -1 && lbSelectedAddressTypes.Items.Count > 1)
			{
				int addressTypeId = Convert.ToInt32(lbSelectedAddressTypes.SelectedValue);

                foreach (CentralAddressTypesTDSet.AddressTypesRow contactRow in _dsSelectedAddressTypes.AddressTypes.Rows)
				{
					if (contactRow.AddressTypeID == addressTypeId)
					{
						RemoveAddressTypeSelection(contactRow);
					}
				}
			}
			lbSelectedAddressTypes.ClearSelected();
			lbAvailableAddressTypes.ClearSelected();
		}

		/// <summary>
		/// Moves the selected item in the destination list box up by one.
		/// </summary>
		/// <param name="sender"> The sender.</param>
		/// <param name="e"></param>
		private void btnMoveAddressUp_Click(object sender, EventArgs e)
		{
            // Swaps the selected item with the one above it by building a new set. For example,
            // with A(0), B(1), C(2) and C selected, the copy of C gets Sort 1. A keeps 0, C is
            // inserted at 1, and B is shifted to 2. The result is A, C, B, with index 1 selected.
            CentralAddressTypesTDSet.AddressTypesRow currRow = null;
            CentralAddressTypesTDSet.AddressTypesRow newRow = null;
			bool bFound = false;
			bool bLastDone = false;
			int counter = 0;
			int selectedIndex = 0;

			// Index 0 is already at the top, so nothing moves.
			if (lbSelectedAddressTypes.SelectedIndex > 0)
			{
				int addressTypeId = Convert.ToInt32(lbSelectedAddressTypes.SelectedValue);
				var reorderSet = new CentralAddressTypesTDSet();

                foreach (CentralAddressTypesTDSet.AddressTypesRow contactRow in _dsSelectedAddressTypes.AddressTypes.Rows)
				{
					if (contactRow.AddressTypeID == addressTypeId && contactRow.Sort > 0)
					{
						bFound = true;
                        // A detached row that only carries the moved item's values and its new
                        // Sort. It is never added to a table.
                        currRow = _dsSelectedAddressTypes.AddressTypes.NewAddressTypesRow();
                        currRow.AddressTypeID = contactRow.AddressTypeID;
                        currRow.AddressTypeDesc = contactRow.AddressTypeDesc;
                        currRow.PrimaryAddressType = contactRow.PrimaryAddressType;
                        currRow.Sort = contactRow.Sort - 1;
						break;
					}
				}

				if (bFound)
				{
                    foreach (CentralAddressTypesTDSet.AddressTypesRow contactRow in _dsSelectedAddressTypes.AddressTypes.Rows)
					{
                        // The moved item's own row is skipped here. It is re-inserted ahead of the
                        // row whose Sort equals its new Sort.
                        if (contactRow.AddressTypeID != currRow.AddressTypeID)
						{
                            newRow = reorderSet.AddressTypes.NewAddressTypesRow();
                            if (contactRow.Sort < currRow.Sort)
							{
                                newRow.AddressTypeID = contactRow.AddressTypeID;
                                newRow.AddressTypeDesc = contactRow.AddressTypeDesc;
                                newRow.PrimaryAddressType = contactRow.PrimaryAddressType;
                                newRow.Sort = contactRow.Sort;
                                reorderSet.AddressTypes.AddAddressTypesRow(newRow);
								++counter;
							}
                            else if (contactRow.Sort == currRow.Sort)
							{
                                newRow.AddressTypeID = currRow.AddressTypeID;
                                newRow.AddressTypeDesc = currRow.AddressTypeDesc;
                                newRow.PrimaryAddressType = currRow.PrimaryAddressType;
                                newRow.Sort = currRow.Sort;
                                reorderSet.AddressTypes.AddAddressTypesRow(newRow);
								selectedIndex = counter;
								++counter;
                                newRow = reorderSet.AddressTypes.NewAddressTypesRow();
                                newRow.AddressTypeID = contactRow.AddressTypeID;
                                newRow.AddressTypeDesc = contactRow.AddressTypeDesc;
                                newRow.PrimaryAddressType = contactRow.PrimaryAddressType;
                                newRow.Sort = contactRow.Sort + 1;
                                reorderSet.AddressTypes.AddAddressTypesRow(newRow);
								bLastDone = true;
								++counter;
							}
                            else if (contactRow.Sort > currRow.Sort)
							{
                                newRow.AddressTypeID = contactRow.AddressTypeID;
                                newRow.AddressTypeDesc = contactRow.AddressTypeDesc;
                                newRow.PrimaryAddressType = contactRow.PrimaryAddressType;
                                newRow.Sort = contactRow.Sort;
                                reorderSet.AddressTypes.AddAddressTypesRow(newRow);
								++counter;
							}
						}
					}

					// This branch runs only when no other row holds the target Sort value.
					if (!bLastDone)
					{
                        newRow.AddressTypeID = currRow.AddressTypeID;
                        newRow.AddressTypeDesc = currRow.AddressTypeDesc;
                        newRow.PrimaryAddressType = currRow.PrimaryAddressType;
                        newRow.Sort = currRow.Sort;
                        reorderSet.AddressTypes.AddAddressTypesRow(newRow);
						selectedIndex = counter;
					}

					// The list box is unbound before the rebuilt set replaces the field, and then
					// bound again. selectedIndex points to the moved item's new position, so it
					// stays selected.
					_dsSelectedAddressTypes = null;
					lbSelectedAddressTypes.DataSource = null;
					_dsSelectedAddressTypes = reorderSet;
					lbSelectedAddressTypes.DataSource = _dsSelectedAddressTypes.AddressTypes;
					lbSelectedAddressTypes.DisplayMember = "AddressTypeDesc";
					lbSelectedAddressTypes.ValueMember = "AddressTypeID";
					lbSelectedAddressTypes.SelectedIndex = selectedIndex;
				}
			}
		}

		/// <summary>
		/// Moves the selected item in the destination list box down by one.
		/// </summary>
		/// <param name="sender"> The sender.</param>
		/// <param name="e"></param>
		private void btnMoveAddressDown_Click(object sender, EventArgs e)
		{
			// Mirror of the move-up handler. For example, with A(0), B(1), C(2) and A selected,
			// the copy of A gets Sort 1. B is shifted down to 0 and A is added after it at 1,
			// while C keeps 2. The result is B, A, C, with index 1 selected.
			int addressTypeId = 0;
            CentralAddressTypesTDSet.AddressTypesRow currRow = null;
            CentralAddressTypesTDSet.AddressTypesRow newRow = null;
			bool bFound = false;
			bool bLastDone = false;
			int counter = 0;
			int selectedIndex = 0;
			// The last item's Sort equals maxIndex, so the Sort < maxIndex test stops it from
			// moving further down.
			int maxIndex = lbSelectedAddressTypes.Items.Count - 1;

			addressTypeId = Convert.ToInt32(lbSelectedAddressTypes.SelectedValue);
            var reorderSet = new CentralAddressTypesTDSet();

            foreach (CentralAddressTypesTDSet.AddressTypesRow contactRow in _dsSelectedAddressTypes.AddressTypes.Rows)
			{
                if (contactRow.AddressTypeID == addressTypeId && contactRow.Sort < maxIndex)
				{
					bFound = true;
                    currRow = _dsSelectedAddressTypes.AddressTypes.NewAddressTypesRow();
                    currRow.AddressTypeID = contactRow.AddressTypeID;
                    currRow.AddressTypeDesc = contactRow.AddressTypeDesc;
                    currRow.PrimaryAddressType = contactRow.PrimaryAddressType;
                    currRow.Sort = contactRow.Sort + 1;
					break;
				}
			}

			if (bFound)
			{
                foreach (CentralAddressTypesTDSet.AddressTypesRow contactRow in _dsSelectedAddressTypes.AddressTypes.Rows)
				{
                    if (contactRow.AddressTypeID != currRow.AddressTypeID)
					{
                        newRow = reorderSet.AddressTypes.NewAddressTypesRow();
                        if (contactRow.Sort < currRow.Sort)
						{
                            newRow.AddressTypeID = contactRow.AddressTypeID;
                            newRow.AddressTypeDesc = contactRow.AddressTypeDesc;
                            newRow.PrimaryAddressType = contactRow.PrimaryAddressType;
                            newRow.Sort = contactRow.Sort;
                            reorderSet.AddressTypes.AddAddressTypesRow(newRow);
							++counter;
						}
                        else if (contactRow.Sort == currRow.Sort)
						{
                            newRow.AddressTypeID = contactRow.AddressTypeID;
                            newRow.AddressTypeDesc = contactRow.AddressTypeDesc;
                            newRow.PrimaryAddressType = contactRow.PrimaryAddressType;
                            newRow.Sort = contactRow.Sort - 1;
                            reorderSet.AddressTypes.AddAddressTypesRow(newRow);
							++counter;
                            newRow = reorderSet.AddressTypes.NewAddressTypesRow();
                            newRow.AddressTypeID = currRow.AddressTypeID;
                            newRow.AddressTypeDesc = currRow.AddressTypeDesc;
                            newRow.PrimaryAddressType = currRow.PrimaryAddressType;
                            newRow.Sort = currRow.Sort;
                            reorderSet.AddressTypes.AddAddressTypesRow(newRow);
							selectedIndex = counter;
							++counter;
							bLastDone = true;
						}
                        else if (contactRow.Sort > currRow.Sort)
						{
                            newRow.AddressTypeID = contactRow.AddressTypeID;
                            newRow.AddressTypeDesc = contactRow.AddressTypeDesc;
                            newRow.PrimaryAddressType = contactRow.PrimaryAddressType;
                            newRow.Sort = contactRow.Sort;
                            reorderSet.AddressTypes.AddAddressTypesRow(newRow);
							++counter;
						}
					}
				}

				if (!bLastDone)
				{
                    newRow.AddressTypeID = currRow.AddressTypeID;
                    newRow.AddressTypeDesc = currRow.AddressTypeDesc;
                    newRow.PrimaryAddressType = currRow.PrimaryAddressType;
                    newRow.Sort = currRow.Sort;
                    reorderSet.AddressTypes.AddAddressTypesRow(newRow);
					selectedIndex = counter;
				}

				_dsSelectedAddressTypes = null;
				lbSelectedAddressTypes.DataSource = null;
				_dsSelectedAddressTypes = reorderSet;
				lbSelectedAddressTypes.DataSource = _dsSelectedAddressTypes.AddressTypes;
				lbSelectedAddressTypes.DisplayMember = "AddressTypeDesc";
				lbSelectedAddressTypes.ValueMember = "AddressTypeID";
				lbSelectedAddressTypes.SelectedIndex = selectedIndex;
			}
		}

		/// <summary>
		/// Updates the selected static address type.
		/// </summary>
		/// <param name="row">The row.</param>
		private void UpdateAddressTypeSelection(CentralAddressTypesTDSet.AddressTypesRow row)
		{
			// Appends the given available row to the chosen list and takes it out of the available
			// set. Its Sort is set to the chosen list's current count; for example, with two items
			// already chosen it gets Sort 2, which keeps Sort equal to the list position. A null
			// row does nothing.
			if (row != null)
			{
                CentralAddressTypesTDSet.AddressTypesRow newRow = _dsSelectedAddressTypes.AddressTypes.NewAddressTypesRow();
				newRow.AddressTypeID = row.AddressTypeID;
				newRow.AddressTypeDesc = row.AddressTypeDesc;
				newRow.PrimaryAddressType = row.PrimaryAddressType;
				newRow.Sort = lbSelectedAddressTypes.Items.Count;
				// The new row copies the values before the source row is removed from the
				// available table.
				_dsAddressTypes.AddressTypes.Rows.Remove(row);
				lbAvailableAddressTypes.Refresh();
				_dsSelectedAddressTypes.AddressTypes.Rows.Add(newRow);	
				lbSelectedAddressTypes.Refresh();
			}
		}
	}
}
