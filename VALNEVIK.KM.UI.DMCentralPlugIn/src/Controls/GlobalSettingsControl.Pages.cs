/*
 * Backs the settings pages of the global settings control: document types, applications, email,
 * document locations, audit trail, custom categories and fields, filing cabinets and the filing
 * cabinet view's extra fields. Document type edits are staged in the local sets `_dsDocumentType`
 * and `_dsDocTypeApplication`, and deletions are staged as keys in `_aDeletedPrimaryKeys`; nothing
 * reaches the database until `SaveDocumentTypes` applies the deletions first and then the updates
 * and inserts. Each public Save method clears shown errors, validates, and shows the errors or
 * writes through `GlobalSettings`, configuration calls or a child control, returning false on any
 * failure. Filing cabinet selection and the editor control stay in step, so unsaved editor changes
 * are offered for saving before another cabinet is loaded.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.DM.Class;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Controls
{
	/// <summary>
	/// Summary description for GlobalSettingsControl.
	/// </summary>
	public partial class GlobalSettingsControl : UserControl
	{
		#region DOCUMENTTYPES
		/// <summary>
		/// Add a DOcumentTypes row to the DataSet and Grid
		/// setDocType
		/// </summary>
		private BePrimaryKey StoreNewDocumentType(string sName, string sDetails, bool bActive, int iApplicationId, bool bVisible, string sApplicationName)
		{
			// Stays NULL_PRIMARY_KEY when adding fails; the exception is only logged at debug
			// level, so callers see failure only through this null key.
			BePrimaryKey bPKeyResult = BePrimaryKey.NULL_PRIMARY_KEY;

			try
			{
				// AcceptChanges leaves the new row Unchanged rather than Added, so
				// SaveDocumentTypes does not rely on row state to find new types: it treats any
				// local id missing from a fresh database read as new.
				VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentTypesTDSet.DocumentTypesRow newRow = _dsDocumentType.DocumentTypes.AddDocumentTypesRow(sDetails, sName, string.Empty, bActive, 0, 2);
				_dsDocumentType.AcceptChanges();

				bPKeyResult = new BePrimaryKey(newRow.id);
				// The link row is keyed by the new row's local id, which is how
				// SaveDocumentTypeApplicationMapping finds it at save time.
				_dsDocTypeApplication.ApplicationType.AddApplicationTypeRow(newRow.id, iApplicationId, bVisible, string.Empty, string.Empty, string.Empty, BePrimaryKey.NULL_PRIMARY_KEY.ToInt());

				_dsDocTypeApplication.AcceptChanges();

				gridDocumentTypes.Refresh();
			}
			catch (Exception err)
			{
				// Fail for some reason.
				ValnevikLog.Debug(err.Message);
			}

			return bPKeyResult;
		}

		private void btnDeleteDocumentType_Click(object sender, System.EventArgs e)
		{
			// Set here and cleared when the handler finishes, so code that reads this flag sees
			// true only while a deletion is being handled.
			_deleteDocumentType = true;
			ErrorCollection err;
			GridEXRow row = gridDocumentTypes.GetRow();
			BePrimaryKey typeRowId = GetDocumentTypeId(row);
			
			// Deletion is refused while the type is in use. When allowed, it is only staged: the
			// key is recorded and the grid row removed, and the database rows are deleted later by
			// DeleteDocumentType during save.
			err = ConfirmDocumentTypeDeletion(typeRowId.ToInt());

			if (err.Count == 0)
			{
				this._aDeletedPrimaryKeys.Add(typeRowId.ToInt());
				gridDocumentTypes.Delete();
				gridDocumentTypes.Refresh();
				if (gridDocumentTypes.RowCount > 0)
				{
					// Loads whichever row is now current into the detail editor, so the editor
					// does not keep showing the removed type.
					this.PopulateDocumentTypes(gridDocumentTypes.GetRow());
				}
			}
			else
			{
				for (int i = 0; i <= err.Count - 1; i++)
				{
					DMMessageBox.ShowErrorMessage(err[i].Message); 
				}
			}
			_deleteDocumentType = false;
		}

		/// <summary>
		/// Runs every staged key through the usage check again before deleting it. A key that now
		/// fails the check is skipped without a message and does not make the result false. The
		/// first exception stops the loop and returns false; deletions already made stay in the
		/// database.
		/// </summary>
		private bool DeleteDocumentType()
		{
			bool boIn = true;

			if (_aDeletedPrimaryKeys.Count > 0)
			{
				for (int i = 0; i <= _aDeletedPrimaryKeys.Count - 1; i++)
				{
					ErrorCollection err = ConfirmDocumentTypeDeletion((int)_aDeletedPrimaryKeys[i]);

					if (err.Count == 0)
					{
						try
						{
							// The type's application link rows are deleted first, by the type key,
							// and only then the type row itself.
							BePrimaryKey docTypeAppPk = new BePrimaryKey((int)_aDeletedPrimaryKeys[i]);
							VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMDocTypeApplicationTDSet.DeleteDocTypeApplication(docTypeAppPk);

							try
							{
								VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentTypesTDSet.DeleteDocumentType((int)_aDeletedPrimaryKeys[i]);
							}
							catch (Exception err3)
							{
								DMMessageBox.ShowErrorMessage(Resources.DeleteDocumentType_Fail);
								ValnevikLog.Debug(err3.Message);
								boIn = false;
								break;
							}
						}
						catch (Exception err2)
						{
							DMMessageBox.ShowErrorMessage(Resources.DeleteDocumentType_Fail);
							ValnevikLog.Debug(err2.Message);
							boIn = false;
							break;
						}
					}
				}
			}

			return boIn;
		}

		/// <summary>
		/// An empty collection means the type may be deleted. Otherwise it holds one error keyed by
		/// the grid's name, with the message chosen by whether the business check reported intranet
		/// use.
		/// </summary>
		private ErrorCollection ConfirmDocumentTypeDeletion(int typeRowId)
		{
			bool inUseByIntranet = false;
			ErrorCollection err = new ErrorCollection();

			if (!VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentTypesTDSet.ConfirmDeleteDocumentType(typeRowId, ref inUseByIntranet))
			{
				if (inUseByIntranet)
				{
					err.Add(gridDocumentTypes.Name, Resources.DeleteDocumentType_Intranet);
				}
				else
				{
					err.Add(gridDocumentTypes.Name, Resources.DeleteDocumentType_DocumentManager);
				}
			}

			return err;
		}

		/// <summary>
		/// This method can check whether DocType is in use.
		/// </summary>
		/// <param name="typeRowId">DocType ID</param>
		/// <returns>if DocType in use by DM, return true; otherwise, return false. </returns>
		private bool ConfirmDocumentTypeInUseByDM(int typeRowId)
		{
			// Returns true only when the business check refuses deletion and does not report
			// intranet use, so a type blocked by the intranet returns false.
			bool inUseByIntranet = false;
			bool inUseByDM = false;

			if (!VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentTypesTDSet.ConfirmDeleteDocumentType(typeRowId, ref inUseByIntranet))
			{
				if (!inUseByIntranet)
				{
					inUseByDM = true;
				}
			}

			return inUseByDM;
		}

		/// <summary>
		/// Check whether this doctype has been deleted
		/// </summary>
		private bool DocumentTypeIsDeleted(int iDocTypeId)
		{
			// Linear scan of the staged keys; for example, with staged keys 4 and 9, id 9 returns
			// true and id 5 returns false.
			bool boIn = false;

			for (int i = 0; i < this._aDeletedPrimaryKeys.Count; i++)
			{
				if (iDocTypeId == (int)_aDeletedPrimaryKeys[i])
				{
					boIn = true;
					break;
				}
			}
			return boIn;		
		}
		
		/// <summary>
		/// Validate the document types inputs.
		/// </summary>
		/// <returns>An <see cref="ErrorCollection"/> object populated with each error.</returns>
		protected ErrorCollection ValidateDocumentTypes()
		{
			ErrorCollection errs = new ErrorCollection();

			errs = ValidateDocumentTypeInfo();

			return errs;
		}

		/// <summary>
		/// The whole validation is delegated to the document type editor control;
		/// ValidateDocumentTypes only forwards its result.
		/// </summary>
		protected ErrorCollection ValidateDocumentTypeInfo()
		{
			return ctrlDMDocumentTypes.ValidateControl();		
		}
		
		public bool SaveDocumentTypes()
		{
			//---Store the document Type infor if we have changed document type settings
			VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentTypesTDSet ds = VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentTypesTDSet.GetDocumentTypes();
			// ds is a fresh read of the stored types. A local row whose id matches one in ds is an
			// existing type, and any other row is new.
			bool boIn, boResult;
			string Details, Name, Code;
			bool Active;

			boResult = true;

			ResetAllErrors();
			ErrorCollection err = ValidateDocumentTypes();
			if (err.Count > 0)
			{
				DisplayErrors(err);
				boResult = false;
			}
			else
			{
				//---Let the current selected document type to see if it should be modified
				StoreDocumentTypeInfo(this._selectedDocumentTypeId);
				// Staged deletions run before anything else. If one fails, no updates or inserts
				// are attempted.
				boResult = DeleteDocumentType();

				if (boResult)
				{
					foreach (VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentTypesTDSet.DocumentTypesRow row in _dsDocumentType.DocumentTypes)
					{
						boIn = false;

						// Rows removed from the grid are skipped here; their database deletion
						// comes only from the staged keys.
						if (row.RowState != DataRowState.Deleted)
						{
							BePrimaryKey appId = new BePrimaryKey(row.id);

							foreach (VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentTypesTDSet.DocumentTypesRow dbRow in ds.DocumentTypes)
							{
								if (row.id == dbRow.id)
								{
									//--check whether this document type has changed and update the existing one..
									if (HasRowChanged(row,dbRow))
									{
										// Null columns are written as an empty string or false, so
										// the update always receives values.
										Details = (row.Isvc_descriptionNull() ? string.Empty : row.vc_description);
										Name = row.vc_name;
										Code = row.Isvc_codeNull() ? string.Empty : row.vc_code;
										Active = (row.Isb_activeNull()? false : row.b_active);
										try
										{
											VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentTypesTDSet.UpdateDocumentType(row.id, Details, Name, Code, Active);
										}
										catch (Exception err1)
										{
											DMMessageBox.ShowErrorMessage(Resources.UpdateDocumentType_Fail);
											ValnevikLog.Debug(err1.Message);
											boResult = false;
											// This break leaves only the inner loop; the boResult
											// check after it then stops the outer loop.
											break;
										}
									}

									// A matched row counts as existing even when unchanged, so its
									// application mapping is still saved below under its own id.
									boIn = true;
									break;
								}
							}
							//---This is addding a Document to the Dataset
							if (!boResult) break;

							if (boIn == false)
							{
								try
								{
									// The database assigns the new type's key. The local application
									// row is found by the local id and written under that key.
									BePrimaryKey typeID = VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentTypesTDSet.CreateDocumentType(row.vc_description, row.vc_name, row.b_active);
									try
									{
										// row.id is the local id used to find the link row, and
										// typeID is the database key it is written under.
										SaveDocumentTypeApplicationMapping(row.id, typeID);
									}
									catch (Exception err2)
									{
										DMMessageBox.ShowErrorMessage(Resources.UpdateDocumentType_Fail);
										ValnevikLog.Debug(err2.Message);
										boResult = false;
										break;
									}

								}
								catch (Exception err3)
								{
									DMMessageBox.ShowErrorMessage(Resources.AddDocumentType_Fail);
									ValnevikLog.Debug(err3.Message);
									boResult = false;
									break;
								}
							}
							else
							{
								// For an existing type the local id and the database key are the
								// same. This call has no handler here, so an exception from the
								// mapping leaves SaveDocumentTypes.
								SaveDocumentTypeApplicationMapping(row.id, appId);
							}
						}
					}
				}
			}

			return boResult;
		}

		/// <summary>
		/// The link row is found by the type's id in the local data set, which for a type just
		/// created is not its new key.
		/// </summary>
		private void SaveDocumentTypeApplicationMapping(int localTypeId, BePrimaryKey docTypeId)
		{
			// Only the first link row with this local id is used. A row with ApplicationID of zero
			// or less removes the key's link instead of updating it. Exceptions pass to the
			// caller, and when no row matches nothing is written.
			foreach (VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMDocTypeApplicationTDSet.ApplicationTypeRow appRow in _dsDocTypeApplication.ApplicationType)
			{
				if (appRow.DocumentTypeId == localTypeId)
				{
					if (appRow.ApplicationID <= 0)	// Old Invoice, Quotes etc.
					{
						try
						{
							VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMDocTypeApplicationTDSet.DeleteDocTypeApplication(docTypeId);
						}
						catch (Exception err)
						{
							throw err;
						}
					}
					else		// Up to date version
					{
						try
						{
							VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMDocTypeApplicationTDSet.UpdateDocTypeApplication(docTypeId, new BePrimaryKey(appRow.ApplicationID), appRow.DMVisible);
						}
						catch (Exception err)
						{
							throw err;
						}
					}
					break;
				}
			}
		}
		#endregion

		#region APPLICATIONS
		/// <summary>
		/// The footer checkbox is filled from GlobalSettings before binding. If the grid binding
		/// fails, it is only logged and the grid stays unbound.
		/// </summary>
		protected void LoadApplicationPage()
		{
			// DM_ShowReferenceNumberInMsExcelFooter
			chkShowReferenceNumber.Checked = GlobalSettings.IsReferenceNumberShownInFooter;

			try
			{
				this.gridApplication.SetDataBinding(_dmGlobalSettings.Applications, "Application");
			}
			catch (Exception e)
			{
				ValnevikLog.Error("LoadApplicationPage. Error: " + e.Message);
				//The message does not need displayed as why they are using this version of the intranet.
			}
		}

		/// <summary>
		/// The icon is chosen by the trimmed application name. The default type cell shows the
		/// type's name from the local set, so a type added but not yet saved also shows; it is
		/// blank when the id is null, zero or less, or not found.
		/// </summary>
		private void gridApplication_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			if (e.Row.RowType == Janus.Windows.GridEX.RowType.Record)
			{
				string appName = e.Row.Cells["Application"].Value.ToString().Trim();
				e.Row.Cells["Icon"].Image = (Image)DMDocTypeImages.GetAppTypeImage(appName);

				VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMApplicationListSet.ApplicationRow appRow = GetApplicationRow(e.Row);
				string defaultDocTypeName = String.Empty;
				if (!appRow.IsDefaultDocumentTypeIdNull() && appRow.DefaultDocumentTypeId > 0)
				{
					VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentTypesTDSet.DocumentTypesRow docTypeRow
						= _dsDocumentType.GetDocTypeRow(new BePrimaryKey(appRow.DefaultDocumentTypeId));
					if (docTypeRow != null)
					{
						defaultDocTypeName = docTypeRow.vc_name;
					}
				}
				e.Row.Cells["DefaultDocumentTypeId"].Text = defaultDocTypeName;
			}
		}

		private VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMApplicationListSet.ApplicationRow GetApplicationRow(GridEXRow gridRow)
		{
			VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMApplicationListSet.ApplicationRow appRow = null;
			// The table row is the one bound to the grid row, whatever the grid's order.
			if (gridRow != null 
				&& gridRow.DataRow is DataRowView)
			{
				// Returns null when the grid row is null or not bound to a DataRowView; otherwise
				// returns the table row behind it.
				appRow = ((DataRowView)gridRow.DataRow).Row as VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMApplicationListSet.ApplicationRow;
			}
			return appRow;
		}

		/// <summary>
		/// Rebuilds the value list each time the default type cell starts editing, from the
		/// database link rows for this application. The first item, value 0 with empty text, lets
		/// the default be cleared; the formatting handler shows 0 as blank.
		/// </summary>
		private void gridApplication_EditingCell(object sender, Janus.Windows.GridEX.EditingCellEventArgs e)
		{
			GridEXColumn column = e.Column;

			if (column != null && column.Key == "DefaultDocumentTypeId")
			{
				GridEXRow gridRow = gridApplication.GetRow();
				VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMApplicationListSet.ApplicationRow appRow = GetApplicationRow(gridRow);
				if (appRow != null)
				{
					//  Get all document for this application
					VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMDocTypeApplicationTDSet app 
						= VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMDocTypeApplicationTDSet.GetDocTypeApplication();
					VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMDocTypeApplicationTDSet.ApplicationTypeRow[] appTypeRows
						= app.GetDocTypeRowByApplicationId(new BePrimaryKey(appRow.ApplicationID));
					column.HasValueList = true;
					column.ValueList.Clear();
					column.ValueList.Add(new Janus.Windows.GridEX.GridEXValueListItem(0, string.Empty));
					foreach (var docTypeRow in appTypeRows)
					{
						string displayText = docTypeRow.DocumentTypeName;
						column.ValueList.Add(new Janus.Windows.GridEX.GridEXValueListItem(docTypeRow.DocumentTypeId, displayText));
					}
				}
			}
		}

		private void gridApplication_CellValueChanged(object sender, Janus.Windows.GridEX.ColumnActionEventArgs e)
		{
		}
	
		/// <summary>
		/// The footer flag goes to GlobalSettings and to configuration at once, whatever happens
		/// next. Grid changes are saved only when UpdateData returns true; otherwise the result
		/// stays true.
		/// </summary>
		public bool SaveApplications()
		{
			bool boResult = true;

			GlobalSettings.IsReferenceNumberShownInFooter = chkShowReferenceNumber.Checked;
			DMConfiguration.SetConfigurationBooleanValue("DM_ShowReferenceNumberInMsExcelFooter", chkShowReferenceNumber.Checked);

			if (this.gridApplication.UpdateData())
			{
				//--Only save the recordset changes.
				boResult = GlobalSettings.SaveApplications();
			}

			return boResult;
		}
		#endregion

		#region EMAIL MANAGEMENT
		/// <summary>
		/// Builds the combo from GlobalSettings.DocumentTypesDS in table order. The saved default
		/// is matched by comparing the row id as a string; for example, a saved value of "12"
		/// selects the item whose id is 12. A row that throws is logged and skipped.
		/// </summary>
		private void PopulateEmailDocumentTypes()
		{
			int id = -1;
			int emailDefaultID = 0;

			try
			{
				this.cbDefaultEmailDocumentType.Items.Clear();

				for (int i = 0; i < GlobalSettings.DocumentTypesDS.Tables[0].Rows.Count; i++)
				{
					try
					{
						VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentTypesTDSet.DocumentTypesRow tempRow = (VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentTypesTDSet.DocumentTypesRow)GlobalSettings.DocumentTypesDS.Tables["DocumentTypes"].Rows[i];

						Janus.Windows.EditControls.UIComboBoxItem item = new Janus.Windows.EditControls.UIComboBoxItem(tempRow["vc_name"]);
						item.Value = tempRow["id"];

						this.cbDefaultEmailDocumentType.Items.Add(item);

						if (tempRow["id"].ToString() == GlobalSettings.DefaultEmailDocumentType)
						{
							id = i;
						}
						if ((string)tempRow["vc_name"] == "Email")
						{
							emailDefaultID = i;
						}
					}
					catch (Exception error)
					{
						ValnevikLog.Debug(error.Message);
					}
				}
			}
			catch (Exception e)
			{
				ValnevikLog.Debug(e.Message);
			}

			// An index of -1 means "no saved default found". In that case a type named "Email"
			// is preselected instead, or the first entry when there is none.
			if (id < 0)
			{
				id = emailDefaultID;
			}

			this.cbDefaultEmailDocumentType.SelectedIndex = id;
		}

		protected ErrorCollection ValidateEmailSettings()
		{
			ErrorCollection errors = new ErrorCollection();

			return errors;
		}

		private bool ValidateRegisteredDomain(string sDomainText)
		{
			bool boResult = false;

			string sStringPattern = @"(@([a-zA-Z0-9\-_]+\.)+)([a-z]{2,3})";
			System.Text.RegularExpressions.Regex r = null;
			System.Text.RegularExpressions.MatchCollection matchs = null;

			if (sDomainText == null)
			{
				return true; //no registered domain list is:OK
			}

			r = new System.Text.RegularExpressions.Regex(sStringPattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
			matchs = r.Matches(sDomainText);
			if (matchs.Count > 0)
			{
				boResult = true;
			}

			return boResult;
		}

		/// <summary>
		/// All the GlobalSettings properties are set first, and GlobalSettings.SaveEmailSettings
		/// then persists them and supplies the result.
		/// </summary>
		public bool SaveEmailSettings()
		{
			bool boResult = true;

			ResetAllErrors();
			ErrorCollection err = ValidateEmailSettings();
			if (err.Count > 0)
			{
				DisplayErrors(err);
				boResult = false;
			}
			else
			{
				GlobalSettings.SaveExternalEmails = this.chkSaveExternalEmails.Checked;
				GlobalSettings.ShowExternalReference = chkShowReferenceExternalEmail.Checked;

				GlobalSettings.AutoLinkSendEmail = chkAutoLinkSendEmail.Checked;

				GlobalSettings.AllEmailRequireApproved = chkAllEmailApproved.Checked;

				// When neither Mandatory nor Optional is checked, None is stored.
				if (rbMandatory.Checked) GlobalSettings.SaveDraftEmail = DMGlobalSettings.SaveDraftEmailOption.Mandatory;
				else if (rbOptional.Checked) GlobalSettings.SaveDraftEmail = DMGlobalSettings.SaveDraftEmailOption.Optional;
				else GlobalSettings.SaveDraftEmail = DMGlobalSettings.SaveDraftEmailOption.None;
				
				// The selected item's value is the type id stored as text, which is the form
				// PopulateEmailDocumentTypes compares against.
				GlobalSettings.DefaultEmailDocumentType = cbDefaultEmailDocumentType.SelectedValue.ToString();

				GlobalSettings.RegisteredEmailDomains = txtRegisteredDomains.Text;

				// When neither of these two radio buttons is checked, Link is stored.
				if (this.rbEmailAttachmentAsDocument.Checked)
				{
					GlobalSettings.DefaultEmailAttachmentType = EmailAttachmentType.Document;
				}
				else if (this.rbEmailAttachmentBasedOnTeamEmail.Checked)
				{
					GlobalSettings.DefaultEmailAttachmentType = EmailAttachmentType.BasedOnTeamEmail;
				}
				else
				{
					GlobalSettings.DefaultEmailAttachmentType = EmailAttachmentType.Link;
				}
				boResult = GlobalSettings.SaveEmailSettings();
			}

			return boResult;
		}
		#endregion

		#region DOCUMENT LOCATIONS
		public bool SaveDocumentLocations()
		{
			bool boResult = true;
			ResetAllErrors();
			ErrorCollection err = ValidateDocumentLocation();
			if (err.Count > 0)
			{
				DisplayErrors(err);
				boResult = false;
			}
			else
			{
				// An empty checkout location stands for the default location.
				if (this.radVALNEVIKDefaultLocation.Checked)
				{	//---By default, set to empty string
					GlobalSettings.DefaultCheckoutLocation = string.Empty;
				}
				else
				{
					GlobalSettings.DefaultCheckoutLocation = this.txtDefaultCheckOutLocation.Text.Trim();
				}

				GlobalSettings.DefaultExportLocation = this.txtDefaultExportLocation.Text.Trim();

				string sVal = this.tbDaysToDelete.Text.Trim();
				Int32 iValue = StringUtil.ConvertToInt32_NoException(sVal);

				try
				{	
					// The days text is stored as typed, after trimming. The configuration value is
					// written before SaveDocLocations, and an exception from either shows a
					// message and returns false.
					DMConfiguration.SetConfigurationValue("DM_DELETE_LOG_FILE_AFTER_X_DAYS", sVal);
					boResult = GlobalSettings.SaveDocLocations();
				}
				catch (System.Exception err1)
				{
					DMMessageBox.ShowErrorMessage(this, "Fail to update Delete Log File After X Days\nReason : " + err1.Message);
					boResult = false;
				}
			}
			return boResult;
		}
		#endregion

		#region AUDIT TRAIL
		private void LoadAuditTrail()
		{
			auditTrailSetupControl.LoadData();
		}

		public bool SaveAuditTrail()
		{	
			bool boResult = true;
			ResetAllErrors();
			// The audit trail control validates and saves in one call; any errors it returns are
			// shown and make the result false.
			ErrorCollection err = auditTrailSetupControl.SaveData();
			if (err.Count > 0)
			{
				DisplayErrors(err);
				boResult = false;
			}

			return boResult;
		}
		#endregion

		#region Load Custom Fields and Categories

		private void LoadCustomCategories()
		{
			// The host's form is embedded as a child control. TopLevel must be false, because
			// WinForms rejects adding a top-level form to a control collection. Each call adds
			// another form to the panel.
			System.Windows.Forms.Form frmContent = _centralHost.GetExtrasFrom(VALNEVIK.CSSInterface.ExtrasType.Categories);
			frmContent.TopLevel = false;
			frmContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			frmContent.AutoSize = true;
			frmContent.Dock = System.Windows.Forms.DockStyle.Fill;
			frmContent.Visible = true;
			this.panelCustomCategories.Controls.Add(frmContent);

		}

		private void LoadCustomFields()
		{
			// Same embedding as the categories page, with the host's extra fields form placed in
			// its own panel.
			System.Windows.Forms.Form frmContent = _centralHost.GetExtrasFrom(VALNEVIK.CSSInterface.ExtrasType.ExtraFields);
			frmContent.TopLevel = false;
			frmContent.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
			frmContent.AutoSize = true;
			frmContent.Dock = System.Windows.Forms.DockStyle.Fill;
			frmContent.Visible = true;
			this.panelCustomFields.Controls.Add(frmContent);
		}

		#endregion

		#region FILING CABINET

		public void LoadFilingCabinets()
		{
			try
			{
				// Add the filing cabinet table - 
				_dsFC = VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMGetFilingCabAllTDSet.GetAllDMFilingCabinets(true, true);

				this.gridFilingCabinet.SetDataBinding(_dsFC, "dtGetFilingCabAll");

				// Sort by name.
				GridEXSortKey key = new GridEXSortKey(gridFilingCabinet.RootTable.Columns["Name"], Janus.Windows.GridEX.SortOrder.Ascending);
				gridFilingCabinet.RootTable.SortKeys.Add(key);
			}
			catch ( Exception e )
			{
				MessageBox.Show( "LoadFilingCabinets : " + e.Message );
			}
		}

		private void gridFilingCabinet_SelectionChanged(object sender, System.EventArgs e)
		{	
			// A null key, when there is no current row, leaves the editor as it is.
			BePrimaryKey fcKey = GetSelectedFilingCabinetId();
					
			if (!fcKey.IsNull())
			{
				ShowEditFilingCabinet(fcKey);
			}	
		}

		private BePrimaryKey GetSelectedFilingCabinetId()
		{
			BePrimaryKey fcKey = BePrimaryKey.NULL_PRIMARY_KEY;

			GridEXRow row = gridFilingCabinet.GetRow();

			if (row != null)
			{
				// The key is parsed from the FilingCabinetId cell's text.
				fcKey = new BePrimaryKey(row.Cells["FilingCabinetId"].Text);
			}
			return fcKey;
		}

		public bool DeleteSelectedFilingCabinet()
		{
			bool boRet = false;
			BePrimaryKey fcKey = GetSelectedFilingCabinetId();
					
			if (!fcKey.IsNull())
			{
				FilingCabinet fc = new FilingCabinet(fcKey);

				// Deletion is offered only when the cabinet reports it can be deleted, and happens
				// only after Yes; the grid is then reloaded from the database.
				if ( fc.CanDelete() )
				{
					if ( DMMessageBox.ShowYesNoMessage(string.Format(Resources.Confirm_Delete_Filing_Cabinet_Format, fc.Name)) == DialogResult.Yes )
					{
						fc.DeleteFilingCabinet();
						LoadFilingCabinets();
					}
				}
				else
				{
					DMMessageBox.ShowMessage(Resources.Cannot_Delete_Filing_Cabinet);
				}
			}
			return boRet;
		}

		private void ShowEditFilingCabinet(BePrimaryKey fcKey)
		{
			// Returning when the editor already shows this cabinet avoids prompting again for the
			// same cabinet.
			if (fcKey == filingCabinetMaintainceControl.FilingCabinetKey)
			{
				return;
			}
			this.Cursor = Cursors.WaitCursor;
			bool proceed = true;
			// prompt to save changes in the current FC
			if (filingCabinetMaintainceControl.Modified)
			{
				if ( MessageBox.Show(this, Resources.FC_Setting_Save_Confirm_Msg, 
					Resources.Document_Manager, 
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
				{
					// Check the error first
					ErrorCollection err = filingCabinetMaintainceControl.ValidateControl();
					if (err.Count > 0)
					{
						DMMessageBox.ShowErrorMessage(err.GetAllErrorMessageString());
						 
						// Select filing cabinet of the control, because "Name" has error and users should see it.
						DoSelectFilingCabinet(filingCabinetMaintainceControl.FilingCabinetKey);
						proceed = false;
					}
					else
					{
						filingCabinetMaintainceControl.SaveFilingCabinet();
						LoadFilingCabinets();
					}
				}				
			}
			
			if ( proceed && !fcKey.IsNull() ) 
			{
				// Load the filing cabinet to the control				
				filingCabinetMaintainceControl.SetFilingCabinet(fcKey);

				// Make sure the correct filing cabinet is selected.
				VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DMGetFilingCabAllTDSet.dtGetFilingCabAllRow dr = _dsFC.GetFilingCabinetRow(fcKey);
				// The row is looked up in `_dsFC`, which may have just been reloaded, and the grid
				// is moved to the grid row bound to it.
				if ( dr != null )
				{
					GridEXRow gr = gridFilingCabinet.GetRow(dr);
					if ( gr != null )
					{
						gridFilingCabinet.MoveTo(gr);
					}
				}
			}

			this.Cursor = Cursors.Default;
		}

		/// <summary>
		/// Compares each row's FilingCabinetId text with fcKey.ToString() and moves to the first
		/// match; with no match the selection stays.
		/// </summary>
		protected void DoSelectFilingCabinet(BePrimaryKey fcKey)
		{
			GridEXRow[] rows = gridFilingCabinet.GetRows();

			foreach( GridEXRow gr in rows )
			{
				if (gr.Cells["FilingCabinetId"].Text == fcKey.ToString())
				{
					this.gridFilingCabinet.MoveTo(gr);
					return;
				}
			}
		}

		
		public bool SaveFilingCabinets()
		{
			bool boIn = true;

			ResetAllErrors();
			// Validation runs first; the save's own boolean then decides the result.
			ErrorCollection err = filingCabinetMaintainceControl.ValidateControl();
			if (err.Count > 0)
			{
				DisplayErrors(err);
				boIn = false;
			}
			else
			{
				if ( !filingCabinetMaintainceControl.SaveFilingCabinet() )
				{
					boIn = false;
				}
			}

			return boIn;
		}

		#endregion //--FILING CABINET

		#region DOCVIEW_EXTRAFIELD (for filing cabinet)

		/// <summary>
		/// The local extra field set is cleared before the system default view is read. Only its
		/// first row is used, and when there is none, _viewId is left as it was and the grids load
		/// from the empty set.
		/// </summary>
		public void LoadDocViewExtraFields()
		{
			DocViewEFInitialResourceText();
			this.tbViewName.Enabled = false;
			this._dsViewExtraField.Clear();

			// Load the system default view, which system use it for filing cabinet
			_dsExtraFieldView_orig = VALNEVIK.KM.BO.DMBusiness.TypedDataSet.ExtraFieldViewTDSet.GetSystemDefaultView();

			if ( _dsExtraFieldView_orig.ExtraFieldView.Count > 0 )
			{
				// system::This should be once row
				VALNEVIK.KM.BO.DMBusiness.TypedDataSet.ExtraFieldViewTDSet.ExtraFieldViewRow r
					= _dsExtraFieldView_orig.ExtraFieldView[0];

				this.tbViewName.Text = r.ViewName;
				_viewId = new BePrimaryKey(r.ExtraFieldViewId);

				// Convert the view extra field to DS(the dataset exclude the extrafield which is not assigned for view)
				ConvertViewExtraFieldColumnToDS(r);
			}

			LoadAvailableExtraFieldGrid();

			LoadViewFieldGrid();

		}

		private void DocViewEFInitialResourceText()
		{
			this.lbHeader.Text = Resources.Header_Setup_FC_View;
			this.lbViewName.Text = Resources.View_Name_Label;
			this.lbAvailSecurityGroup.Text = Resources.Available_Field_Cat_Label;
			this.lbFCSecuritySettings.Text = Resources.Show_Field_in_view_Label;
		}

		protected void ConvertViewExtraFieldColumnToDS(VALNEVIK.KM.BO.DMBusiness.TypedDataSet.ExtraFieldViewTDSet.ExtraFieldViewRow row)
		{
			// Slots run from 1 to MAX_NUM_EXTRA_FIELD inclusive. Each slot's field id comes from
			// `_dsExtraFieldView_orig`, and empty slots are skipped, so the local set holds only
			// fields assigned to the view.
			BePrimaryKey extraFieldId = BePrimaryKey.NULL_PRIMARY_KEY;

			// Put these column seting to the extra field dataset - _dsViewExtraField
			for (int i = 1; i <= VALNEVIK.KM.BO.DMBusiness.TypedDataSet.ExtraFieldViewTDSet.MAX_NUM_EXTRA_FIELD; i++)
			{
				extraFieldId = _dsExtraFieldView_orig.GetExtraFieldId(i);

				if (!extraFieldId.IsNull())
				{
					_dsViewExtraField.ExtraField.AddExtraFieldRow(extraFieldId.ToInt(), _dsExtraFieldView_orig.GetExtraFieldName(extraFieldId));
				}
			}

			// Accepting the changes leaves the loaded rows Unchanged, so they are not counted as
			// additions.
			_dsViewExtraField.AcceptChanges();
		}
		#endregion
	}
}
