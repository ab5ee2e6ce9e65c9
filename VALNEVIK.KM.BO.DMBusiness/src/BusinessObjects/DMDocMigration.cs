/*
 * Migrates existing documents into the document store and records each attempt in a journal in the
 * database. A caller first configures an instance (Init, filing cabinets, application and document
 * type sets, excluded extensions, folder mapping setup). It then calls SetupBeforeMigration to
 * stamp the run time and open the report, and passes documents one at a time to a Migrate…Doc
 * method. For file-store documents, a FileStoreDocInfo is first filled per folder level by
 * UpdateClientSetupDirInfo or UpdateContactSetupDirInfo. Each migrate call checks the journal,
 * copies the file under a GUID name, creates the record, and logs success or a coded exception
 * against the run time, which the report methods query later.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;

using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;
using VALNEVIK.KM.Lib.Core.Util;

using VALNEVIK.AF.Core.DataObjects.Documents;
using VALNEVIK.AF.Core.BusinessLogic.Documents;


#pragma warning restore 1750, 1591, 1573, 1570, 1587
namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects {
    public class DMDocMigration {
        #region Variable Declaration

        /// <summary>
        /// Error codes written to the exception journal by AddDocumentMigratedException.
        /// GenerateExceptionReport lists journal entries for the run with their error text.
        /// </summary>
        public static string MERROR_FILE_NOT_FOUND = "FILE_NOT_FOUND";
        public static string MERROR_CLIENT_CODE_NOT_FOUND = "CLIENT_CODE_NOT_FOUND";
        public static string MERROR_CONTACT_NOT_FOUND = "CONTACT_NOT_FOUND";
        public static string MERROR_FAIL_TO_COPY = "FAIL_TO_COPY";
        public static string MERROR_UNKNOWN_ERROR = "UNKNOWN_ERROR";

        /// <summary>
        /// Employee key passed to AddNewDocumentToDB and to the audit trail for every migrated
        /// document.
        /// </summary>
        private BePrimaryKey _employeeKey = BePrimaryKey.NULL_PRIMARY_KEY;
        private DocumentManagementMode _docManagementMode;
        private DocumentsTabViewMode _docmentsTabViewMode;
         /// <summary>
         /// Startup path and the client and contact creation formulas are loaded only by Init, and
         /// only in directory view. The directory-view branches of the Update…SetupDirInfo methods
         /// split the formulas, so Init must run first in that mode.
         /// </summary>
         private string _documentCreationStartupPath;
         private string _clientDocsAlgorithm;
        private string _contactDocsAlgorithm;
        private string _AOClientTable = string.Empty;
        private bool _bDoc_VPM_Assignments = true;
        private bool _bDoc_Clients = true;
        private bool _bDoc_Contacts = true;
        private bool _bMigratedClosedContacts = false;
        private bool _bUseVPMDocTitle = true;

        /// <summary>
        /// Cabinet used for every document from MigrateCentralDBDoc. Reset leaves it untouched,
        /// unlike the client and contact cabinets below.
        /// </summary>
        private BePrimaryKey _defaultCentralFilingCabinet = BePrimaryKey.NULL_PRIMARY_KEY;
        private DataMigrationSetupTDSet _dsDataMigrationSetup = new DataMigrationSetupTDSet();

        private BePrimaryKey _defaultAssignmentTypeFilingCabinet = BePrimaryKey.NULL_PRIMARY_KEY;

        private BePrimaryKey _defaultClientFilingCabinet = BePrimaryKey.NULL_PRIMARY_KEY;
        private string _docStartUpLocation_Client = string.Empty;
        private BePrimaryKey _defaultContactFilingCabinet = BePrimaryKey.NULL_PRIMARY_KEY;
        private string _docStartUpLocation_Contact = string.Empty;
        private BePrimaryKey _authorId = BePrimaryKey.NULL_PRIMARY_KEY;

        private ApplicationDocumentTypeMapSet _dsAppDocTypeMapping = new ApplicationDocumentTypeMapSet();
        private DMApplicationListSet _dsApplication = new DMApplicationListSet();
        private BePrimaryKey _otherAppId = BePrimaryKey.NULL_PRIMARY_KEY;
        /// <summary>
        /// These two sets have no initial value. They must be assigned through AllFileExtAppSet and
        /// DocTypeAppMappingSet before GetDocumentTypeIdFromExt runs, because that method
        /// dereferences both.
        /// </summary>
        private ApplicationFileExtTDSet _dsAllFileExt;
        private DMDocTypeApplicationTDSet _dsDocTypeApp;

        private FileExtNotMigratedTDSet _dsFileExtNotMigrated = new FileExtNotMigratedTDSet();


        private DocMigrateFilingCabinetExtraFieldMapTDSet _dsFilingCabinetExtraValueMapping = new DocMigrateFilingCabinetExtraFieldMapTDSet();
        private DMMigrationMappingProfileTDSet _dsMigrationMappingProfile = new DMMigrationMappingProfileTDSet();
        #endregion

        public string AOClientTable { get => _AOClientTable; set => _AOClientTable = value; }

        #region Client / Contact Directory Mapping Setup (Support DirectoryView only)
        public DMMigrationMappingProfileTDSet GetClientDirMapping(BePrimaryKey MapId)
        {
            // The cached profile is cleared first. A null key, a lookup that does not return
            // exactly one row, or a thrown exception therefore all return null, not the previous
            // profile.
            _dsMigrationMappingProfile = null;
            if (!MapId.IsNull())
            {
                try
                {
                    DMMigrationMappingProfileTDSet ds =
                        DMMigrationMappingProfileTDSet.GetDMMigrationMappingProfile(MapId);
                    if (ds.DMMigrationMappingProfile.Count == 1)
                    {
                        _dsMigrationMappingProfile = ds;
                    }
                }
                catch (Exception e)
                {
                    // Failures are only logged, and the caller sees them as a null result.
                    ValnevikLog.Debug("DMDocMigration.GetClientDirMapping: " + e.Message);
                }

            }
            return _dsMigrationMappingProfile;
        }

        public void UpdateClientDirMapping( string sMapXML )
        {
            try
            {
                // The client directory mapping is always stored under key 1 with a fixed profile
                // name. The contact mapping below uses key 2, so each kind has exactly one stored
                // profile. Exceptions are logged and not rethrown.
                BePrimaryKey MapId = new BePrimaryKey("1");
                DMMigrationMappingProfileTDSet.SetDMMigrationMappingProfile(MapId, "DefaultClientsDirMapping", sMapXML);
               
            }
            catch (Exception e)
            {
                ValnevikLog.Debug("DMDocMigration.UpdateClientDirMapping: " + e.Message);
            }
        }

        public void UpdateContactDirectoryMapping(string mapXml)
        {
            try
            {
                BePrimaryKey MapId = new BePrimaryKey("2");
                DMMigrationMappingProfileTDSet.SetDMMigrationMappingProfile(MapId, "DefaultContactsDirMapping", mapXml);
            }
            catch (Exception e)
            {
                ValnevikLog.Debug("DMDocMigration.UpdateContactDirectoryMapping: " + e.Message);
            }
            
        }
        #endregion

        #region Constructor
        public DMDocMigration() 
        { 
        }
        #endregion

        #region Public Interface

        /// <summary>
        /// Clears the per-run setup: setup tables, client and contact cabinets and locations,
        /// author, type mapping, excluded extensions, cabinet extra-field mappings and the mapping
        /// profile. Flags, view mode, management mode, employee key, central cabinet and
        /// application sets keep their values. Init is the method that restores the flags.
        /// </summary>
        public void Reset()
        {
            _dsDataMigrationSetup = new DataMigrationSetupTDSet();
            _defaultAssignmentTypeFilingCabinet = BePrimaryKey.NULL_PRIMARY_KEY;

            _defaultClientFilingCabinet = BePrimaryKey.NULL_PRIMARY_KEY;
            _docStartUpLocation_Client = string.Empty;
            _defaultContactFilingCabinet = BePrimaryKey.NULL_PRIMARY_KEY;
            _docStartUpLocation_Contact = string.Empty;
            _authorId = BePrimaryKey.NULL_PRIMARY_KEY;

            _dsAppDocTypeMapping = new ApplicationDocumentTypeMapSet();
            _dsFileExtNotMigrated = new FileExtNotMigratedTDSet();
            _dsFilingCabinetExtraValueMapping = new DocMigrateFilingCabinetExtraFieldMapTDSet();
            
            _filingCabinetExtraFieldMapData.Clear();

            _dsMigrationMappingProfile = new DMMigrationMappingProfileTDSet();
        }

        public void Init()
        {
            // The view mode read from configuration decides which branch the Update…SetupDirInfo
            // methods take later: formula-driven in directory view, profile-driven otherwise.
            _docmentsTabViewMode = GetDmDocumentsTabViewMode();
            DocManagementMode = DocumentManagementMode.VPM;
            _bDoc_VPM_Assignments = true;
            _bDoc_Clients = true;
            _bDoc_Contacts = true;
            _bMigratedClosedContacts = false;
            _bUseVPMDocTitle = true;

            // Outbound source later sets the outbound flag passed to AddNewDocumentToDB. Complete
            // status makes CreateDocumentInDB mark the initial version as complete and sent.
            DocumentSource = DefaultSource.Outbound;
            DocStatus   = DocumentStatus.Complete;
            if (_docmentsTabViewMode == DocumentsTabViewMode.DirectoryView)
            {

                DocumentsBusinessLogic documentsBusinessLogic = new DocumentsBusinessLogic(BoInit.DMConnectionString);
                _documentCreationStartupPath = documentsBusinessLogic.GetDocumentCreationStartupPath();
                _documentCreationStartupPath = documentsBusinessLogic.GetDocumentCreationStartupPath();
                _clientDocsAlgorithm = documentsBusinessLogic.GetDocumentCreationClientFormula(DocumentTabViewMode.ViewMode.DirectoryView);
                _contactDocsAlgorithm = documentsBusinessLogic.GetDocumentCreationContactFormula(DocumentTabViewMode.ViewMode.DirectoryView);


               // In directory view, client and contact documents both start from the same
               // configured creation path.
               DocumentStartUpLocation_Client = _documentCreationStartupPath;
               DocumentStartUpLocation_Contact = _documentCreationStartupPath;
                 
            }
        }

        public DocumentManagementMode DocManagementMode { get => _docManagementMode; set => _docManagementMode = value; }
        public BePrimaryKey EmployeeKey { get => _employeeKey; set => _employeeKey = value; }

        public DocumentsTabViewMode DmDocumentsTabViewMode { get => _docmentsTabViewMode; set => _docmentsTabViewMode = value; }

        public bool IsMigrate_VPM_Assignments_Doc { get => _bDoc_VPM_Assignments; set => _bDoc_VPM_Assignments = value; }

        public bool IsMigrate_Clients_Doc { get => _bDoc_Clients; set => _bDoc_Clients = value; }

        public bool IsMigrate_Contacts_Doc { get => _bDoc_Contacts; set => _bDoc_Contacts = value; }

        public bool IsMigratedClosedContacts { get => _bMigratedClosedContacts; set => _bMigratedClosedContacts = value; }

        public bool IsUseVPMDocTitle { get => _bUseVPMDocTitle; set => _bUseVPMDocTitle = value; }


        public BePrimaryKey DefaultCentralFilingCabinet { get => _defaultCentralFilingCabinet; set => _defaultCentralFilingCabinet = value; }

        public BePrimaryKey DefaultAssignmentTypeFilingCabinet { get => _defaultAssignmentTypeFilingCabinet; set => _defaultAssignmentTypeFilingCabinet = value; }

        public BePrimaryKey DefaultClientFilingCabinet { get => _defaultClientFilingCabinet; set => _defaultClientFilingCabinet = value; }

        public string DocumentStartUpLocation_Client { get => _docStartUpLocation_Client; set => _docStartUpLocation_Client = value; }

        /// <summary>
        /// Rebuilds the client setup table from a backslash-separated creation string, one row per
        /// non-blank segment. Levels are numbered from 1 and skip blanks, so "\[CC]\[AC]" gives
        /// level 1 Client Code and level 2 Assignment Type, never a level for the empty leading
        /// segment.
        /// </summary>
        public void CreateDefaultClientDocDirLevel(string sDocCreationString)
        {
            DataMigrationSetup.ClientSetup.Clear();
            string[] aryItems =sDocCreationString.Split('\\');
            int nIndex = 1;
            string sDirFilingItem;
            string sMapToDMField;
            foreach (string sItem in aryItems)
            {
                if (sItem.Trim() != string.Empty)
                {
                    sDirFilingItem = TranslateDocCreationStringItemToDirFilingInfo(sItem, false);
                    sMapToDMField = GetDefaultMapsToDMField(sDirFilingItem);
                    // For the "[AC]" segment the chain gives Assignment Type, then Filing Cabinet,
                    // then true, so that row is flagged as needing a folder-to-cabinet mapping.
                    // "[CC]" gives Client Code and needs none.
                    bool bMappingRequired = IsDMFieldRequireMapping(sMapToDMField);

                    DataMigrationSetup.ClientSetup.AddClientSetupRow(
                        nIndex, 
                        sDirFilingItem,
                        sMapToDMField,   
                        DataMigrationSetupTDSet.GetMappingCompletedText(bMappingRequired, false),
                        DataMigrationSetupTDSet.GetRequireMappingText(bMappingRequired)
                        );
                    nIndex++;
                }
            }
            // AcceptChanges marks the rebuilt rows as unchanged, so later edits to the mapping can
            // be told apart from the defaults.
            DataMigrationSetup.ClientSetup.AcceptChanges();
        }

        public BePrimaryKey DefaultContactFilingCabinet { get => _defaultContactFilingCabinet; set => _defaultContactFilingCabinet = value; }

        public string DocumentStartUpLocation_Contact { get => _docStartUpLocation_Contact; set => _docStartUpLocation_Contact = value; }

        /// <summary>
        /// Same as the client version but fills ContactSetup, and "[CN]" is translated as Contact
        /// Name, not Client Name.
        /// </summary>
        public void CreateDefaultContactDocDirLevel(string sDocCreationString)
        {
            DataMigrationSetup.ContactSetup.Clear();
            string[] aryItems = sDocCreationString.Split('\\');
            int nIndex = 1;
            string sDirFilingItem;
            string sMapToDMField;
            foreach (string sItem in aryItems)
            {
                if (sItem.Trim() != string.Empty)
                {
                    sDirFilingItem = TranslateDocCreationStringItemToDirFilingInfo(sItem, true);
                    sMapToDMField = GetDefaultMapsToDMField(sDirFilingItem);    
                    bool bMappingRequired = IsDMFieldRequireMapping(sMapToDMField);

                    DataMigrationSetup.ContactSetup.AddContactSetupRow(
                        nIndex, sDirFilingItem, sMapToDMField, 
                        DataMigrationSetupTDSet.GetMappingCompletedText(bMappingRequired, false),
                        DataMigrationSetupTDSet.GetRequireMappingText(bMappingRequired));
                    nIndex++;
                }
            }
            DataMigrationSetup.ContactSetup.AcceptChanges();
        }

        /// <summary>
        /// Matching ignores surrounding spaces and case, so " [cc] " gives "Client Code". Any token
        /// not listed, including free text between separators, becomes "Other".
        /// </summary>
        public static string TranslateDocCreationStringItemToDirFilingInfo(string sVPMItem, bool bContactMode)
        {
            string sDirFiling = "Other";
            switch (sVPMItem.Trim().ToUpper())
            {
                case "[CC]":
                    sDirFiling = "Client Code";
                    break;
                case "[PP]":
                    sDirFiling = "Partner Name";
                    break;
                case "[CN]":
                    if (bContactMode)
                    {
                        sDirFiling = "Contact Name";
                    }
                    else  // bContactMode = false for Client
                    {
                        sDirFiling = "Client Name";
                    }
                    break;
                case "[AC]":
                    sDirFiling = "Assignment Type";
                    break;
                default:
                    sDirFiling = "Other";
                    break;
            }
            return sDirFiling;
        }


        /// <summary>
        /// Only the four listed directory items have a default DM field. Every other input, such as
        /// "Partner Name" or "Other", maps to "None". Matching here is exact and case-sensitive.
        /// </summary>
        public static string GetDefaultMapsToDMField(string sDirFilingItem)
        {
            string sMapToDMField = "None";
            switch (sDirFilingItem)
            {
                case "Client Code":
                    sMapToDMField = "Client Code";
                    break;
                case "Client Name":
                    sMapToDMField = "Client Name";
                    break;
                case "Contact Name":
                    sMapToDMField = "Contact Name";
                    break;
                case "Assignment Type":
                    sMapToDMField = "Filing Cabinet";
                    break;
                case "Document Year":
                    sMapToDMField = "Extra Field";
                    break;
                default:
                    break;
            }
            return sMapToDMField;
        }

        /// <summary>
        /// Returns true for the fields that need a per-folder lookup table (cabinet, extra field,
        /// client or contact name). "Client Code" is false because it is resolved directly by code
        /// lookup, and "None" needs nothing.
        /// </summary>
        public static bool IsDMFieldRequireMapping(string sMapToDMField)
        {
            bool bMapCompleted = false;
            if (sMapToDMField == "Filing Cabinet")
            {
                bMapCompleted = true;
            }
            else if (sMapToDMField == "Extra Field" )
            {
                bMapCompleted = true;
            }
            else if (sMapToDMField == "Client Name")
            {
                bMapCompleted = true;
            }
            else if (sMapToDMField == "Contact Name")
            {
                bMapCompleted = true;
            }
            return bMapCompleted;
        }

        public BePrimaryKey AuthorId { get => _authorId; set => _authorId = value; }

        public DefaultSource DocumentSource { get; set; }
        public DocumentStatus DocStatus { get; set; }

        public BePrimaryKey OtherAppId { get => _otherAppId; set => _otherAppId = value; }

        public ApplicationDocumentTypeMapSet AppDocTypeMappingSet
        {
            get { return _dsAppDocTypeMapping; }
            set { _dsAppDocTypeMapping = value; }
        }

        public ApplicationFileExtTDSet AllFileExtAppSet
        {
            get { return _dsAllFileExt; }
            set { _dsAllFileExt = value; }
        }

        public DMDocTypeApplicationTDSet DocTypeAppMappingSet
        {
            get { return _dsDocTypeApp; }
            set { _dsDocTypeApp = value; }
        }

        public DMApplicationListSet ApplicationSet
        {
            get { return _dsApplication; }
            set { _dsApplication = value; }
        }


        /// <summary>
        /// Resolves a document type from an extension with or without a leading dot: ".pdf" and
        /// "pdf" both look up "pdf". An extension with no registered application falls back to
        /// OtherAppId. The result is NULL_PRIMARY_KEY when no mapping row exists or when no type
        /// for that application has the mapped name.
        /// </summary>
        public BePrimaryKey GetDocumentTypeIdFromExt(string sExt)
        {
            BePrimaryKey docTypeId = BePrimaryKey.NULL_PRIMARY_KEY;

            if (sExt.StartsWith("."))
            {
                 sExt = sExt.Substring(1, sExt.Length - 1);
            }

            BePrimaryKey appId = _dsAllFileExt.GetApplicationIdForExtension(sExt);

            if ( appId.IsNull() )
            {
                appId = _otherAppId; // use Other as default 
            }

            // for an ext, its Application has one and only mapped Document Type
            ApplicationDocumentTypeMapSet.MappingRow [] rows = 
                _dsAppDocTypeMapping.Mapping.Select(string.Format("{0}={1}", "ApplicationId", appId)) as ApplicationDocumentTypeMapSet.MappingRow [];
            if ( rows.Length > 0 )
            {
                string sDocTypeName = rows[0].DocumentTypeName;

                DMDocTypeApplicationTDSet.ApplicationTypeRow [] appRows = _dsDocTypeApp.GetDocTypeRowByApplicationId(new BePrimaryKey(appId) );

                // The mapping gives a type name, not an id, so the id is found by matching that
                // name among the types linked to the same application.
                foreach ( DMDocTypeApplicationTDSet.ApplicationTypeRow appRow in appRows )
                {
                    if ( sDocTypeName == appRow.DocumentTypeName )
                    {
                        docTypeId = new BePrimaryKey(appRow.DocumentTypeId);
                        break;
                    }
                }
            }
            return docTypeId;
        }

        public FileExtNotMigratedTDSet FileExtNotMigratedSet
        {
           get { return _dsFileExtNotMigrated; }
        }

        public DocMigrateFilingCabinetExtraFieldMapTDSet FilingCabinetExtraValueMappingSet
        {
           get { return _dsFilingCabinetExtraValueMapping; }
        }

        /// <summary>
        /// Keyed by the filing cabinet id as an int, holding each cabinet's extra-field set.
        /// Callers fill it through the property. CreateDocumentInDB reads it once per document, and
        /// Reset clears it.
        /// </summary>
        private System.Collections.Hashtable _filingCabinetExtraFieldMapData = new System.Collections.Hashtable();
        public System.Collections.Hashtable FilingCabinetExtraFieldMapData
        {
           get { return _filingCabinetExtraFieldMapData; }
        }

        /// <summary>
        /// Returns null when the cabinet has no entry. CreateDocumentInDB then passes null extra
        /// fields, unless overrides cause a new set to be built.
        /// </summary>
        public FilingCabinetExtraFieldsTDSet GetFilingCabinetExtraFieldMappingData(int filingCabinetId)
        {
            FilingCabinetExtraFieldsTDSet mappingData = null;
            if (_filingCabinetExtraFieldMapData.Contains(filingCabinetId))
            {
                mappingData = _filingCabinetExtraFieldMapData[filingCabinetId] as FilingCabinetExtraFieldsTDSet;
            }

            return mappingData;
        }

        /// <summary>
        /// Removing a missing id is a no-op.
        /// </summary>
        public void RemoveFilingCabinetExtraFieldMappingData(int filingCabinetId)
        {
            if (_filingCabinetExtraFieldMapData.Contains(filingCabinetId))
            {
                _filingCabinetExtraFieldMapData.Remove(filingCabinetId);
            }

        }

        /// <summary>
        /// Holds the client and contact level setup rows, the assignment-type-to-cabinet map and
        /// the per-level mapping data that the migrate methods read.
        /// </summary>
        public DataMigrationSetupTDSet DataMigrationSetup { get => _dsDataMigrationSetup; }

        #endregion
        #region Data Preperation for Migration
        /// <summary>
        /// Reads the DocumentTabViewMode configuration key. DocumentView is the default when there
        /// is no row, no result or a database error. Any stored value other than "DocumentView"
        /// (case-insensitive) selects DirectoryView.
        /// </summary>
        private DocumentsTabViewMode GetDmDocumentsTabViewMode()
        {
            DocumentsTabViewMode docmentsTabViewMode = DocumentsTabViewMode.DocumentView;
            try
            {
                SqlParameter param1 = new SqlParameter("keyname", System.Data.SqlDbType.VarChar);
                param1.Size = 50;
                param1.Value = "DocumentTabViewMode";

                DataSet d1 = DAC.ExecSP(BoInit.DMConnectionString, "GN_GetConfigurationValues", param1);
                DataRow dr = null;

                if (d1 != null)
                {
                    if (d1.Tables[0].Rows.Count >= 1)
                        dr = d1.Tables[0].Rows[0];
                    if (dr != null)
                    {
                        if (dr["keyvalue"].ToString().ToUpper() == "DocumentView".ToUpper())
                        {
                            docmentsTabViewMode = DocumentsTabViewMode.DocumentView;
                        }
                        else
                        {
                            docmentsTabViewMode = DocumentsTabViewMode.DirectoryView;

                        }
                    }
                }
            }
            catch (DACException e)
            {
                ValnevikLog.Debug("DMDocMigration.GetDmDocumentsTabViewMode: " + e.Message);
            }
            return docmentsTabViewMode;
        }
        #endregion
        #region Migrate Doc
        #region Migrated Journal
        /// <summary>
        /// Must run before any document is migrated. It stamps the run time that every journal row,
        /// the report file name, the exception list and the statistics are keyed on.
        /// </summary>
        public VALNEVIK.KM.Lib.Core.Util.ErrorCollection SetupBeforeMigration()
        {
            VALNEVIK.KM.Lib.Core.Util.ErrorCollection errors = new VALNEVIK.KM.Lib.Core.Util.ErrorCollection();
            _dtMigrated = DateTime.Now;
            string sMigrationReportFileName = GetMigrationReportFileName();
            _migrationReport = new MigrationReport(sMigrationReportFileName);
            try
            {
                // A blank write probes that the report location is writable. A failure comes back
                // as an error message for the caller instead of an exception.
                _migrationReport.Write(" ", true);
            }
            catch (Exception e)
            {
                string strErr = string.Format("Fail to write into migration report '{0}.\nReason : {1}\n\nWould you please to change the location of migration report and make sure you have full access on that location.",  sMigrationReportFileName, e.Message);
                errors.Add(strErr);
            }
            return errors;
        }

        /// <summary>
        /// Looks up the journal by the full source path. A null or DBNull result means not
        /// migrated. Database errors are logged and rethrown, so a failed check stops the calling
        /// migrate method instead of risking a duplicate.
        /// </summary>
        public static bool IsDocumentMigrated(string sFileName)
        {
             bool bMigrated = false;
            try
            {
                SqlParameter [] param = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pIsDocMigrated");

                param[0].Value = sFileName;

                object el = DAC.ExecSPScalar(BoInit.DMConnectionString, "DM_pIsDocMigrated", param);

                if ( el != null && el != DBNull.Value)
                {
                    bMigrated = (bool)el;
                }
            }

            catch (DACException e)
            {
                VALNEVIK.KM.Lib.Core.ValnevikLog.Debug("SqlException DMDocument.IsDocumentMigrated: " + e.Message);
                throw e;
            }
            return bMigrated;

        }

        /// <summary>
        /// Records a success against the current run time and source. Failures are only logged, so
        /// a document can be created without a journal row and be migrated again on a later run.
        /// </summary>
        public void AddDocumentMigrated( string sFileName, MigratedFrom migratedFrom )
        {
            try
            {
                SqlParameter[] param = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pAddDocMigrated");

                param[0].Value = sFileName;
                param[1].Value = _dtMigrated;
                param[2].Value = GetMigratedFromText(migratedFrom);
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pAddDocMigrated", param);
            }
            catch (DACException e)
            {
                ValnevikLog.Debug("DMDocMigration.AddDocumentMigrated: " + e.Message);
            }
        }

        /// <summary>
        /// Gives the stored source label for the journal. A value outside the listed members is
        /// stored as "Unknown".
        /// </summary>
        public string GetMigratedFromText(MigratedFrom migratedFrom)
        {
            string sText = "Unknown";
            switch (migratedFrom)
            {
                case MigratedFrom.DB_Assignment:
                    sText = "DB_Assignment";
                    break;
                case MigratedFrom.DB_SingleView_DOC:
                    sText = "DB_SingleView_DOC";
                    break;
                case MigratedFrom.DB_VPM_DOC:
                    sText = "DB_VPM_DOC";
                    break;
                case MigratedFrom.FS_Client:
                    sText = "FS_Client";
                    break;
                case MigratedFrom.FS_Contact:
                    sText = "FS_Contact";
                    break;
            }
            return sText;
        }


        /// <summary>
        /// Stores the source path, run time, one of the MERROR codes and the source label. Like
        /// AddDocumentMigrated, it swallows database errors after logging.
        /// </summary>
        public void AddDocumentMigratedException(string sFileName, string migrationErrorCode, MigratedFrom migratedFrom)
        {
            try
            {
                SqlParameter[] param = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pAddDocMigratedException");

                param[0].Value = sFileName;
                param[1].Value = _dtMigrated;
                param[2].Value = migrationErrorCode;
                 param[3].Value = GetMigratedFromText(migratedFrom);
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pAddDocMigratedException", param);
            }
            catch (DACException e)
            {
                ValnevikLog.Debug("DMDocMigration.AddDocumentMigratedException: " + e.Message);
            }
        }
        #endregion


        /// <summary>
        /// Copies the file into the store under a fresh GUID name that keeps the original
        /// extension, so "a.docx" becomes a GUID followed by ".docx". It then creates the database
        /// record. Only failures are journalled here; callers record successes.
        /// </summary>
        public ErrorCollection DMMigrateDocument(string sImportFileName, string sDocTitle, BePrimaryKey fcKey, BePrimaryKey contactId,
            BePrimaryKey assignmentId, DocMigrateExtraValueSet dsOverrideExtraValue, MigratedFrom migrateFrom)
        {
            ErrorCollection errors = new ErrorCollection();
            string sFileExt = Path.GetExtension(sImportFileName);
            string sDocFileName = System.Guid.NewGuid().ToString();
            sDocFileName += sFileExt;
            DateTime dtCreated = DateTime.Now;
            try
            {
                FileInfo f = new System.IO.FileInfo(sImportFileName);
                // The source file's creation time becomes the document's creation date. If it
                // cannot be read, the current time is used.
                dtCreated = f.CreationTime;
            }
            catch (System.Exception)
            { }
            string sNewLocation = string.Empty;

            // CopyFile fills sNewLocation with the store location, which is passed on as the
            // document's sub path.
            if (DocumentManager.CopyFile(sImportFileName, sDocFileName, false, ref sNewLocation))
            {
                string sSubPath = sNewLocation;
                errors = CreateDocumentInDB(sDocFileName, sSubPath, sDocTitle, dtCreated, contactId, fcKey, assignmentId, sFileExt, dsOverrideExtraValue);
                if (errors.Count > 0)
                {
                    // Any error from record creation is journalled as UNKNOWN_ERROR against the
                    // original source path, not the GUID name.
                    AddDocumentMigratedException(sImportFileName, MERROR_UNKNOWN_ERROR, migrateFrom);
                }
            }
            else
            {
                AddDocumentMigratedException(sImportFileName, MERROR_FAIL_TO_COPY, migrateFrom);
                errors.Add(string.Format("Fail to copy file {0} to File Store - {1}", sImportFileName, sDocFileName));
            }

            return errors;
        }

        /// <summary>
        /// Builds the record for one copied file: the type comes from the extension, and the extra
        /// fields come from the cabinet mapping, with any per-document overrides merged over a
        /// copy.
        /// </summary>
        protected ErrorCollection CreateDocumentInDB(string sFileName, string sSubPath, string sTitle,
            DateTime dtCreated, BePrimaryKey contactId, BePrimaryKey fcKey, BePrimaryKey assignmentId,
            string ext, DocMigrateExtraValueSet dsOverrideExtraValue)
        {
            DMDocument doc = new DMDocument();
            doc.Title = sTitle;
            doc.FilingCabinetId = fcKey;
            doc.CentralContactId = contactId;
            doc.CentralAssignmentId = assignmentId;
            doc.DocumentTypeId = GetDocumentTypeIdFromExt(ext);

            // make sure pass complete set of extra field : is asset by mapping, is category of fields
            FilingCabinetExtraFieldsTDSet dsExtraFields = GetFilingCabinetExtraFieldMappingData(fcKey.ToInt() );
            // The override set is merged only when it has rows. Database-sourced migrations pass
            // null, so they get the cabinet mapping as stored.
            if ( dsOverrideExtraValue != null && dsOverrideExtraValue.ExtraData.Count > 0 )
            {
                dsExtraFields = GetOverrideExtraFieldValueSet(dsExtraFields, dsOverrideExtraValue);
            }
            ErrorCollection errors = doc.AddNewDocumentToDB(EmployeeKey, AuthorId, sFileName, sSubPath,
                dsExtraFields, false, null, (DocumentSource == DefaultSource.Outbound), false, false, dtCreated, DocStatus);
            
            // The audit trail entry and the version status update run only after the record was
            // added without errors, and both use the initial version id.
            if (errors.Count == 0 )
            {
               DMAuditTrail.AddAuditTrail(doc.DocumentId, DMDocument.INITIAL_VERSION, "Migration", EmployeeKey, DateTime.Now);
               if (DocStatus == DocumentStatus.Complete)
                  UpdateMigratedDocumentVersionStatus(doc.DocumentId, DMDocument.INITIAL_VERSION);
            }
            return errors;
        }

        /// <summary>
        /// Starts from a copy of the cabinet's mapped extra fields, so the shared mapping data
        /// stays unchanged between documents. A field already present gets its value replaced: the
        /// value id for a category, the text otherwise. A field not present is appended as a new
        /// linked row. When the cabinet has no mapping data, it starts from an empty set.
        /// </summary>
        private FilingCabinetExtraFieldsTDSet GetOverrideExtraFieldValueSet(FilingCabinetExtraFieldsTDSet dsOrig_ExtraFields, 
            DocMigrateExtraValueSet dsOverrideExtraValue)
        {
            // Copy duplicates the mapped set, so changes below never reach the shared entry in
            // FilingCabinetExtraFieldMapData.
            FilingCabinetExtraFieldsTDSet dsOutput = dsOrig_ExtraFields != null ? dsOrig_ExtraFields.Copy() as FilingCabinetExtraFieldsTDSet : new FilingCabinetExtraFieldsTDSet();

            foreach ( DocMigrateExtraValueSet.ExtraDataRow dr in dsOverrideExtraValue.ExtraData )
            {
                BePrimaryKey extraId = new BePrimaryKey(dr.ExtraFieldId);
                FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow inputRow = dsOutput.GetExtraFieldDetail(extraId);
                if ( inputRow != null )
                {
                    if ( inputRow.IsCategory )
                    {
                        inputRow.CategoryValueIds = dr.ExtraValueId.ToString();
                    }
                    else
                    {
                        inputRow.CategoryValue = dr.ExtraValueData;
                    }
                }
                else
                {
                    string sSingleValueLabel = string.Empty;
                    bool bIsCategory = dr.IsCategory;
                    int nLevel = 0;
                    string sLinkedExtraValueTitle = string.Empty;
                    bool bIsAssetByMapping = false;
                    bool bIsAssetByCrossDefault = false;
                    string sSingleValue = dr.ExtraValueData;
                    string sCategoryValueIds = dr.ExtraValueId.ToString();
                    
                    int nIndex = 0;
                    string sCategoryValue = string.Empty;
                  

                    // New rows get level 0, no asset flags and an empty label. Both the single
                    // value and the category value id string come from the override row, so the
                    // same row serves category and plain fields.
                    dsOutput.LinkedExtraFields.AddLinkedExtraFieldsRow( 
                       dr.ExtraFieldId,
                       sSingleValueLabel,
                       bIsCategory,
                       nLevel,
                       sLinkedExtraValueTitle,
                       bIsAssetByMapping, 
                       bIsAssetByCrossDefault,
                       sSingleValue,
                       sCategoryValueIds,
                       nIndex,
                       sCategoryValue );
                }

                dsOutput.LinkedExtraFields.AcceptChanges();
            }

            return dsOutput;
        }

        /// <summary>
        /// Marks the version Complete and sent today. Any exception from the update is swallowed
        /// and reported only as false.
        /// </summary>
        private bool UpdateMigratedDocumentVersionStatus(BePrimaryKey docId, BePrimaryKey verId)
        {
            bool bOK = false;
            DocumentVersionInfo x = new DocumentVersionInfo(docId, verId);
            x.DocumentStatus = DocumentStatus.Complete;
            x.SentDate = System.DateTime.Today;
            x.IsSent = true;
            try
            {
                x.UpdateToDB();
                bOK = true;
            }
            catch (Exception)
            { }
            return bOK;
        }

        /// <summary>
        /// Checks run in order: file present, not already journalled, extension not excluded. A
        /// missing file is journalled as FILE_NOT_FOUND and returns Error. Already-migrated and
        /// skipped files return early without any journal write, so skipped files are checked again
        /// on every run.
        /// </summary>
        public MigrationResult MigrateAssignmentDoc(
            DocMigrateAssignmentDocTDSetSet.DocumentsRow docRow, ErrorCollection errors)
        {
            MigrationResult result = MigrationResult.Error;
            string sFileName = docRow.FileName;
            if (!File.Exists(sFileName))
            {
                AddDocumentMigratedException(sFileName, MERROR_FILE_NOT_FOUND, MigratedFrom.DB_Assignment);
            }
            else 
            {
                if( IsDocumentMigrated(sFileName) )
                {
                    result = MigrationResult.AlreadyMigrated;
                    return result;
                }
                else if (FileExtNotMigratedSet.IsFileExtensionNotMigrate(Path.GetExtension(sFileName)))
                {
                    result = MigrationResult.Skipped;
                    return result;
                }

                BePrimaryKey assignmentId = new BePrimaryKey(docRow.AssignmentId);
                BePrimaryKey contactId = new BePrimaryKey(docRow.ContactId);
                // The filing cabinet comes from the assignment-type mapping in the setup tables,
                // and the assignment id is carried onto the document.
                BePrimaryKey fcKey = DataMigrationSetup.GetFilingCabinetKeyByAssignmentType(docRow.AssignmentTypeId);
                string sDocTitle = string.Empty;

                // The description becomes the title only when the flag is on and it is non-blank.
                // Otherwise "C:\x\Letter.doc" gives the title "Letter".
                if (IsUseVPMDocTitle && !docRow.IsDescriptionNull() && docRow.Description.Trim() != string.Empty)
                {
                    sDocTitle = docRow.Description;
                }
                else
                {
                    sDocTitle = Path.GetFileNameWithoutExtension(docRow.FileName);
                }
                // The errors collection is shared across calls and only grows, so the result is
                // decided by this document's own errors.
                ErrorCollection docErrors = DMMigrateDocument(sFileName, sDocTitle, fcKey, contactId, assignmentId, null, MigratedFrom.DB_Assignment);
                errors.Add(docErrors);
                if (docErrors.Count > 0)
                {
                    result = MigrationResult.Error;
                }
                else
                {
                    result = MigrationResult.Success;
                    AddDocumentMigrated(sFileName, MigratedFrom.DB_Assignment);
                }
            }
            return result;
        }

        /// <summary>
        /// Same flow as MigrateAssignmentDoc, but every document goes to
        /// DefaultCentralFilingCabinet with no assignment, and is journalled as DB_VPM_DOC.
        /// </summary>
        public MigrationResult MigrateCentralDBDoc(
           DocMigrateCentralDBDocTDSet.DocumentsRow docRow, ErrorCollection errors)
        {
            MigrationResult result = MigrationResult.Error;
            string sFileName = docRow.FileName;
            if (!File.Exists(sFileName))
            {
                AddDocumentMigratedException(sFileName, MERROR_FILE_NOT_FOUND, MigratedFrom.DB_VPM_DOC);
            }
            else
            {
                if (IsDocumentMigrated(sFileName))
                {
                    result = MigrationResult.AlreadyMigrated;
                    return result;
                }
                else if (FileExtNotMigratedSet.IsFileExtensionNotMigrate(Path.GetExtension(sFileName)))
                {
                    result = MigrationResult.Skipped;
                    return result;
                }

                BePrimaryKey assignmentId = BePrimaryKey.NULL_PRIMARY_KEY;
                BePrimaryKey contactId = new BePrimaryKey(docRow.ContactId);
                BePrimaryKey fcKey = DefaultCentralFilingCabinet;
                string sDocTitle = string.Empty;

                if (IsUseVPMDocTitle && !docRow.IsDescriptionNull() && docRow.Description.Trim() != string.Empty)
                {
                    sDocTitle = docRow.Description;
                }
                else
                {
                    sDocTitle = Path.GetFileNameWithoutExtension(docRow.FileName);
                }

                ErrorCollection docErrors = DMMigrateDocument(sFileName, sDocTitle, fcKey, contactId, assignmentId, null, MigratedFrom.DB_VPM_DOC);
                errors.Add(docErrors);
                if (docErrors.Count > 0)
                {
                    result = MigrationResult.Error;
                }
                else
                {
                    result = MigrationResult.Success;
                    AddDocumentMigrated(sFileName, MigratedFrom.DB_VPM_DOC);
                }

        

            }
            return result;
        }


        /// <summary>
        /// Applies one folder level (1-based) of a client file-store path to fsDocInfo. The caller
        /// calls this level by level as it walks down, so values set at higher levels stay unless a
        /// lower level overwrites them.
        /// </summary>
        public void UpdateClientSetupDirInfo(FileStoreDocInfo fsDocInfo, int nDirLevel, string sFolderName)
        {
            DataMigrationSetupTDSet.ClientSetupRow setupRow = null;

            if (_docmentsTabViewMode == DocumentsTabViewMode.DirectoryView && _docManagementMode == DocumentManagementMode.VPM)
            {
                fsDocInfo.fcKey = DefaultClientFilingCabinet;
                // In directory view the formula is split without dropping empty segments. With
                // "[CC]\[AC]", level 1 is matched against "[CC]" and a folder such as "ABC01" is
                // looked up as a client code. Level 2 does no lookup. A level beyond the formula
                // skips the lookup.
                string[] aryCreationRule = _clientDocsAlgorithm.Split('\\');
                if (aryCreationRule.Length >= nDirLevel)
                {
                    if (aryCreationRule[nDirLevel - 1].ToUpper() == "[CC]")
                    {
                        fsDocInfo.contactId = CentralClient.GetContactIdByClientCode(sFolderName);
                    }
                }
                // The not-matched flag is set at any level where no contact is known yet. It stays
                // set even if a later level finds one, and MigrateClientFSDoc reads it only while
                // the contact is still null.
                if (fsDocInfo.contactId.IsNull())
                {
                    fsDocInfo.IsClientCodeNotMatched = true;
                }
            }
            else
            {
                // retrieve info from Client Mapping Profile
                setupRow = DataMigrationSetup.GetClientSetupRowAtDirLevel(nDirLevel);

                // With no setup row for this level, fsDocInfo is left unchanged.
                if (setupRow != null)
                {
                    int levelKey = setupRow.ClientLevelId;

                    switch (setupRow.MapToDMField)
                    {
                        case "None":
                            {
                                return;
                            }
                        case "Filing Cabinet":
                            {
                                // The mapping data stored for the level must be of the type its
                                // field implies. The "as" cast yields null otherwise.
                                FolderFCMappingTDSet ds = DataMigrationSetup.GetClientLevelMappingData(levelKey) as FolderFCMappingTDSet;
                                fsDocInfo.fcKey = ds.GetFilingCabinetKeyByFolderName(sFolderName);
                                return;
                            }
                        case "Extra Field":
                            {
                                FolderExtraValueMappingTDSet ds = DataMigrationSetup.GetClientLevelMappingData(levelKey) as FolderExtraValueMappingTDSet;
                                if (ds.IsExtraFieldCategory)
                                {
                                    // For a category field the folder name is turned into a value
                                    // id with an empty text. Non-category fields keep the raw
                                    // folder name.
                                    fsDocInfo.dsExtraValue.AddExtraValue(
                                        ds.ExtraFieldId,
                                        ds.GetExtraValueIdByFolderName(sFolderName),
                                        string.Empty,
                                        true);
                                }
                                else
                                {
                                    // For a non-category extra field, the id and the folder name
                                    // as the value are added.
                                    fsDocInfo.dsExtraValue.AddExtraValue(
                                        ds.ExtraFieldId,
                                        BePrimaryKey.NULL_PRIMARY_KEY,
                                        sFolderName,
                                        false);
                                }
                                return;
                            }
                        case "Client Code":
                            {
                                fsDocInfo.contactId = CentralClient.GetContactIdByClientCode(sFolderName);
                                if (fsDocInfo.contactId.IsNull())
                                {
                                    fsDocInfo.IsClientCodeNotMatched = true;
                                }
                                break;
                            }
                        case "Client Name":
                        case "Contact Name":
                            {
                                // Client and contact name levels share one rule-based lookup. A
                                // miss sets the contact-name flag, which MigrateClientFSDoc turns
                                // into CONTACT_NOT_FOUND.
                                FolderContactNameMappingTDSet ds = DataMigrationSetup.GetClientLevelMappingData(levelKey) as FolderContactNameMappingTDSet;
                                fsDocInfo.contactId = ds.GetContactIdByRule(sFolderName);
                                if (fsDocInfo.contactId.IsNull())
                                {
                                    fsDocInfo.IsContactNameNotMatched = true;
                                }
                                break;
                            }
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Uses the contact, cabinet and extra values gathered from the folder levels. After the
        /// journal and extension checks, a missing contact journals a client-code or contact-name
        /// exception (or nothing if neither flag is set) and returns Error.
        /// </summary>
        public MigrationResult MigrateClientFSDoc(string sFileName, FileStoreDocInfo fsDocInfo, ErrorCollection errors)
        {
            MigrationResult result = MigrationResult.Error;
            if (!File.Exists(sFileName))
            {
                AddDocumentMigratedException(sFileName, MERROR_FILE_NOT_FOUND, MigratedFrom.FS_Client);
            }
            else
            {
                if (IsDocumentMigrated(sFileName))
                {
                    result = MigrationResult.AlreadyMigrated;
                    return result;
                }
                else if (FileExtNotMigratedSet.IsFileExtensionNotMigrate(Path.GetExtension(sFileName)))
                {
                    result = MigrationResult.Skipped;
                    return result;
                }

                if ( fsDocInfo.contactId.IsNull()   ) 
                {
                    if ( fsDocInfo.IsClientCodeNotMatched )
                    {
                        AddDocumentMigratedException(sFileName, MERROR_CLIENT_CODE_NOT_FOUND, MigratedFrom.FS_Client);
                    }
                    else if ( fsDocInfo.IsContactNameNotMatched )
                    {
                        AddDocumentMigratedException(sFileName, MERROR_CONTACT_NOT_FOUND, MigratedFrom.FS_Client);
                    }
                    return MigrationResult.Error;

                }
                // Closed clients return Skipped without a journal write unless
                // IsMigratedClosedContacts is on.
                if (!IsMigratedClosedContacts)
                {
                    if (CentralClient.IsClosedClient(fsDocInfo.contactId))
                    {
                        result = MigrationResult.Skipped;
                        return result;
                    }
                }

                BePrimaryKey assignmentId = BePrimaryKey.NULL_PRIMARY_KEY;
                BePrimaryKey contactId = fsDocInfo.contactId;
                BePrimaryKey fcKey = fsDocInfo.fcKey;
                string sDocTitle = string.Empty;
                // The stored description is used only in VPM mode with the flag on, looked up by
                // the full source path. A blank or missing description falls back to the file
                // name. A database error in that lookup propagates out of this method.
                if ( DocManagementMode == DocumentManagementMode.VPM )
                {
                    if (IsUseVPMDocTitle)
                    {
                        sDocTitle = GetVPMDocumentTitle(sFileName);
                    }
                }

                if (sDocTitle == string.Empty)
                {
                    sDocTitle = Path.GetFileNameWithoutExtension(sFileName);

                }
                // The folder-derived extra values are passed as overrides, so they replace or add
                // to the cabinet's mapped extra fields for this document only.
                ErrorCollection docErrors = DMMigrateDocument(sFileName, sDocTitle, fcKey, contactId, assignmentId, fsDocInfo.dsExtraValue, 
                     MigratedFrom.FS_Client);
                errors.Add(docErrors);
                if (docErrors.Count > 0)
                {
                    result = MigrationResult.Error;
                }
                else
                {
                    result = MigrationResult.Success;
                    AddDocumentMigrated(sFileName, MigratedFrom.FS_Client);
                }

            }
            return result;
        }

        /// <summary>
        /// Per-path state built while descending folders: the cabinet, the contact, the extra
        /// values and why the contact was not found.
        /// </summary>
        public class FileStoreDocInfo
        {
            public bool IsClientCodeNotMatched;
            public bool IsContactNameNotMatched;
            /// <summary>
            /// The extra value set is duplicated with DataSet.Copy, so extra values added for one
            /// subfolder do not appear in the parent's info or in sibling subfolders.
            /// </summary>
            public  DMDocMigration.FileStoreDocInfo MakeACopy()
            {
                DMDocMigration.FileStoreDocInfo infoCopy = new DMDocMigration.FileStoreDocInfo();
                infoCopy.contactId = this.contactId;
                infoCopy.fcKey = this.fcKey;
                infoCopy.dsExtraValue = this.dsExtraValue.Copy() as DocMigrateExtraValueSet;
                infoCopy.IsClientCodeNotMatched = this.IsClientCodeNotMatched;
                infoCopy.IsContactNameNotMatched = this.IsContactNameNotMatched;
                return infoCopy;
            }

            #region Public Interface
            public DocMigrateExtraValueSet dsExtraValue = new DocMigrateExtraValueSet();
            public BePrimaryKey fcKey = BePrimaryKey.NULL_PRIMARY_KEY;
            public BePrimaryKey contactId = BePrimaryKey.NULL_PRIMARY_KEY;

            /// <summary>
            /// True only when both a cabinet and a contact have been resolved.
            /// </summary>
            public bool CanCreateDoc
            {
                get
                {
                    return !fcKey.IsNull() && !contactId.IsNull();
                }
            }
            #endregion
        }

        /// <summary>
        /// Returns the stored description for the source path, trimmed, or an empty string when
        /// none exists. Database errors are logged and rethrown.
        /// </summary>
        public static string GetVPMDocumentTitle(string sFileName)
        {

            string sDescription = string.Empty;

            try
            {
                SqlParameter[] param = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetVPMDocDescription");

                param[0].Value = sFileName;

                object el = DAC.ExecSPScalar(BoInit.DMConnectionString, "DM_pGetVPMDocDescription", param);

                if (el != null && el != DBNull.Value)
                {
                    sDescription = (string)el;
                }
            }

            catch (DACException e)
            {
                VALNEVIK.KM.Lib.Core.ValnevikLog.Debug("SqlException DMDocument.GetVPMDocumentTitle: " + e.Message);
                throw e;
            }

            return sDescription.Trim();
        }
        /// <summary>
        /// This mirrors UpdateClientSetupDirInfo, but in directory view it matches "[LN]" and looks
        /// up the contact by last name. It assigns DefaultContactFilingCabinet. There is no
        /// "Client Code" case in the profile branch.
        /// </summary>
        public void UpdateContactSetupDirInfo(FileStoreDocInfo fsDocInfo, int nDirLevel, string sFolderName)
        {
            DataMigrationSetupTDSet.ContactSetupRow setupRow = null;

            if (_docmentsTabViewMode == DocumentsTabViewMode.DirectoryView && _docManagementMode == DocumentManagementMode.VPM)
            {
                fsDocInfo.fcKey = DefaultContactFilingCabinet;
                // Only "[LN]" segments trigger a lookup, matched case-insensitively and counted
                // with empty segments included, as in the client version.
                string[] aryCreationRule = _contactDocsAlgorithm.Split('\\');
                if (aryCreationRule.Length >= nDirLevel)
                {
                    if (aryCreationRule[nDirLevel - 1].ToUpper() == "[LN]")
                    {
                        fsDocInfo.contactId = CentralContact.GetContactIdByLastName(sFolderName);
                    }
                }
                // Unlike the client version, the flag is rewritten at every level. It ends up
                // false at any level where a contact is already known, including one found at a
                // higher level.
                fsDocInfo.IsContactNameNotMatched = fsDocInfo.contactId.IsNull();
            }
            else
            {
                // retrieve info from Migration Mapping Profile
                setupRow = DataMigrationSetup.GetContactSetupRowAtDirLevel(nDirLevel);

                if (setupRow != null)
                {
                    int levelKey = setupRow.ContactLevelId;

                    // There is no "Client Code" case here. A contact level mapped to Client Code
                    // falls to the default and changes nothing.
                    switch (setupRow.MapToDMField)
                    {
                        case "None":
                            {
                                return;
                            }
                        case "Filing Cabinet":
                            {
                                FolderFCMappingTDSet ds = DataMigrationSetup.GetContactLevelMappingData(levelKey) as FolderFCMappingTDSet;
                                fsDocInfo.fcKey = ds.GetFilingCabinetKeyByFolderName(sFolderName);
                                return;
                            }
                        case "Extra Field":
                            {
                                FolderExtraValueMappingTDSet ds = DataMigrationSetup.GetContactLevelMappingData(levelKey) as FolderExtraValueMappingTDSet;
                                if (ds.IsExtraFieldCategory)
                                {
                                    fsDocInfo.dsExtraValue.AddExtraValue(
                                        ds.ExtraFieldId,
                                        ds.GetExtraValueIdByFolderName(sFolderName),
                                        string.Empty,
                                        true);
                                }
                                else
                                {
                                    fsDocInfo.dsExtraValue.AddExtraValue(
                                        ds.ExtraFieldId,
                                        BePrimaryKey.NULL_PRIMARY_KEY,
                                        sFolderName,
                                        false);
                                }
                                return;
                            }
                        case "Client Name":
                        case "Contact Name":
                            {
                                FolderContactNameMappingTDSet ds = DataMigrationSetup.GetContactLevelMappingData(levelKey) as FolderContactNameMappingTDSet;
                                fsDocInfo.contactId = ds.GetContactIdByRule(sFolderName);
                                if (fsDocInfo.contactId.IsNull())
                                {
                                    fsDocInfo.IsContactNameNotMatched = true;
                                }
                                break;
                            }
           
                        default:
                            break;
                    }
                }
            }
        }
        /// <summary>
        /// Same flow as MigrateClientFSDoc, journalled as FS_Contact. Closed-status checks still
        /// use the client lookup on the resolved contact id.
        /// </summary>
        public MigrationResult MigrateContactFSDoc(string sFileName, FileStoreDocInfo fsDocInfo, ErrorCollection errors)
        {
            MigrationResult result = MigrationResult.Error;
            if (!File.Exists(sFileName))
            {
                AddDocumentMigratedException(sFileName, MERROR_FILE_NOT_FOUND, MigratedFrom.FS_Contact);
            }
            else
            {
                if (IsDocumentMigrated(sFileName))
                {
                    result = MigrationResult.AlreadyMigrated;
                    return result;
                }
                else if (FileExtNotMigratedSet.IsFileExtensionNotMigrate(Path.GetExtension(sFileName)))
                {
                    result = MigrationResult.Skipped;
                    return result;
                }

                if (fsDocInfo.contactId.IsNull())
                {
                    if ( fsDocInfo.IsClientCodeNotMatched )
                    {
                        AddDocumentMigratedException(sFileName, MERROR_CLIENT_CODE_NOT_FOUND, MigratedFrom.FS_Contact);
                    }
                    else if ( fsDocInfo.IsContactNameNotMatched )
                    {
                        AddDocumentMigratedException(sFileName, MERROR_CONTACT_NOT_FOUND, MigratedFrom.FS_Contact);
                    }
                    return MigrationResult.Error;
                }
                if (!IsMigratedClosedContacts)
                {
                    if (CentralClient.IsClosedClient(fsDocInfo.contactId))
                    {
                        result = MigrationResult.Skipped;
                        return result;
                    }
                }

                BePrimaryKey assignmentId = BePrimaryKey.NULL_PRIMARY_KEY;
                BePrimaryKey contactId = fsDocInfo.contactId;
                BePrimaryKey fcKey = fsDocInfo.fcKey;
                string sDocTitle = string.Empty;
                if ( DocManagementMode == DocumentManagementMode.VPM )
                {
                    if (IsUseVPMDocTitle)
                    {
                        sDocTitle = GetVPMDocumentTitle(sFileName);
                    }
                }

                if (sDocTitle == string.Empty)
                {
                    sDocTitle = Path.GetFileNameWithoutExtension(sFileName);

                }
                ErrorCollection docErrors = DMMigrateDocument(sFileName, sDocTitle, fcKey, contactId, assignmentId, fsDocInfo.dsExtraValue,
                    MigratedFrom.FS_Contact);
                errors.Add(docErrors);
                if (docErrors.Count > 0)
                {
                    result = MigrationResult.Error;
                }
                else
                {
                    result = MigrationResult.Success;
                    AddDocumentMigrated(sFileName, MigratedFrom.FS_Contact);
                }

            }
            return result;
        }

        #endregion
        #region Migration Statistic and Report
        /// <summary>
        /// Settable counters exposed through the properties below. Nothing in this class updates
        /// them.
        /// </summary>
        int _nNumDocMigratedSuccess = 0;
        int _nNumDocMigratedFail = 0;
        public int NumOfDocMigratedSuccess { get => _nNumDocMigratedSuccess; set => _nNumDocMigratedSuccess = value; }
        public int NumOfDocMigratedFail { get => _nNumDocMigratedFail; set => _nNumDocMigratedFail = value; }
        /// <summary>
        /// Set at construction and reset by SetupBeforeMigration. GetMigrationStatistic and
        /// GenerateExceptionReport query by this value, so it must not change in the middle of a
        /// run.
        /// </summary>
        private DateTime _dtMigrated = DateTime.Now;
        public DateTime MigratedTime { get => _dtMigrated; }

        public enum DefaultSource
        {
            Outbound,
            Inbound
        }

        public enum DocumentManagementMode
        {
            VPM,
            AO,
            SingleView,
            DirStructure
        }

        public enum DocumentsTabViewMode
        {
            DocumentView,
            DirectoryView
        }

        /// <summary>
        /// Each member is stored in the journal as the text from GetMigratedFromText.
        /// </summary>
        public enum MigratedFrom
        {
            DB_VPM_DOC,
            DB_Assignment,
            FS_Client,
            FS_Contact,
            DB_SingleView_DOC
        }

        /// <summary>
        /// Skipped and AlreadyMigrated are returned before any copy, and neither writes a journal
        /// row. Error may or may not have a journal exception row.
        /// </summary>
        public enum MigrationResult
        {
            Success,
            Skipped,
            AlreadyMigrated,
            Error
        }

        private MigrationReport _migrationReport;

        private string _migrationReportLocation = string.Empty;

        public MigrationReport DocMigrationReport { get => _migrationReport; }
        public string MigrationReportLocation { get => _migrationReportLocation; set => _migrationReportLocation = value; }

        /// <summary>
        /// Builds "DM_Doc_Migration_" plus the run time as 14 digits (year to second) plus ".txt"
        /// under the report location. A run time equal to NULL_DATE is replaced by the current
        /// time.
        /// </summary>
        protected string GetMigrationReportFileName()
        {
            DateTime dtTime = _dtMigrated;
            if (dtTime.Equals( VALNEVIK.KM.Lib.Core.Util.DateUtil.NULL_DATE ) )
                dtTime = DateTime.Now;
            string sMigrationReportFileName = string.Format("{0}DM_Doc_Migration_{1}.txt", DirUtil.MakeDirPath(_migrationReportLocation ),dtTime.ToString("yyyyMMddHHmmss") );
            return sMigrationReportFileName;

        }

        /// <summary>
        /// Does nothing until SetupBeforeMigration has created the report.
        /// </summary>
        public void WriteMigrationReport(string sMsg)
        {
            if (_migrationReport != null)
            {
                _migrationReport.WriteLn(sMsg, true);
            }

        }

        /// <summary>
        /// Writes the run's exception list once per report and returns how many entries it had, so
        /// 0 means no exceptions. A repeat call writes nothing and returns -1. SetupBeforeMigration
        /// must have run, since the report is used without a null check.
        /// </summary>
        public int GenerateExceptionReport()
        {
            if (_migrationReport.IsExeceptionListGenerated)
            {
                return -1;
            }
            _migrationReport.WriteLn("***** The following files are in Migration Exception list :\n", true);

            // Generate Migration Exception report
            DocMigrateExceptionTDSet exception = VALNEVIK.KM.BO.DMBusiness.TypedDataSet.DocMigrateExceptionTDSet.GetExceptionList(MigratedTime);
            foreach (DocMigrateExceptionTDSet.FileListRow r in exception.FileList)
            {
                string s = string.Format("'{0}', Error : {1}", r.FileName, r.ErrorText);
                _migrationReport.WriteLn(s, true);
            }
            _migrationReport.WriteLn(string.Format("***** End of Migration Exception list. No of Files in Exception = {0}:\n", exception.FileList.Count), true);
            _migrationReport.IsExeceptionListGenerated = true;
            return exception.FileList.Count;
        }

        public bool GetMigrationStatistic( ref int nSuccess, ref int nFail)
        {
            bool bOK = false;
            try
            {
                SqlParameter[] param = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pDocMigrateGetStatistic");

                // The run time is the input. The two zero-valued parameters are read back as the
                // success and failure counts after the call.
                param[0].Value = _dtMigrated;
                param[1].Value = 0;
                param[2].Value = 0;
                DAC.ExecNonQuery(BoInit.DMConnectionString, "DM_pDocMigrateGetStatistic", param);

                // A DBNull output leaves the caller's value as it was. On a database error the
                // method returns false and neither value is touched.
                if (param[1].Value != DBNull.Value)
                {
                    nSuccess = (int)param[1].Value;
                }
               
                if (param[2].Value != DBNull.Value)
                {
                    nFail = (int)param[2].Value;
                }
                bOK = true;
            }

            catch (DACException e)
            {
                ValnevikLog.Debug("SqlException DMDocMigration.GetMigrationStatistic: " + e.Message);
            }
            return bOK;
        }
        #endregion //Migration Statistic and Report
    }
}
