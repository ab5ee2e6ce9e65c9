/*
 * Loads the global document manager settings into a tabbed editor, lets the user change them,
 * checks the input and writes it back to configuration. LoadGlobalSettings is the entry point: it
 * fetches a DMGlobalSettings object, fills the email, document type, file store and other pages,
 * and then sets _bInitialised so that grid selection changes start being handled. Document type
 * edits stay in memory. Picking another grid row validates the editor, copies its values into the
 * rows of _dsDocumentType and _dsDocTypeApplication, and then shows the new row;
 * _selectedDocumentTypeId and _rowDocTypePosition track the row being edited. File store values
 * are checked by ValidateFilestorePage and saved one configuration key at a time by
 * SaveFilestorePage, which stops at the first write that fails.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using VALNEVIK.KM.UI.CommonUI.Components;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.Lib.FileStore;
using VALNEVIK.KM.BO.DMBusiness;
using VALNEVIK.KM.UI.DMCentralPlugIn.Forms;

using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;

using FileStoreClient = VALNEVIK.KM.Lib.FileStore.FileStoreServer.FileStoreClient;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Controls
{
	/// <summary>
	/// Editor for the global document manager settings.
	/// </summary>
	public partial class GlobalSettingsControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Links each document type to an application and a visibility flag. LoadGlobalSettings
		/// replaces this set with the stored one, and StoreDocumentTypeInfo updates or adds rows in
		/// it.
		/// </summary>
		DMDocTypeApplicationTDSet _dsDocTypeApplication = new DMDocTypeApplicationTDSet();
		/// <summary>
		/// Id of the document type whose values the editor shows. It starts as the null key, so
		/// StoreDocumentTypeInfo returns without writing until a row has been shown.
		/// </summary>
		BePrimaryKey _selectedDocumentTypeId = BePrimaryKey.NULL_PRIMARY_KEY;
		ArrayList _aDeletedPrimaryKeys = new ArrayList();
		/// <summary>
		/// File store path as read by LoadFilestorePage; SaveFilestorePage compares the edited path
		/// with it to decide whether to tell the user the location changed.
		/// </summary>
		string _sOldFSLocation = string.Empty;

		DMExtraFieldTDSet _dsViewExtraField = new DMExtraFieldTDSet();
		BePrimaryKey _viewId = BePrimaryKey.NULL_PRIMARY_KEY;
		BePrimaryKey _employeeId = BePrimaryKey.NULL_PRIMARY_KEY;
		
		public GlobalSettingsControl()
		{
			// InitializeComponent creates the child controls, so it must run before anything below
			// sets their properties or captions.
			InitializeComponent();
			// Mono sizes an auto-sized control only by its children not anchored right, which cuts
			// the document type editor short; it keeps its designed size instead.
			ctrlDMDocumentTypes.AutoSize = false;

			InitialResourceText();

			// Errors stay visible without blinking and are reported against this control as their
			// container.
			enError.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			enError.ContainerControl = this;

			_centralHost = VALNEVIK.CSS.CssContext.Instance.Host;

            // The box is never editable here, but LoadGlobalSettings still sets its Checked state,
            // so it only displays the stored value.
            chkAllEmailApproved.Enabled = false;
		}

        public KMTabControl GlobalSettingMainTabControl
        {
            get { return tcGlobalSettings; }
        }

        public SetupPages CurrentTabPosition
        {
            get
            {
                return _curSetupPage;
            }
        }

        /// <summary>
        /// Maps the current setup page to its help topic id. A page not matched by any case keeps
        /// the id for the settings form as a whole.
        /// </summary>
        public string HelpId
        {
            get
            {
                string sHelpId = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMGlobalSettingsForm;

                switch (_curSetupPage)
                {
                    case SetupPages.FileStore:
                        sHelpId = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMGlobalSettingsForm_FileStore;
                        break;

                    case SetupPages.DocType:
                        sHelpId = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMGlobalSettingsForm_DocumentTypes;
                        break;

                    case SetupPages.Applications:
                        sHelpId = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMGlobalSettingsForm_Applications;
                        break;

                    case SetupPages.EmailSettings:
                        sHelpId = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMGlobalSettingsForm_EmailSettings;
                        break;

                    case SetupPages.DocLocations:
                        sHelpId = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMGlobalSettingsForm_DocLocations;
                        break;

                    case SetupPages.AuditTrail:
                        sHelpId = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMGlobalSettingsForm_AuditTrail;
                        break;

                    case SetupPages.DocCategoryFields:
                        sHelpId = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMGlobalSettingsForm_DocCategoryFields;
                        break;

                    case SetupPages.DocExtraFields:
                        sHelpId = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMGlobalSettingsForm_DocExtraFields;
                        break;

                    case SetupPages.FilingCabinets:
                        sHelpId = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMGlobalSettingsForm_FilingCabinets;
                        break;

                    case SetupPages.DocViewExtraFields:
                        sHelpId = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMGlobalSettingsForm_DocViewExtraFields;
                        break;

                    case SetupPages.EmployeeSettings:
                        sHelpId = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMGlobalSettingsForm_EmployeeSettings;
                        break;

                    case SetupPages.DocumentsDefaultSettings:
                        sHelpId = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMGlobalSettingsForm_DocumentsDefaultSettings;
                        break;
                }
                return sHelpId;
            }
        }
        
        /// <summary>
        /// Fills every caption from the localised Resources; it is called once from the
        /// constructor, after the controls exist.
        /// </summary>
        private void InitialResourceText()
        {
            chkShowReferenceNumber.Text = Resources.Global_Settings_Show_Reference_Number_In_Excel_Footer;
            
            // Email Setting
            tabpgEmailSettings.Text = Resources.Global_Settings_Email_Tab;
            gbExernalEmailSettings.Text = Resources.Global_Settings_External_Email;
            chkSaveExternalEmails.Text = Resources.Global_Settings_Save_email_DM;
            chkShowReferenceExternalEmail.Text = Resources.Global_Settings_Show_Email_Ref;
            chkAutoLinkSendEmail.Text = Resources.Global_Settings_Auto_Link_Email;
            chkAllEmailApproved.Text = Resources.Global_Settings_All_Email_Approved;
            gbDraftEmails.Text = Resources.Global_Settings_Save_Drafts;
            rbOptional.Text = Resources.Optional;
            rbMandatory.Text = Resources.Mandatory;
            rbNone.Text = Resources.None;
            lblDefaultEmailDocumentType.Text = Resources.Global_Settings_Default_Email_Type;
            gbRegisteredDomains.Text = Resources.Global_Settings_Registered_Domains;
            lblDomainRules.Text = Resources.Global_Settings_Registered_Domains_Text;
            lblDomainRules2.Text = Resources.Setting_DomainNote2;

            // High Volume Email Settings
            gbDefaultEmailAttachType.Text = Resources.Global_Settings_DefaultEmailAttachType;
            rbEmailAttachmentAsDocument.Text = Resources.Global_Settings_Document;
            rbEmailAttachmentBasedOnTeamEmail.Text = Resources.Global_Settings_AttachmentBasedOnTeamEmail;
            rbEmailAttachmentAsLink.Text = Resources.Global_Settings_Link;

            //Document types
            tabpgDocumenttypes.Text = Resources.Global_Settings_Doctype_Tab;

            // Document Locations section
            tabpgDocumentLocations.Text = Resources.Global_Settings_Document_Tab;
            gbCheckout.Text = Resources.Setting_Practice_Check_Out_Location_GroupBox;
            lbVALNEVIKLocationNote.Text = Resources.Settings_VALNEVIK_Location_Note;
            radVALNEVIKDefaultLocation.Text = Resources.Setting_VALNEVIK_Checkout_Location_Label;
            radPractiveCheckoutLocation.Text = Resources.Setting_Practice_Checkout_Location_Label;
            lbCheckoutLocationNote.Text = Resources.Setting_Checkout_Location_Note;
            gbExport.Text = Resources.Setting_Practice_Export_Location_Location_GroupBox;
            lbExportLocationNote.Text = Resources.Setting_Export_Location_Note;

            // File store.
            lbFSServer.Text = Resources.File_Store_Server_Label;
            lbFilestoreNote.Text = Resources.Filestore_Settings_Path_Notes;
            lbFilestore.Text = Resources.File_store_location_Label;
            lbSearchHeader.Text = Resources.SQL_time_Out_Header;
            lbSearchTimeout.Text = Resources.Search_SQL_time_Out_Label;
            lbSec.Text = Resources.seconds;

        }
		#region Global Settings Properties
		public DMGlobalSettings GlobalSettings
		{
			get { return _dmGlobalSettings; }
			set { _dmGlobalSettings = value; }
        }
        #endregion

        /// <summary>
        /// Fills all pages from stored settings. The order matters: GlobalSettings must be loaded
        /// before anything reads it, and _bInitialised is set last.
        /// </summary>
        public void LoadGlobalSettings()
        {
            LoadWelcomePage();

            // Every later step reads from this object, so it has to be loaded before any control
            // is filled.
            GlobalSettings = DMGlobalSettings.LoadGlobalSettings();

            chkSaveExternalEmails.Checked = GlobalSettings.SaveExternalEmails;
            chkShowReferenceExternalEmail.Checked = GlobalSettings.ShowExternalReference;
            chkAutoLinkSendEmail.Checked = GlobalSettings.AutoLinkSendEmail;

            chkAllEmailApproved.Checked = GlobalSettings.AllEmailRequireApproved;

            //Save draft email option
			rbMandatory.Checked = (GlobalSettings.SaveDraftEmail == DMGlobalSettings.SaveDraftEmailOption.Mandatory);
			rbOptional.Checked = (GlobalSettings.SaveDraftEmail == DMGlobalSettings.SaveDraftEmailOption.Optional);
			rbNone.Checked = (GlobalSettings.SaveDraftEmail == DMGlobalSettings.SaveDraftEmailOption.None);

            //Default email attachment option
            if (GlobalSettings.DefaultEmailAttachmentType == EmailAttachmentType.Document)
            {
                rbEmailAttachmentAsDocument.Checked = true;
            }
            else if (GlobalSettings.DefaultEmailAttachmentType == EmailAttachmentType.BasedOnTeamEmail)
            {
                rbEmailAttachmentBasedOnTeamEmail.Checked = true;
            }
            else
            {
                rbEmailAttachmentAsLink.Checked = true;
            }

            PopulateEmailDocumentTypes();
            txtRegisteredDomains.Text = GlobalSettings.RegisteredEmailDomains;
            txtDefaultCheckOutLocation.Text = GlobalSettings.DefaultCheckoutLocation;
            txtDefaultExportLocation.Text = GlobalSettings.DefaultExportLocation;

            // Check out and export location
            if (GlobalSettings.DefaultCheckoutLocation == string.Empty)
            {
                radVALNEVIKDefaultLocation.Checked = true;
            }
            else
            {
                radPractiveCheckoutLocation.Checked = true;
            }

            // Shown as raw text; ValidateDocumentLocation later requires it to convert to 30 or
            // more.
            tbDaysToDelete.Text = DMConfiguration.GetConfigurationValue("DM_DELETE_LOG_FILE_AFTER_X_DAYS");   

            LoadDocumentTypes();
            ctrlDMDocumentTypes.LoadApplicationList(GlobalSettings);

            _dsDocTypeApplication = DMDocTypeApplicationTDSet.GetDocTypeApplication();
            
            gridDocumentTypes.MoveFirst();

            GridEXRow firstRow = gridDocumentTypes.GetRow();
            if (firstRow != null)
            {
                PopulateDocumentTypes(firstRow);
            }

            LoadFilestorePage();
            LoadApplicationPage();
            LoadAuditTrail();
            LoadCustomCategories();
            LoadCustomFields();
            LoadFilingCabinets();
            LoadDocViewExtraFields();
            LoadEmployeeSettings();
            LoadDocumentsDefaultSettings();

            // Moving the grid while loading raises SelectionChanged, and the handler ignores it
            // until this flag is set; otherwise it would validate and store an editor that is not
            // yet filled.
            _bInitialised = true;
        }

		#region Load Welcome Page
		private void LoadWelcomePage()
		{
		}
		#endregion

		#region Load File Store
		/// <summary>
		/// Reads the server, both ports, the optimising flag, the path and the search timeout. Any
		/// exception is only logged, so controls not yet reached keep their previous text.
		/// </summary>
		protected void LoadFilestorePage()
		{
			try
			{
				tbFSServer.Text = CentralConfiguration.GetConfigurationValue("DMFileStoreServer");
				tbFSPort.Text = CentralConfiguration.GetConfigurationValue("DMFileStoreServerPort");
				tbISPort.Text = CentralConfiguration.GetConfigurationValue("DMIndexingServicePort");
				string sUseIndexOptimizing = CentralConfiguration.GetConfigurationValue("DMUseIndexingOptimize");
				// Only the exact string "1" ticks the box; any other stored value, including an
				// empty one, leaves it clear.
				chkIndexOptimising.Checked = (sUseIndexOptimizing == "1");

				tbFileStore.Text = DocumentManager.DMFileStorePath();
				_sOldFSLocation = tbFileStore.Text;

                // Search Timeout
                tbSearchTimeout.Text = DMConfiguration.GetConfigurationValue("DM_SEARCH_SQL_TIMEOUT");
			}
			catch (Exception ex)
			{
                ValnevikLog.Error("LoadFileStorePage. Error: " + ex.Message);
			}
		} 
		#endregion

        #region Validation
        /// <summary>
        /// Checks every file store field and collects all problems instead of stopping at the
        /// first. Each error is keyed by a control name so DisplayErrors can place it.
        /// </summary>
        protected ErrorCollection ValidateFilestorePage()
        {
            ErrorCollection errors = new ErrorCollection();

            string sFileStore = tbFileStore.Text.Trim();
            string sFSServer = tbFSServer.Text.Trim();
            string sFSPort = tbFSPort.Text.Trim();
            string sISPort = tbISPort.Text.Trim();
            if (sFSServer == string.Empty)
            {
                errors.Add(tbFSServer.Name, Resources.Global_Settings_File_Store_Server_Blank);
            }
            if (sFSPort == string.Empty)
            {
                errors.Add(tbFSPort.Name, Resources.Global_Settings_File_Port_Blank);
            }
            else
            {
                // Text that converts to zero or less is rejected; for example "0" or "-5" adds the
                // negative-port error.
                int port = StringUtil.ConvertToInt32_NoException(sFSPort);
                if (port <= 0)
                {
                    errors.Add(tbFSPort.Name, Resources.Global_Settings_File_Port_Negative);
                }
            }

            if (sISPort == string.Empty)
            {
                errors.Add(tbISPort.Name, Resources.Global_Settings_Index_Port_Blank);
            }
            else
            {
                int port = StringUtil.ConvertToInt32_NoException(sISPort);
                if (port <= 0)
                {
                    errors.Add(tbISPort.Name, Resources.Global_Settings_Index_Port_Invalid);
                }
            }
            if (sFileStore == string.Empty)
            {
                errors.Add(tbFileStore.Name, Resources.Global_Settings_File_Store_Directory_Blank);
            }
            string sSearchTimeout = tbSearchTimeout.Text.Trim();
            if (sSearchTimeout == string.Empty)
            {
                // The timeout error is placed against the seconds label, and the same message is
                // used for a blank value and for a value of zero or less.
                errors.Add(lbSec.Name, Resources.Global_Settings_SearchTimeout_Blank);
            }
            else
            {
                int nSearchTimeout = VALNEVIK.KM.Lib.Core.Util.StringUtil.ConvertToInt32_NoException(sSearchTimeout);
                if (nSearchTimeout <= 0)
                {
                    errors.Add(lbSec.Name, Resources.Global_Settings_SearchTimeout_Blank);
                }
            }
            return errors;
        }

        /// <summary>
        /// The days-to-delete value must convert to 30 or more; "29" adds an error and "30" passes.
        /// </summary>
        protected ErrorCollection ValidateDocumentLocation()
        {
            ErrorCollection errors = new ErrorCollection();
            string sDaysToDelete = tbDaysToDelete.Text.Trim();
            int daysToDelete = VALNEVIK.KM.Lib.Core.Util.StringUtil.ConvertToInt32_NoException(sDaysToDelete);
            if (daysToDelete <= 29)
            {
                errors.Add(tbDaysToDelete.Name, Resources.Global_Settings_DaysToDelete);
            }
            return errors;
        }
        #endregion
		#region Save Filestore Page
		/// <summary>
		/// Validates the page first; if there are any errors it shows them and returns false
		/// without writing anything. Otherwise each key is written in its own try block. The first
		/// failure shows a message and returns false, and keys written before it stay saved.
		/// </summary>
		public bool SaveFilestorePage()
		{

			string sFileStore = tbFileStore.Text.Trim();
			string sFSServer = tbFSServer.Text.Trim();
			string sFSServerPort = tbFSPort.Text.Trim();
			string sISPort = tbISPort.Text.Trim();
			string sUseIndexOptimizing = chkIndexOptimising.Checked ? "1" : "0";

            bool bSave = true;
            ResetAllErrors();
            ErrorCollection errors = ValidateFilestorePage();
            if (errors.Count > 0)
            {
                DisplayErrors(errors);
                bSave = false;
            }
            else
            {
                // FileStore Location
                try
                {
                    // The path is saved under the DMFileStore key, while LoadFilestorePage reads
                    // it back through DocumentManager.DMFileStorePath.
                    CentralConfiguration.SetConfigurationValue("DMFileStore", sFileStore);
                    // The notice appears only when the saved path differs from the one read at
                    // load time.
                    if (_sOldFSLocation != sFileStore)
                    {
                        DMMessageBox.ShowMessage(Resources.MSG_DM_FileStoreLocation_Changed);
                    }
                }
                catch (Exception x)
                {
                    DMMessageBox.ShowErrorMessage(this, "Fail to update Docuemnt Manager filestore location\nReason : " + x.Message);
                    return false;
                }

                // FileStore Server name
                try
                {
                    CentralConfiguration.SetConfigurationValue("DMFileStoreServer", sFSServer);
                }
                catch (Exception x)
                {
                    DMMessageBox.ShowErrorMessage(this, "Fail to update Docuemnt Manager filestore server\nReason : " + x.Message);
                    return false;
                }
                //filestore  port
                try
                {
                    CentralConfiguration.SetConfigurationValue("DMFileStoreServerPort", sFSServerPort);
                }
                catch (Exception x)
                {
                    DMMessageBox.ShowErrorMessage(this, "Fail to update Docuemnt Manager filestore server port\nReason : " + x.Message);
                    return false;
                }

                int iFSServerPort = StringUtil.ConvertToInt32_NoException(sFSServerPort);
                // In file store server mode the running client is pointed at the new server and
                // port at once; in any other mode only the stored configuration changes.
                if (FileStoreManager.GetInstance().CurrentFileStoreMode == FileStoreManager.FileStoreMode.FILESTORE_SERVER_MODE)
                {
                    ((FileStoreClient)FileStoreManager.GetInstance().FileStore).SetFileStoreServer(sFSServer, iFSServerPort);
                }

                //Indexing Service port
                try
                {
                    CentralConfiguration.SetConfigurationValue("DMIndexingServicePort", sISPort);
                }
                catch (Exception x)
                {
                    DMMessageBox.ShowErrorMessage(this, "Fail to update Docuemnt Manager Indexing Service Port\nReason : " + x.Message);
                    return false;
                }

                //Use indexing optimisation flag
                try
                {
                    CentralConfiguration.SetConfigurationValue("DMUseIndexingOptimize", sUseIndexOptimizing);
                }
                catch (Exception x)
                {
                    DMMessageBox.ShowErrorMessage(this, "Fail to update Use Indexing Optimization flag\nReason : " + x.Message);
                    return false;
                }

                // Search Timeout
                string sSearchTimeout = tbSearchTimeout.Text.Trim();
                int iSearchTimeout = StringUtil.ConvertToInt32_NoException(sSearchTimeout);
                try
                {
                    // Unlike the keys above, which go to CentralConfiguration, the search timeout
                    // is stored through DMConfiguration.
                    DMConfiguration.SetConfigurationValue("DM_SEARCH_SQL_TIMEOUT", sSearchTimeout);
                }
                catch (Exception x)
                {
                    DMMessageBox.ShowErrorMessage(this, "Fail to update Docuemnt Manager Search Timeout\nReason : " + x.Message);
                    return false;
                }                                
            }
                                        
			return bSave;
		} 
		#endregion

		#region Document Types Tab
		/// <summary>
		/// Binds the grid to the DocumentTypes table of the settings dataset, so the grid and
		/// StoreDocumentTypeInfo work on the same rows. It then sorts by the first column and shows
		/// the first row in the editor.
		/// </summary>
		private void LoadDocumentTypes()
		{
			_dsDocumentType = GlobalSettings.DocumentTypesDS;
			
			gridDocumentTypes.SetDataBinding(_dsDocumentType, "DocumentTypes");

			GridEXSortKey sortKey = new GridEXSortKey(gridDocumentTypes.RootTable.Columns[0], Janus.Windows.GridEX.SortOrder.Ascending);
			gridDocumentTypes.RootTable.SortKeys.Add(sortKey);

			gridDocumentTypes.MoveFirst();

			ResetAllErrors();

			GridEXRow row = gridDocumentTypes.GetRow();
			if (row != null)
				PopulateDocumentTypes(row);
		}

		/// <summary>
		/// Copies one grid row into the editor and records it as the row being edited. DBNull in
		/// the name or description cells becomes an empty string through ToString. The b_active
		/// cell must hold a bool, because the cast throws on any other value.
		/// </summary>
		private void PopulateDocumentTypes(GridEXRow row)
		{
			_selectedDocumentTypeId = GetDocumentTypeId(row);
			// Kept so that SelectionChanged can move the grid back here if validation of this row
			// fails.
			_rowDocTypePosition = gridDocumentTypes.Row;
			string sDocumentType = row.Cells["DocumentType"].Value.ToString();
			string sDetails = row.Cells["vc_description"].Value.ToString();
			// 06/06/06: hideous BOOLEAN from database table.
			bool bActivated = (bool)row.Cells["b_active"].Value;

			ctrlDMDocumentTypes.Active = bActivated;

			// Find the application type
			DMDocTypeApplicationTDSet.ApplicationTypeRow appTypeRow = _dsDocTypeApplication.GetDocTypeRow(_selectedDocumentTypeId);
			if (appTypeRow != null)
			{
				BePrimaryKey pk = BePrimaryKey.NULL_PRIMARY_KEY;

				// Only a positive id counts as an application. The -1 that StoreDocumentTypeInfo
				// writes for "no application", or 0, becomes the null key.
				if (appTypeRow.ApplicationID > 0)
				{
					pk = new BePrimaryKey(appTypeRow.ApplicationID);
				}

				
				ctrlDMDocumentTypes.SetDocumentType(_selectedDocumentTypeId, sDocumentType, sDetails, bActivated, appTypeRow.DMVisible, pk);
			}
			else
			{
				// A type with no link row is shown as not visible to the document manager and with
				// no application.
				ctrlDMDocumentTypes.SetDocumentType(_selectedDocumentTypeId, sDocumentType, sDetails, bActivated, false, BePrimaryKey.NULL_PRIMARY_KEY);
			}
		}


		/// <summary>
		/// Runs only after loading ends, and only when a different type is selected and no deletion
		/// is in progress.
		/// </summary>
		private void gridDocumentTypes_SelectionChanged(object sender, System.EventArgs e)
		{
			if (!_bInitialised)
			{
				return;
			}

			GridEXRow row = gridDocumentTypes.GetRow();
			if (row == null) return;

			BePrimaryKey selectedDocTypeId = GetDocumentTypeId(row);

			ErrorCollection errors = new ErrorCollection();

			if (selectedDocTypeId != null
				&& selectedDocTypeId != _selectedDocumentTypeId
				&& !_deleteDocumentType)
			{
				ResetAllErrors();
				errors = ValidateDocumentTypeInfo();
				if (errors.Count > 0)
				{
					DisplayErrors(errors);
					// Moving back raises this handler again, but the row id then equals
					// _selectedDocumentTypeId, so nothing more happens and the user stays on the
					// invalid row.
					gridDocumentTypes.MoveTo(_rowDocTypePosition);
				}
				else
				{
					// This must come before PopulateDocumentTypes, which replaces
					// _selectedDocumentTypeId; done the other way round, the old editor values
					// would be written to the newly selected type.
					StoreDocumentTypeInfo(_selectedDocumentTypeId);

					PopulateDocumentTypes(row);
				}
			}
		}

		/// <summary>
		/// Compares the name and description ignoring case and surrounding spaces, and compares the
		/// active flag. A null description or null active flag on either row always counts as a
		/// change. For example, "Invoice " and "INVOICE" with equal descriptions and flags give
		/// false.
		/// </summary>
		private bool HasRowChanged(DocumentTypesTDSet.DocumentTypesRow typeRow, DocumentTypesTDSet.DocumentTypesRow typeRowCompare)
		{
			bool bChange = false;

			if (typeRow.vc_name.ToUpper().Trim() != typeRowCompare.vc_name.ToString().ToUpper().Trim()
				|| typeRow.Isvc_descriptionNull()
				|| typeRowCompare.Isvc_descriptionNull()
				|| typeRow.vc_description.ToUpper().Trim() != typeRowCompare.vc_description.ToString().ToUpper().Trim()
				|| typeRow.Isb_activeNull()
				|| typeRowCompare.Isb_activeNull()
				|| typeRow.b_active != typeRowCompare.b_active)
			{
				bChange = true;
			}

			return bChange;
		}
		
		/// <summary>
		/// Writes the editor values back to the in-memory datasets for the given type; the null key
		/// writes nothing. If the document type row is missing, that part is skipped, but the
		/// application link is still written.
		/// </summary>
		private void StoreDocumentTypeInfo(BePrimaryKey pkDocTypeId)
		{
		    if(pkDocTypeId.IsNull())
				return;

			// Sotre document type
			DocumentTypesTDSet.DocumentTypesRow dtRow  = _dsDocumentType.GetDocTypeRow(pkDocTypeId);
			if (dtRow != null)
			{
				dtRow.vc_description = ctrlDMDocumentTypes.Details;
				dtRow.vc_name = ctrlDMDocumentTypes.DocumentTypeName;
				dtRow.b_active = ctrlDMDocumentTypes.Active;
			}


            //Store Document Type and Applicatoin
            DMDocTypeApplicationTDSet.ApplicationTypeRow row =_dsDocTypeApplication.GetDocTypeRow(pkDocTypeId);

           
            // -1 stands for "no application", which PopulateDocumentTypes turns back into the null
            // key.
            int appId = -1;
            if (ctrlDMDocumentTypes.CurrentApplicationKey.IsNull() == false)
            {
                appId = ctrlDMDocumentTypes.CurrentApplicationKey.ToInt();
            }

            bool visibleToDM = ctrlDMDocumentTypes.VisibleToDocumentManager;

            if (row != null)
            {
                // Update document type linkage


                row.DMVisible = visibleToDM;
                row.ApplicationID = appId;
            }
            else
            {
                // Add document type linkage
                _dsDocTypeApplication.ApplicationType.AddApplicationTypeRow(pkDocTypeId.ToInt(), appId, visibleToDM, string.Empty, string.Empty, string.Empty, BePrimaryKey.NULL_PRIMARY_KEY.ToInt());
            }
                   
            // Commits the link set so its rows lose their pending-change state; the document type
            // rows edited above are not committed here.
            _dsDocTypeApplication.AcceptChanges();
		}

        /// <summary>
        /// Returns the null key when no row is selected, whereas GetDocumentTypeId returns a null
        /// reference for a null row.
        /// </summary>
        private BePrimaryKey GetCurrentDocumentTypeId()
        {
            BePrimaryKey currentPK = BePrimaryKey.NULL_PRIMARY_KEY;
            GridEXRow row = gridDocumentTypes.GetRow();
            if (row != null)
            {
                currentPK = GetDocumentTypeId(row);
            }
            return currentPK;
        }

        private BePrimaryKey GetDocumentTypeId(GridEXRow row)
        {
            int key = 0;
            BePrimaryKey selectedDocTypeId = null;
            if (row != null)
            {
                // The id cell must hold an int; the unboxing cast throws for any other type.
                key = (int)row.Cells["id"].Value;
                selectedDocTypeId = new BePrimaryKey(key);

            }
            return selectedDocTypeId;
        }

		/// <summary>
		/// Opens the new-type dialog with the current settings. Only an OK result stores the type
		/// and refreshes the grid, and cancelling changes nothing.
		/// </summary>
		private void btnAddDocumentType_Click(object sender, System.EventArgs e)
		{
			DMDocumentTypesForm ctrl = new DMDocumentTypesForm(GlobalSettings);
			
			
			if (ctrl.ShowDialog() == DialogResult.OK)
			{
				StoreNewDocumentType( ctrl.DocumentTypesName
					, ctrl.Details
					, ctrl.Active
					, ctrl.ApplicationID
					, ctrl.VisibleToDM
					, ctrl.ApplicationName);

			
				gridDocumentTypes.Refresh();
			}

		}
        #endregion
        }

		
}
