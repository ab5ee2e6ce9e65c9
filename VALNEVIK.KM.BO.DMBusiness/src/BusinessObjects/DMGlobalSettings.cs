/*
 * Holds the document-management global settings in memory. LoadData reads each value from
 * DMConfiguration keys and loads the document-type and application datasets; the properties let
 * callers change them; and the Save methods write groups of them back. Nothing is persisted until
 * a Save method runs, and each one covers only its own group: email settings, document locations,
 * or per-application defaults. Some held values, such as IsReferenceNumberShownInFooter and the
 * document type description, details, active flag and ID, are written by none of these methods.
 */
using System;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    public class DMGlobalSettings
    {
        /// <summary>
        /// Stored by name rather than by number: SaveEmailSettings writes the name, and LoadData
        /// matches it back case-insensitively.
        /// </summary>
        public enum SaveDraftEmailOption
        {
            None = 0,
            Mandatory = 1,
            Optional = 2,
        }

        bool _bSaveExternalEmails;
        bool _bExternalReference;
        bool _bAutoLinkSendEmail;
        bool _bAllEmailRequireApproved;
        SaveDraftEmailOption _saveDraftEmail;
        string _sDefaultEmailDocType;
        /// <summary>
        /// These empty-string defaults only last until LoadData, which overwrites them with
        /// whatever GetConfigurationValue returns.
        /// </summary>
        string _sRegisteredDomains = string.Empty;
        string _sDefaultCheckoutLocation = string.Empty;
        string _sDefaultExportLocation = string.Empty;
        string _sDoctypeDescription = string.Empty;
        string _sDoctypeDetails = string.Empty;
        bool _bDoctypeActive;
        DMApplicationListSet _dsApp;
        DMDocTypeApplicationTDSet _dsDocTypeAppMap;
        DocumentTypesTDSet _dsDocumentTypes;
        /// <summary>
        /// Starts as NULL_PRIMARY_KEY, and no method here loads or saves it.
        /// </summary>
        VALNEVIK.KM.Lib.Core.BePrimaryKey _pkDocumnetTypeID = VALNEVIK.KM.Lib.Core.BePrimaryKey.NULL_PRIMARY_KEY;
        bool _isReferenceNumberShownInFooter;

        /// <summary>
        /// A new instance holds defaults (false, None, empty strings, null datasets) until LoadData
        /// runs; LoadGlobalSettings performs both steps.
        /// </summary>
        public DMGlobalSettings()
        {
        }

        public void LoadData()
        {
            // Each boolean is read under the key shown. SaveEmailSettings writes back the first
            // four of these keys, but not the footer flag read below.
            _bSaveExternalEmails = VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.GetConfigurationBooleanValue("DM_PROFILE_ON_SEND");
            _bExternalReference = VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.GetConfigurationBooleanValue("EXTERNAL_EMAILS_REFERENCE");
            _bAutoLinkSendEmail = VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.GetConfigurationBooleanValue("DM_AUTO_LINK_SEND_EMAIL");
            _bAllEmailRequireApproved = VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.GetConfigurationBooleanValue("DM_ALL_EMAIL_REQUIRE_APPROVED");
            _isReferenceNumberShownInFooter = VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.GetConfigurationBooleanValue("DM_ShowReferenceNumberInMsExcelFooter");
            // The stored code is upper-cased and compared with the upper-cased enum names, so
            // "optional" and "OPTIONAL" both map to Optional. Any other text, including an empty
            // string, falls through to None.
            string sSaveCode =VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.GetConfigurationValue("DM_PROFILE_ON_SAVE").ToUpper();

            if (sSaveCode == DMGlobalSettings.SaveDraftEmailOption.Mandatory.ToString().ToUpper())
            {
                _saveDraftEmail = SaveDraftEmailOption.Mandatory;
            }
            else if (sSaveCode == DMGlobalSettings.SaveDraftEmailOption.Optional.ToString().ToUpper())
            {
                _saveDraftEmail = SaveDraftEmailOption.Optional;
            }
            else
            {
                // NONE
                _saveDraftEmail = SaveDraftEmailOption.None;
            }

            _sDefaultEmailDocType = VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.GetConfigurationValue("DEFAULT_EMAIL_DOCTYPE");
            _sRegisteredDomains = VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.GetConfigurationValue("EMAIL_REGISTERED_DOMAINS");
            _sDefaultCheckoutLocation = VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.GetConfigurationValue("DMCheckoutLocation");
            _sDefaultExportLocation = VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.GetConfigurationValue("DEFAULT_EXPORT_LOCATION");
            // Read through its own DMConfiguration helper, but saved by SaveEmailSettings under
            // the key "DefaultEmailAttachmentType" as the enum name.
            DefaultEmailAttachmentType = VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.GetDefaultEmailAttachmentType();
            // Order matters. LoadDefaultEmailDoctype has no catch, so a failure there ends
            // LoadData before the applications load. A failure in LoadApplicationtypes is only
            // logged.
            LoadDefaultEmailDoctype();
            LoadApplicationtypes();
        }

        public bool IsReferenceNumberShownInFooter
        {
            set { _isReferenceNumberShownInFooter = value; }
            get { return _isReferenceNumberShownInFooter; }
        }

        /// <summary>
        /// TRUE - Save external emails as new documents
        /// FALSE - do not save external emails
        /// </summary>
        public bool SaveExternalEmails
        {
            set { _bSaveExternalEmails = value; }
            get { return _bSaveExternalEmails; }
        }

        /// <summary>
        /// TRUE - show where the reference goes.
        /// FALSE - do not show selection
        /// </summary>
        public bool ShowExternalReference
        {
            set { _bExternalReference = value; }
            get { return _bExternalReference; }
        }

        /// <summary>
        /// TRUE - use email subject to link profiled emails, 
        /// FALSE - search subject for document ids to link profiled emails.
        /// </summary>
        public bool AutoLinkSendEmail
        {
            set { _bAutoLinkSendEmail = value; }
            get { return _bAutoLinkSendEmail; }
        }

        /// <summary>
        /// TRUE - all profiled email are saved as saved status
        /// FALSE - all profiled email are save as draft status
        /// </summary>
        public bool AllEmailRequireApproved
        {
            set { _bAllEmailRequireApproved = value; }
            get { return _bAllEmailRequireApproved; }
        }

        public SaveDraftEmailOption SaveDraftEmail
        {
            set { _saveDraftEmail = value; }
            get { return _saveDraftEmail; }
        }

        public EmailAttachmentType DefaultEmailAttachmentType { get; set; }

        public string DefaultEmailDocumentType
        {
            get { return _sDefaultEmailDocType; }
            set { _sDefaultEmailDocType = value; }
        }

        /// <summary>
        /// Filled by LoadDefaultEmailDoctype from GetDocumentTypes. It is separate from
        /// DefaultEmailDocumentType, which is a plain configuration string.
        /// </summary>
        public DocumentTypesTDSet DocumentTypesDS
        {
            get { return _dsDocumentTypes; }
            set { _dsDocumentTypes = value; }
        }

        public string RegisteredEmailDomains
        {
            set { _sRegisteredDomains = value; }
            get { return _sRegisteredDomains; }
        }

        public string DefaultCheckoutLocation
        {
            set { _sDefaultCheckoutLocation = value; }
            get { return _sDefaultCheckoutLocation; }
        }

        public string DefaultExportLocation
        {
            set { _sDefaultExportLocation = value; }
            get { return _sDefaultExportLocation; }
        }

        public string DocumentTypeDescription
        {
            set { _sDoctypeDescription = value; }
            get { return _sDoctypeDescription; }
        }

        public string DocumentTypeDetails
        {
            set { _sDoctypeDetails = value; }
            get { return _sDoctypeDetails; }
        }

        public bool DocumentTypeActive
        {
            set { _bDoctypeActive = value; }
            get { return _bDoctypeActive; }
        }

        public VALNEVIK.KM.Lib.Core.BePrimaryKey DocumentTypeID
        {
            set { _pkDocumnetTypeID = value; }
            get { return _pkDocumnetTypeID; }
        }

        /// <summary>
        /// Null if the application list failed to load on a new instance. SaveApplications reads
        /// its Application table directly.
        /// </summary>
        public DMApplicationListSet Applications
        {
            set { _dsApp = value; }
            get { return _dsApp; }
        }

        public static DMGlobalSettings LoadGlobalSettings()
        {
            DMGlobalSettings oGlobalSettings = new DMGlobalSettings();
            oGlobalSettings.LoadData();
            return oGlobalSettings;
        }

        /// <summary>
        /// The result replaces _dsDocumentTypes outright; any exception from GetDocumentTypes
        /// propagates to LoadData's caller.
        /// </summary>
        void LoadDefaultEmailDoctype()
        {
            _dsDocumentTypes = VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocumentTypesTDSet.GetDocumentTypes();
        }

        /// <summary>
        /// Failures are logged at Error level and swallowed, so _dsApp keeps its previous value,
        /// which is null on a fresh instance.
        /// </summary>
        void LoadApplicationtypes()
        {
            try
            {
                _dsApp = DMApplicationListSet.GetApplicationList();
            }
            catch (Exception e)
            {
                VALNEVIK.KM.Lib.Core.ValnevikLog.Error("LoadApplicationTypes : " + e.Message);
            }
        }

        /// <summary>
        /// Fills _dsDocTypeAppMap from GetDocTypeApplication, logging and swallowing any failure in
        /// the same way as LoadApplicationtypes.
        /// </summary>
        void LoadDocTypesApplicationMapping()
        {
            try
            {
                _dsDocTypeAppMap = DMDocTypeApplicationTDSet.GetDocTypeApplication();
            }
            catch (Exception e)
            {
                VALNEVIK.KM.Lib.Core.ValnevikLog.Error("LoadApplicationTypes : " + e.Message);
            }
        }

        /// <summary>
        /// Save email settings to database and its cache
        /// </summary>
        public bool SaveEmailSettings()
        {
            // bSaved never changes, so the method either returns true or throws after logging at
            // Debug level.
            bool bSaved = true;

            try
            {
                // Each key is written by its own call. If one throws, the keys before it keep
                // their new values and the rest are not written.
                VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.SetConfigurationBooleanValue("DM_PROFILE_ON_SEND", _bSaveExternalEmails);
                VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.SetConfigurationBooleanValue("EXTERNAL_EMAILS_REFERENCE", _bExternalReference);
                VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.SetConfigurationBooleanValue("DM_AUTO_LINK_SEND_EMAIL", _bAutoLinkSendEmail);
                VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.SetConfigurationBooleanValue("DM_ALL_EMAIL_REQUIRE_APPROVED", _bAllEmailRequireApproved);
                string sSaveOption = string.Empty;

                // Any value outside the three defined members, such as a cast integer 5, is saved
                // as "None", matching how LoadData treats unknown text.
                if (_saveDraftEmail == SaveDraftEmailOption.Mandatory)
                {
                    sSaveOption = SaveDraftEmailOption.Mandatory.ToString();
                }
                else if (_saveDraftEmail == SaveDraftEmailOption.Optional)
                {
                    sSaveOption = SaveDraftEmailOption.Optional.ToString();
                }
                else
                {
                    sSaveOption = SaveDraftEmailOption.None.ToString();
                }

                VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.SetConfigurationValue("DM_PROFILE_ON_SAVE", sSaveOption);
                VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.SetConfigurationValue("DEFAULT_EMAIL_DOCTYPE", _sDefaultEmailDocType);
                VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.SetConfigurationValue("EMAIL_REGISTERED_DOMAINS", _sRegisteredDomains);
                // Written as the enum member's name via ToString.
                VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DMConfiguration.SetConfigurationValue("DefaultEmailAttachmentType", DefaultEmailAttachmentType.ToString());
            }
            catch (Exception e)
            {
                VALNEVIK.KM.Lib.Core.ValnevikLog.Debug("Saving email settings: " + e.Message);
                throw e;
            }

            return bSaved;
        }

        /// <summary>
        /// Save document locations to database and its cache
        /// </summary>
        public bool SaveDocLocations()
        {
            bool bSaved = true;

            // Only these two keys are written; the location properties are otherwise held only in
            // memory.
            try
            {
                DMConfiguration.SetConfigurationValue("DMCheckoutLocation", _sDefaultCheckoutLocation);
                DMConfiguration.SetConfigurationValue("DEFAULT_EXPORT_LOCATION", _sDefaultExportLocation);
            }
            catch (Exception e)
            {
                VALNEVIK.KM.Lib.Core.ValnevikLog.Debug("Saving document locations: " + e.Message);
                throw e;
            }

            return bSaved;
        }

        public bool SaveApplications()
        {
            bool bSaved = true;

            try
            {
                // If _dsApp is null, reading its Application table raises NullReferenceException,
                // which the catch below logs and rethrows. Rows are saved one at a time, so a
                // failure partway leaves the earlier rows saved.
                foreach (DMApplicationListSet.ApplicationRow oRow in this._dsApp.Application)
                {
                    VALNEVIK.KM.Lib.Core.BePrimaryKey pkApplicationID = new VALNEVIK.KM.Lib.Core.BePrimaryKey(oRow.ApplicationID);
                    VALNEVIK.KM.Lib.Core.BePrimaryKey pkDefaultDocTypeID = VALNEVIK.KM.Lib.Core.BePrimaryKey.NULL_PRIMARY_KEY;
                    // A default document type is sent only when the column is non-null and greater
                    // than zero. For example, 7 becomes key 7, while null, 0 or -1 are all sent as
                    // NULL_PRIMARY_KEY.
                    if (!oRow.IsDefaultDocumentTypeIdNull())
                    {
                        if (oRow.DefaultDocumentTypeId > 0)
                        {
                            pkDefaultDocTypeID = new VALNEVIK.KM.Lib.Core.BePrimaryKey(oRow.DefaultDocumentTypeId);
                        }
                    }
                    // Open mode and default document type are saved together per application id,
                    // with one call per row.
                    DMApplicationListSet.SaveDefaultOpenMode(pkApplicationID, oRow.DefaultOpenMode, pkDefaultDocTypeID);
                }
            }
            catch (Exception e)
            {
                VALNEVIK.KM.Lib.Core.ValnevikLog.Debug("Saving applications: " + e.Message);
                throw e;
            }

            return bSaved;
        }


    }
}
