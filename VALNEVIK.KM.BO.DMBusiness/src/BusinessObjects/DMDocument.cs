using System;
using System.Data;
using System.Data.SqlClient;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.Lib.Core.Data;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.BO.DMBusiness.Properties;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    /// <summary>
    /// Summary description for DMDocument.
    /// </summary>
    public class DMDocument
    {
        /// <summary>
        /// Indicate whether the document is being stored in archived cabinet
        /// </summary>
        protected bool _bIsArchived = false;

        /// <summary>
        /// Indicate whether the document is being send as attachment to other intranet user
        /// </summary>
        protected bool _bIsAttached = false;

        /// <summary>
        /// Indicate whether the document is being deleted or send to trashcan
        /// </summary>
        protected bool _bIsTrashed = false;

        /// <summary>
        /// Indicate whether the document have custom security or not
        /// </summary>
        protected bool _bHaveCustomDocSecurity = false;

        /// <summary>
        /// Document Primary key
        /// </summary>
        protected BePrimaryKey _documentId = BePrimaryKey.NULL_PRIMARY_KEY;

        /// <summary>
        /// Filing cabinet ID, this will tell which document type and which folder will the document being stored in
        /// </summary>
        protected BePrimaryKey _filingCabinetId = BePrimaryKey.NULL_PRIMARY_KEY;

        /// <summary>
        /// Cenral contact ID
        /// </summary>
        protected BePrimaryKey _centralContactId = BePrimaryKey.NULL_PRIMARY_KEY;

        /// <summary>
        /// Cenral assignemtn ID
        /// </summary>
        protected BePrimaryKey _centralAssignmentId = BePrimaryKey.NULL_PRIMARY_KEY;

        /// <summary>
        /// Document Type ID, this just for information/reference
        /// </summary>
        protected BePrimaryKey _documentTypeId = BePrimaryKey.NULL_PRIMARY_KEY;

        /// <summary>
        /// Standard ID, if this document is a standard document then this is pointing to the base standard document.
        /// </summary>
        protected BePrimaryKey _standardId = BePrimaryKey.NULL_PRIMARY_KEY;

        /// <summary>
        /// Header ID of the file note which this document associates with (if any)
        /// </summary>
        protected BePrimaryKey _fileNoteHeaderId = BePrimaryKey.NULL_PRIMARY_KEY;

        /// <summary>
        /// Document title
        /// </summary>
        protected string _title = string.Empty;

        /// <summary>
        /// Indicate whether this document (version1) is an outbound or inbound doc
        /// </summary>
        protected bool _bIsSourceOutbound = true;

        /// <summary>
        /// Current version ID of this document
        /// </summary>
        protected BePrimaryKey _currentVersion = INITIAL_VERSION;

        /// <summary>
        /// Max version ID of this document
        /// </summary>
        private int _maxVersionId = 0;
        /// <summary>
        /// The approval Header Id
        /// </summary>
        protected BePrimaryKey _approvalHeaderId = BePrimaryKey.NULL_PRIMARY_KEY;

        //--------------------------------------------------------
        // Constructor
        //--------------------------------------------------------
        public DMDocument()
        { 
            
        }

        /// <summary>
        /// Construct a new DMDocument object hydrated using the specified document
        /// </summary>
        public DMDocument(BePrimaryKey documentId)
        { 
            // The id is stored before LoadData runs, because LoadData looks the row up by
            // _documentId.
            _documentId = documentId;
            LoadData();
        }

        protected void LoadData()
        {
            // The object's fields keep their defaults when no row comes back for _documentId, so a
            // missing document does not raise an error here.
            DocumentInfoTDSet dsInfo = DocumentInfoTDSet.GetDocInfo(_documentId);

            if (dsInfo.DocumentInfo.Count > 0)
            {
                DocumentInfoTDSet.DocumentInfoRow infoRow = dsInfo.DocumentInfo[0];
                // FilingCabinetId, ContactId and DocumentTypeId are read without null checks,
                // unlike AssignmentId, StandardId, FileNoteHeaderId and ApprovalHeaderId, which
                // are null-checked.
                _filingCabinetId = new BePrimaryKey(infoRow.FilingCabinetId);
                _centralContactId = new BePrimaryKey(infoRow.ContactId);
                if (infoRow.IsAssignmentIdNull())
                    _centralAssignmentId = BePrimaryKey.NULL_PRIMARY_KEY;
                else
                    _centralAssignmentId = new BePrimaryKey(infoRow.AssignmentId);
                
                if (infoRow.IsStandardIdNull())
                    _standardId = BePrimaryKey.NULL_PRIMARY_KEY;
                else
                    _standardId = new BePrimaryKey(infoRow.StandardId);
                _documentTypeId = new BePrimaryKey(infoRow.DocumentTypeId);
                _title = infoRow.Title;
                _bIsArchived = infoRow.IsArchived;
                _bIsAttached = infoRow.IsAttached;
                _bIsTrashed = infoRow.IsTrashed;
                _bIsSourceOutbound = infoRow.IsSourceOutbound;
                _bHaveCustomDocSecurity = infoRow.HaveCustomDocSecurity;
                _maxVersionId = infoRow.MaxVersion;

                // A CurrentVersion of 0 in the row leaves _currentVersion at INITIAL_VERSION.
                if (infoRow.CurrentVersion == 0)
                    _currentVersion = INITIAL_VERSION;
                else
                    _currentVersion = new BePrimaryKey(infoRow.CurrentVersion);


                if (infoRow.IsFileNoteHeaderIdNull())
                    _fileNoteHeaderId = BePrimaryKey.NULL_PRIMARY_KEY;
                else
                    _fileNoteHeaderId = new BePrimaryKey(infoRow.FileNoteHeaderId);


                if (infoRow.IsApprovalHeaderIdNull())
                    _approvalHeaderId = BePrimaryKey.NULL_PRIMARY_KEY;
                else
                    _approvalHeaderId = new BePrimaryKey(infoRow.ApprovalHeaderId);

                // When the column is null, AnyVersionPublishedOnline stays null, and
                // UpdateDocument then writes DBNull back.
                if (!infoRow.IsAnyVersionPublishedOnlineNull())
                {
                    AnyVersionPublishedOnline = infoRow.AnyVersionPublishedOnline;
                }
            }
        }

        public BePrimaryKey DocumentId
        {
            get { return _documentId; }
            set { _documentId = value; }
        }

        public BePrimaryKey FilingCabinetId
        {
            get { return _filingCabinetId; }
            set { _filingCabinetId = value; }
        }

        public BePrimaryKey CentralContactId
        {
            get { return _centralContactId; }
            set { _centralContactId = value; }
        }

        public BePrimaryKey CentralAssignmentId
        {
            get { return _centralAssignmentId; }
            set { _centralAssignmentId = value; }
        }

        public BePrimaryKey DocumentTypeId
        {
            get { return _documentTypeId; }
            set { _documentTypeId = value; }
        }

        public BePrimaryKey StandardId
        {
            get { return _standardId; }
            set { _standardId = value; }
        }

        /// <summary>
        /// IsFileNote and IsCentralFileNote give the same result, because both only test whether a
        /// file note header id is set.
        /// </summary>
        public Boolean IsFileNote
        {
            get { return !FileNoteHeaderId.IsNull(); }
        }

        public BePrimaryKey FileNoteHeaderId
        {
            get { return _fileNoteHeaderId; }
            set { _fileNoteHeaderId = value; }
        }

        public Boolean IsCentralFileNote
        {
            get { return !_fileNoteHeaderId.IsNull(); }
        }

        public BePrimaryKey ApprovalHeaderId
        {
            get { return _approvalHeaderId; }
            set { _approvalHeaderId = value; }
        }

        public string Title
        {
            get { return _title; }
            set { _title = value; }
        }

        public bool IsArchived
        {
            get { return _bIsArchived; }
            set { _bIsArchived = value; }
        }

        public bool IsTrashed
        {
            get { return _bIsTrashed; }
            set { _bIsTrashed = value; }
        }

        public bool IsAttached
        {
            get { return _bIsAttached; }
            set { _bIsAttached = value; }
        }

        public bool IsSourceOutbound
        {
            get { return _bIsSourceOutbound; }
            set { _bIsSourceOutbound = value; }
        }

        public bool HaveCustomDocSecurity
        {
            get { return _bHaveCustomDocSecurity; }
            set { _bHaveCustomDocSecurity = value; }
        }

        public BePrimaryKey CurrentVersion
        {
            get { return _currentVersion; }
            set { _currentVersion = value; }
        }

        /// <summary>
        /// This is read-only. It is set only by LoadData from the stored MaxVersion.
        /// </summary>
        public int MaxVersion
        {
            get { return _maxVersionId; }
        }

        /// <summary>
        /// A new DMApplication is built and loaded from the document type on every read, so each
        /// access goes to the data layer again.
        /// </summary>
        public DMApplication Application
        {
            get
            {
                DMApplication app = new DMApplication();
                app.LoadFromDocumentType(_documentTypeId);
                return app;
            }
        }

        public bool? AnyVersionPublishedOnline
        {
            get;set;
        }
        /// <summary>
        /// Adding and linking extra fields to database, 
        /// the extra field values MUST be matched with filing cabinet extra fields
        /// Common usage in the viewing/editing document the given extra field set is from DocumentExtraValuesViewSet/UI box, 
        /// while for adding document dsExtraValues is retrieved from filing cabinet dataset
        /// </summary>
        /// <param name="dsExtraValues">Extra field value using FilingCabinetExtraFieldsTDSet</param>
        public void AddExtraFieldValuesToDB(FilingCabinetExtraFieldsTDSet dsExtraValues)
        {
            foreach (FilingCabinetExtraFieldsTDSet.LinkedExtraFieldsRow valRow in dsExtraValues.LinkedExtraFields)
            {
                if (valRow.IsCategory)
                {
                    // Category field type
                    if (!valRow.IsCategoryValueIdsNull() && valRow.CategoryValueIds != string.Empty)
                    {
                        // Category values arrive as a comma-separated id list, such as "4, 7,9".
                        // Each piece is trimmed before it is parsed.
                        string[] ids = valRow.CategoryValueIds.Split(',');
                        foreach (string id in ids)
                        {
                            BePrimaryKey catValId = BePrimaryKey.NULL_PRIMARY_KEY;
                            // Pieces that are not numbers are swallowed here, and zero or negative
                            // ids are left null. Such pieces are skipped instead of stopping the
                            // rest of the list.
                            try
                            {
                                int nCatId = int.Parse(id.Trim());
                                if (nCatId > 0)
                                {
                                    catValId = new BePrimaryKey(nCatId);
                                }
                            }
                            catch (Exception)
                            {
                            }

                            // Only positive, parsed ids are linked, so a blank piece from a
                            // trailing comma adds nothing.
                            if (catValId.IsNull() == false)
                            {
                                FilingCabinetExtraFieldsTDSet.LinkExtraValueToDocument(_documentId, catValId);
                            }
                        }
                    }
                }
                else
                {
                    // Other field type (string/date/number/currency)
                    if (!valRow.IsCategoryValueNull())
                    {
                        FilingCabinetExtraFieldsTDSet.AddExtraValueToDocument(_documentId, new BePrimaryKey(valRow.ExtraFieldID), valRow.CategoryValue);
                    }
                    else
                    {
                        FilingCabinetExtraFieldsTDSet.AddExtraValueToDocument(_documentId, new BePrimaryKey(valRow.ExtraFieldID), String.Empty);
                    }
                }
            }
        }


        /// <summary>
        /// This replaces all extra values at once: every stored value is removed and then the given
        /// set is added again.
        /// </summary>
        public void UpdateDocumentExtraValuesInDB(FilingCabinetExtraFieldsTDSet dsExtraValues)
        {
            // Values are added only when the removal raised no error, so a failed removal never
            // leaves old and new values side by side. If the add fails after a good removal, the
            // document keeps no values.
            ErrorCollection errors = RemoveAllExtraValuesInDB();
            if (errors.Count == 0)
            {
                AddExtraFieldValuesToDB(dsExtraValues);
            }
        }

      
        
        /// <summary>
        /// Failures are collected into the returned collection instead of being thrown, so callers
        /// must check Count.
        /// </summary>
        public ErrorCollection RemoveAllExtraValuesInDB()
        {
            ErrorCollection remErrors = new ErrorCollection();

            // First remove the existing values
            try
            {
                SqlParameter[] sqlParams = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pRemoveDocumentAllExtraValues");
                // The stored procedure takes the document id as its only parameter, in position 0.
                sqlParams[0].Value = (object)DocumentId.ToInt();
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pRemoveDocumentAllExtraValues", sqlParams);
            }
            catch (DACException ex)
            {
                remErrors.Add(String.Format("Fail to remove all extra values of a document (Id = {0}), to Document Manager database.\nReason :  {1}",
                                            DocumentId.ToInt(),
                                            ex.Message));
                ValnevikLog.Debug("SqlException DMDocument.RemoveAllExtraValuesInDB: " + ex.Message);
            }

            return remErrors;
        }
        /// <summary>
        /// Add a new document and all related data to database
        /// </summary>
        /// <param name="sFileName">The file path, this will be used for copying the file to document store folder. not just the file name</param>
        /// <param name="dsExtraValues">Document extra values</param>
        /// <param name="bUserCustomDocSecurity">Indicate if the document will use custom security or not</param>
        /// <param name="customDocSecurity">Document custom security, if bUserCustomDocSecurity = true</param>
        /// <param name="bIsSourceOutbound">Indicate if this version is Source Outbound Document</param>
        /// <returns>Any error collected during the process</returns>
        public ErrorCollection AddNewDocumentToDB(BePrimaryKey createdById, BePrimaryKey authorId, string sFileName, string sSubPath,
                                                  FilingCabinetExtraFieldsTDSet dsExtraValues,
                                                  bool bUserCustomDocSecurity, DocumentSecurityTDSet customDocSecurity,
                                                  bool bIsSourceOutbound, bool bSendViaPost, bool bIsApprovalRequired, DateTime dtCreated, DocumentStatus status)
        {
            ErrorCollection errors = new ErrorCollection();

            // Add the doc into database
            try
            {
                // Parameters are filled by position, so their order here must match the order of
                // the parameters declared by DM_pAddNewDocument.
                SqlParameter[] sqlParams = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pAddNewDocument");
                sqlParams[0].Value = (object)_title;

                if (_filingCabinetId.IsNull())
                    sqlParams[1].Value = DBNull.Value;
                else
                    sqlParams[1].Value = (object)_filingCabinetId.ToInt();

                if (_centralContactId.IsNull())
                    sqlParams[2].Value = DBNull.Value;
                else
                    sqlParams[2].Value = (object)_centralContactId.ToInt();

                if (_centralAssignmentId.IsNull())
                    sqlParams[3].Value = DBNull.Value;
                else
                    sqlParams[3].Value = (object)_centralAssignmentId.ToInt();

                if (_documentTypeId.IsNull())
                    sqlParams[4].Value = DBNull.Value;
                else
                    sqlParams[4].Value = (object)_documentTypeId.ToInt();

                if (createdById.IsNull())
                    sqlParams[5].Value = DBNull.Value;
                else
                    sqlParams[5].Value = (object)createdById.ToInt();


                // DateUtil.NULL_DATE stands for "not given" and is replaced with the current local
                // time.
                if (dtCreated == DateUtil.NULL_DATE)
                    sqlParams[6].Value = (object)DateTime.Now;
                else
                    sqlParams[6].Value = (object)dtCreated;
                if (authorId.IsNull())
                    sqlParams[7].Value = DBNull.Value;
                else
                    sqlParams[7].Value = (object)authorId.ToInt();

                sqlParams[8].Value = (object)sFileName;
                sqlParams[9].Value = (object)sSubPath;

                // Setting this document to use custom security or not
                sqlParams[10].Value = bUserCustomDocSecurity;
                sqlParams[11].Value = bIsSourceOutbound;
                sqlParams[12].Value = (object)bSendViaPost;

                // Create Approval Instance,
                sqlParams[13].Value = bIsApprovalRequired;

                // newly add document always has version 1, we store it here just for retrieve the new document id
                sqlParams[14].Value = DBNull.Value;

                if (_standardId.IsNull())
                    sqlParams[15].Value = DBNull.Value;
                else
                {
                    sqlParams[15].Value = (object)_standardId.ToInt();
                }
                sqlParams[16].Value = (object)status.DocumentStatusId.ToInt();

                DAC.ExecSP(BoInit.DMConnectionString, "DM_pAddNewDocument", sqlParams);

                // _documentId is set from the output parameter here, and the extra values,
                // security and approval steps below rely on it.
                if (sqlParams[11].Value != System.DBNull.Value)
                {
                    _documentId = new BePrimaryKey((int)sqlParams[14].Value);
                }

                // Adding extra fields as extra fields
                if (dsExtraValues != null)
                {
                    AddExtraFieldValuesToDB(dsExtraValues);
                }

                // setting custom document security permission
                if (bUserCustomDocSecurity)
                {
                    customDocSecurity.AddCustomDocumentSecurityToDB(_documentId);
                }

                // creating approval instance
                if (bIsApprovalRequired)
                {
                    BePrimaryKey approvedById = authorId;
                    BePrimaryKey staffId = createdById;
                    ApprovalDetailTDSet.SetApprovalDetails(_documentId,
                                INITIAL_VERSION,
                                BePrimaryKey.NULL_PRIMARY_KEY,
                                BePrimaryKey.NULL_PRIMARY_KEY,
                                DocumentStatus.InProgress.DocumentStatusId, approvedById,
                                string.Empty, staffId,
                                DMPriority.Medium.DMPriorityId, DateTime.Today,
                                Resources.Create_Doc_Approval_Subject,
                                staffId);   // the creator of approval must be the creator of the document

                }
            }
            catch (DACException ex)
            {
                errors.Add("Fail to Add document to Document Manager database.\nReason : " + ex.Message);
                ValnevikLog.Debug("SqlException DMDocument.AddNewDocument: " + ex.Message);
            }

            return errors;
        }

        /// <summary>
        /// Add and link new outbound document created from a standard document
        /// </summary>        
        /// <param name="dsExtraValues">Document extra values</param>
        /// <param name="bUserCustomDocSecurity">Indicate if the document will use custom security or not</param>
        /// <param name="customDocSecurity">Document custom security, if bUserCustomDocSecurity = true</param>
        /// <param name="bIsSourceOutbound">Indicate if this version is Source Outbound Document</param>
        /// <returns>Any error collected during the process</returns>
        public ErrorCollection AddNewDocumentToDB(BePrimaryKey createdById, BePrimaryKey authorId, string sFileName, string sSubPath,
                                                  FilingCabinetExtraFieldsTDSet dsExtraValues,
                                                  bool bUserCustomDocSecurity, DocumentSecurityTDSet customDocSecurity,
                                                  bool bIsSourceOutbound, bool bSendViaPost, bool bIsApprovalRequired,
                                                  DateTime dtCreated, DocumentStatus status,
                                                  BePrimaryKey modifiedById, DateTime dtModified,
                                                  DateTime dtSent, bool bSent, string sComment)
        {
            ErrorCollection errors = new ErrorCollection();

            // Add the doc into database
            try
            {
                // This overload also writes the modified and sent details in the same stored
                // procedure call. Positions 0 to 16 match the basic overload.
                SqlParameter[] sqlParams = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pAddNewDocument_And_Update");
                sqlParams[0].Value = (object)_title;

                if (_filingCabinetId.IsNull())
                    sqlParams[1].Value = DBNull.Value;
                else
                    sqlParams[1].Value = (object)_filingCabinetId.ToInt();

                if (_centralContactId.IsNull())
                    sqlParams[2].Value = DBNull.Value;
                else
                    sqlParams[2].Value = (object)_centralContactId.ToInt();

                if (_centralAssignmentId.IsNull())
                    sqlParams[3].Value = DBNull.Value;
                else
                    sqlParams[3].Value = (object)_centralAssignmentId.ToInt();

                if (_documentTypeId.IsNull())
                    sqlParams[4].Value = DBNull.Value;
                else
                    sqlParams[4].Value = (object)_documentTypeId.ToInt();

                if (createdById.IsNull())
                    sqlParams[5].Value = DBNull.Value;
                else
                    sqlParams[5].Value = (object)createdById.ToInt();

                if (dtCreated == DateUtil.NULL_DATE)
                    sqlParams[6].Value = (object)DateTime.Now;
                else
                    sqlParams[6].Value = (object)dtCreated;

                if (authorId.IsNull())
                    sqlParams[7].Value = DBNull.Value;
                else
                    sqlParams[7].Value = (object)authorId.ToInt();

                sqlParams[8].Value = (object)sFileName;
                sqlParams[9].Value = (object)sSubPath;

                // Setting this document to use custom security or not
                sqlParams[10].Value = bUserCustomDocSecurity;
                sqlParams[11].Value = bIsSourceOutbound;
                sqlParams[12].Value = (object)bSendViaPost;

                // Create Approval Instance,
                sqlParams[13].Value = bIsApprovalRequired;

                // newly add document always has version 1, we store it here just for retrieve the new document id
                sqlParams[14].Value = DBNull.Value;

                if (_standardId.IsNull())
                    sqlParams[15].Value = DBNull.Value;
                else
                {
                    sqlParams[15].Value = (object)_standardId.ToInt();
                }
                sqlParams[16].Value = (object)status.DocumentStatusId.ToInt();

                if (modifiedById.IsNull())
                    sqlParams[17].Value = DBNull.Value;
                else
                    sqlParams[17].Value = (object)modifiedById.ToInt();

                // A missing modified or sent date defaults to the current time, the same as the
                // created date.
                if (dtModified == DateUtil.NULL_DATE)
                    sqlParams[18].Value = (object)DateTime.Now;
                else
                    sqlParams[18].Value = (object)dtModified;

                if (dtSent == DateUtil.NULL_DATE)
                    sqlParams[19].Value = (object)DateTime.Now;
                else
                    sqlParams[19].Value = (object)dtSent;

                sqlParams[20].Value = (object)bSent;
                sqlParams[21].Value = (object)sComment;

                DAC.ExecSP(BoInit.DMConnectionString, "DM_pAddNewDocument_And_Update", sqlParams);

                if (sqlParams[11].Value != System.DBNull.Value)
                {
                    _documentId = new BePrimaryKey((int)sqlParams[14].Value);
                }

                // Adding extra fields as extra fields
                if (dsExtraValues != null)
                {
                    AddExtraFieldValuesToDB(dsExtraValues);
                }

                // setting custom document security permission
                if (bUserCustomDocSecurity)
                {
                    customDocSecurity.AddCustomDocumentSecurityToDB(_documentId);
                }

                // creating approval instance
                if (bIsApprovalRequired)
                {
                    BePrimaryKey approvedById = authorId;
                    BePrimaryKey staffId = createdById;
                    ApprovalDetailTDSet.SetApprovalDetails(_documentId,
                                INITIAL_VERSION,
                                BePrimaryKey.NULL_PRIMARY_KEY,
                                BePrimaryKey.NULL_PRIMARY_KEY,
                                DocumentStatus.InProgress.DocumentStatusId,
                                approvedById,
                                string.Empty,
                                staffId,
                                DMPriority.Medium.DMPriorityId,
                                DateTime.Today,
                                Resources.Create_Doc_Approval_Subject,
                                staffId);   // the creator of approval must be the creator of the document

                }
            }
            catch (DACException ex)
            {
                errors.Add("Fail to Add document to Document Manager database.\nReason : " + ex.Message);
                ValnevikLog.Debug("SqlException DMDocument.AddNewDocument: " + ex.Message);
            }

            return errors;
        }
        /// <summary>
        /// Adding a new File Note document (with empty file) to database, 
        /// this will create FileNoteHeader record in database as well
        /// </summary>
        /// <param name="dsExtraValues">Document extra values</param>
        /// <param name="bUserCustomDocSecurity">Indicate if the document will use custom security or not</param>
        /// <param name="customDocSecurity">Document custom security, if bUserCustomDocSecurity = true</param>
        /// <param name="bIsSourceOutbound">Indicate if this version is Source Outbound Document</param>
        /// <returns>Any error collected during the process</returns>
        public ErrorCollection AddNewFileNoteDocumentToDB(BePrimaryKey createdById, BePrimaryKey authorId,
                                                          FilingCabinetExtraFieldsTDSet dsExtraValues,
                                                          bool bUserCustomDocSecurity, DocumentSecurityTDSet customDocSecurity, 
                                                          bool bIsSourceOutbound)
        {
            ErrorCollection errors = new ErrorCollection();

            // Add the doc into database
            try
            {
                // Parameters 8 and 9 are sent as DBNull for the file name and path, and they also
                // come back holding the new document id and file note header id.
                SqlParameter[] sqlParams = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pAddNewFileNoteDocument");
                sqlParams[0].Value = (object)_title;

                if (_filingCabinetId.IsNull())
                    sqlParams[1].Value = DBNull.Value;
                else
                    sqlParams[1].Value = (object)_filingCabinetId.ToInt();

                if (_centralContactId.IsNull())
                    sqlParams[2].Value = DBNull.Value;
                else
                    sqlParams[2].Value = (object)_centralContactId.ToInt();

                if (_centralAssignmentId.IsNull())
                    sqlParams[3].Value = DBNull.Value;
                else
                    sqlParams[3].Value = (object)_centralAssignmentId.ToInt();

                if (_documentTypeId.IsNull())
                    sqlParams[4].Value = DBNull.Value;
                else
                    sqlParams[4].Value = (object)_documentTypeId.ToInt();

                if (createdById.IsNull())
                    sqlParams[5].Value = DBNull.Value;
                else
                    sqlParams[5].Value = (object)createdById.ToInt();

                // The created time is always the current time in this overload.
                sqlParams[6].Value = (object)DateTime.Now;

                if (authorId.IsNull())
                    sqlParams[7].Value = DBNull.Value;
                else
                    sqlParams[7].Value = (object)authorId.ToInt();

                // File note document doesn't have physical file, leave the file name and file path to be NULL
                sqlParams[8].Value = DBNull.Value;
                sqlParams[9].Value = DBNull.Value;

                // Setting this document to use custom security or not
                sqlParams[10].Value = bUserCustomDocSecurity;
                sqlParams[11].Value = bIsSourceOutbound;

                DAC.ExecSP(BoInit.DMConnectionString, "DM_pAddNewFileNoteDocument", sqlParams);

                // Position 8 returns the document id, and position 9 returns the file note header
                // id.
                if (sqlParams[8].Value != System.DBNull.Value)
                {
                    _documentId = new BePrimaryKey((int)sqlParams[8].Value);
                }
                if (sqlParams[8].Value != System.DBNull.Value)
                {
                    _fileNoteHeaderId = new BePrimaryKey((int)sqlParams[9].Value);
                }
                // Adding extra fields as extra fields
                if (dsExtraValues != null)
                {
                    AddExtraFieldValuesToDB(dsExtraValues);
                }

                // setting custom document security permission
                if (bUserCustomDocSecurity)
                {
                    customDocSecurity.AddCustomDocumentSecurityToDB(_documentId);
                }
            }

            catch (DACException ex)
            {
                errors.Add("Fail to Add File note document to Document Manager database.\nReason :  " + ex.Message);
                ValnevikLog.Debug("SqlException DMDocument.AddNewFileNoteDocumentToDB: " + ex.Message);
            }

            return errors;
        }

        /// <summary>
        /// Adding a new File Note document (with empty file) to database, 
        /// this will create FileNoteHeader record in database as well
        /// </summary>
        /// <param name="dsExtraValues">Document extra values</param>
        /// <param name="bUserCustomDocSecurity">Indicate if the document will use custom security or not</param>
        /// <param name="customDocSecurity">Document custom security, if bUserCustomDocSecurity = true</param>
        /// <param name="bIsSourceOutbound">Indicate if this version is Source Outbound Document</param>
        /// <param name="dtCreated">Created Date</param>
        /// <param name="modifiedById">Modified By Id</param>
        /// <param name="dtModified">Modified Date</param>
        /// <param name="docStatus">Document Status</param>
        /// <param name="sAttachmentList">List of Attachment separated by ";"</param>
        /// <param name="sDetails">File Note Body</param>
        /// <param name="sRTFDetails">File Note Body in Rich Text Format</param>
        /// <returns>Any error collected during the process</returns>
        public ErrorCollection AddNewFileNoteDocumentToDB(BePrimaryKey createdById, DateTime dtCreated, BePrimaryKey authorId,
                                          FilingCabinetExtraFieldsTDSet dsExtraValues,
                                          bool bUserCustomDocSecurity, DocumentSecurityTDSet customDocSecurity,
                                          bool bIsSourceOutbound, BePrimaryKey modifiedById, DateTime dtModified,
                                          DocumentStatus docStatus, string sAttachmentList, string sDetails, string sRTFDetails)
        {
            ErrorCollection errors = new ErrorCollection();

            // Add the doc into database
            try
            {
                // This is the same as the shorter file note overload, and it also passes modified
                // details, status, the attachment list separated by ";" and the body in plain and
                // rich text.
                SqlParameter[] sqlParams = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pAddNewFileNoteDocument_WithAttachments");
                sqlParams[0].Value = (object)_title;

                if (_filingCabinetId.IsNull())
                    sqlParams[1].Value = DBNull.Value;
                else
                    sqlParams[1].Value = (object)_filingCabinetId.ToInt();

                if (_centralContactId.IsNull())
                    sqlParams[2].Value = DBNull.Value;
                else
                    sqlParams[2].Value = (object)_centralContactId.ToInt();

                if (_centralAssignmentId.IsNull())
                    sqlParams[3].Value = DBNull.Value;
                else
                    sqlParams[3].Value = (object)_centralAssignmentId.ToInt();

                if (_documentTypeId.IsNull())
                    sqlParams[4].Value = DBNull.Value;
                else
                    sqlParams[4].Value = (object)_documentTypeId.ToInt();

                if (createdById.IsNull())
                    sqlParams[5].Value = DBNull.Value;
                else
                    sqlParams[5].Value = (object)createdById.ToInt();

                if (dtCreated == DateUtil.NULL_DATE)
                    sqlParams[6].Value = (object)DateTime.Now;
                else
                    sqlParams[6].Value = (object)dtCreated;

                if (authorId.IsNull())
                    sqlParams[7].Value = DBNull.Value;
                else
                    sqlParams[7].Value = (object)authorId.ToInt();

                // File note document doesn't have physical file, leave the file name and file path to be NULL
                sqlParams[8].Value = DBNull.Value;
                sqlParams[9].Value = DBNull.Value;

                // Setting this document to use custom security or not
                sqlParams[10].Value = bUserCustomDocSecurity;
                sqlParams[11].Value = bIsSourceOutbound;

                if (modifiedById.IsNull())
                    sqlParams[12].Value = DBNull.Value;
                else
                    sqlParams[12].Value = (object)modifiedById.ToInt();

                if (dtModified == DateUtil.NULL_DATE)
                    sqlParams[13].Value = (object)DateTime.Now;
                else
                    sqlParams[13].Value = (object)dtModified;

                sqlParams[14].Value = (object)docStatus.DocumentStatusId.ToInt();

                sqlParams[15].Value = (object)sAttachmentList;
                sqlParams[16].Value = (object)sDetails;
                sqlParams[17].Value = (object)sRTFDetails;

                DAC.ExecSP(BoInit.DMConnectionString, "DM_pAddNewFileNoteDocument_WithAttachments", sqlParams);

                // Positions 8 and 9 are reused as outputs, as in the shorter overload.
                if (sqlParams[8].Value != System.DBNull.Value)
                {
                    _documentId = new BePrimaryKey((int)sqlParams[8].Value);
                }
                if (sqlParams[8].Value != System.DBNull.Value)
                {
                    _fileNoteHeaderId = new BePrimaryKey((int)sqlParams[9].Value);
                }
                // Adding extra fields as extra fields
                if (dsExtraValues != null)
                {
                    AddExtraFieldValuesToDB(dsExtraValues);
                }

                // setting custom document security permission
                if (bUserCustomDocSecurity)
                {
                    customDocSecurity.AddCustomDocumentSecurityToDB(_documentId);
                }
            }

            catch (DACException ex)
            {
                errors.Add("Fail to Add File note document to Document Manager database.\nReason :  " + ex.Message);
                ValnevikLog.Debug("SqlException DMDocument.AddNewFileNoteDocumentToDB: " + ex.Message);
            }

            return errors;
        }

        /// <summary>
        /// Generating a document reference number from document ID and version ID
        /// </summary>
        /// <param name="docId">Document Id</param>
        /// <param name="versionId">Version Id</param>
        /// <returns>Reference number string</returns>
        public static string MakeReferenceNumber(BePrimaryKey docId, BePrimaryKey versionId)
        {
            // The format is "docId_versionId", such as 120_3, which ParseReferenceNumber reads
            // back.
            return String.Format("{0}_{1}", docId.ToInt(), versionId.ToInt());
        }

        /// <summary>
        /// This must use the same "{0}_{1}" layout as the other overloads so that
        /// ParseReferenceNumber can read every reference number.
        /// </summary>
        public static string MakeReferenceNumber(int nDocId, int nVersionId)
        {
            return String.Format("{0}_{1}", nDocId, nVersionId);
        }

        /// <summary>
        /// The strings are joined as given and are not checked, so a caller can pass text that
        /// ParseReferenceNumber will reject.
        /// </summary>
        public static string MakeReferenceNumber(string sDocId, string sVersionId)
        {
            return String.Format("{0}_{1}", sDocId, sVersionId);
        }

        /// <summary>
        /// Get the document ID and Version ID from reference number
        /// </summary>
        /// <param name="sRefNum">Reference number string</param>
        /// <param name="docId">Document ID out param</param>
        /// <param name="versionId">Version ID out param</param>
        /// <returns>True - the ref number correctly pasred, False otherwise</returns>
        public static bool ParseReferenceNumber(string sRefNum, ref BePrimaryKey docId, ref BePrimaryKey versionId)
        {
            // Default to NULL_PRIMARY_KEY
            docId = BePrimaryKey.NULL_PRIMARY_KEY;
            versionId = BePrimaryKey.NULL_PRIMARY_KEY;

            // sRefNum must not be null, because Trim is called on it before any check.
            sRefNum = sRefNum.Trim();

            // An empty or all-blank reference leaves both keys null and still returns true, so
            // callers must check docId as well as the return value.
            if (sRefNum != string.Empty)
            {
                // An underscore is looked for first, and a hyphen only when there is no
                // underscore, so "12-3" is read the same way as "12_3". In "12_3-4" the underscore
                // wins, and the conversion of "3-4" fails.
                int nIndex = sRefNum.IndexOf('_');
                if (nIndex < 0)
                {
                    nIndex = sRefNum.IndexOf('-');
                }

                // A separator at index 0, such as "_5", falls through to the single-number branch,
                // where the whole string fails to convert and false is returned. For example,
                // "120_3" gives document 120 and version 3.
                if (nIndex > 0)
                {
                    try
                    {
                        int nDocId = Convert.ToInt32(sRefNum.Substring(0, nIndex));
                        // The version part runs from just after the separator to the end of the
                        // string. For "120_3", nIndex is 3, so Substring(4, 1) gives "3".
                        int nVersionId = Convert.ToInt32(sRefNum.Substring(nIndex + 1, sRefNum.Length - (nIndex + 1)));

                        docId = new BePrimaryKey(nDocId);
                        versionId = new BePrimaryKey(nVersionId);
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
                else
                {
                    try
                    {
                        // A string with no separator is taken as a bare document id, and the
                        // version is left null.
                        int nDocId = Convert.ToInt32(sRefNum);
                        docId = new BePrimaryKey(nDocId);
                        versionId = BePrimaryKey.NULL_PRIMARY_KEY;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Get DocumentVersionInfo instance for the given version Id
        /// </summary>
        /// <param name="versionId">Version ID</param>
        /// <returns>DocumentVersionInfo instance</returns>
        public DocumentVersionInfo GetVersionInfo(BePrimaryKey versionId)
        {
            // operate on develop/published version
            DocumentVersionInfo versionInfo = new DocumentVersionInfo(DocumentId, versionId);

            return versionInfo;
        }
        /// <summary>
        /// Update neccessary document fields, will not update version fields
        /// </summary>
        public void UpdateDocument()
        {
            // An unsaved document, with a null id, is silently skipped.
            if (_documentId.IsNull())
                return;

            try
            {
                SqlParameter[] sqlParams = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pUpdateDocument");

                sqlParams[0].Value = DocumentId.ToInt();

                sqlParams[1].Value = Title;
                // FilingCabinetId, CentralContactId and CurrentVersion are sent with ToInt and
                // have no null check, unlike the assignment.
                sqlParams[2].Value = FilingCabinetId.ToInt();
                sqlParams[3].Value = CentralContactId.ToInt();
                if (CentralAssignmentId.IsNull())
                    sqlParams[4].Value = DBNull.Value;
                else
                    sqlParams[4].Value = CentralAssignmentId.ToInt();

                sqlParams[5].Value = CurrentVersion.ToInt();

                sqlParams[6].Value = IsArchived;
                sqlParams[7].Value = IsAttached;
                sqlParams[8].Value = HaveCustomDocSecurity;
                sqlParams[9].Value = IsSourceOutbound;

                if (AnyVersionPublishedOnline != null)
                {
                    sqlParams[10].Value = AnyVersionPublishedOnline;
                }
                else
                {
                    sqlParams[10].Value = DBNull.Value;
                }

                // Failures are only logged, so the caller gets no sign that the update did not
                // happen.
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pUpdateDocument", sqlParams);

            }
            catch (DACException ex)
            {
                ValnevikLog.Debug("DMDocument.UpdateDocument: " + ex.Message);
            }
        }


        /// <summary>
        /// Get all document custom security records
        /// </summary>
        /// <returns>DocumentSecurityTDSet</returns>
        public DocumentSecurityTDSet GetCustomDocumentSecuritySet()
        {
            DocumentSecurityTDSet ds = new DocumentSecurityTDSet();

            // return empty set if the document doesn't have custom security
            if (!HaveCustomDocSecurity)
            {
                return ds;
            }
            try
            {
                ds = DocumentSecurityTDSet.GetDocumentSecurity(_documentId);
            }
            catch (Exception ex)
            {
                ValnevikLog.Error("DMDocument.GetCustomDocumentSecuritySet : Fail to get security set : " + ex.Message);
            }

            return ds;
        }

        /// <summary>
        /// Get all document extra values
        /// </summary>
        /// <returns>DocumentExtraValuesTDSet</returns>
        public DocumentExtraValuesTDSet GetDocumentExtraValuesSet()
        {
            DocumentExtraValuesTDSet ds = new DocumentExtraValuesTDSet();

            try
            {
                ds = DocumentExtraValuesTDSet.GetDocExtraValues(_documentId);
            }
            catch (Exception ex)
            {
                ValnevikLog.Error("DMDocument.GetDocumentExtraValuesSet : Fail to get extra values set : " + ex.Message);
            }

            return ds;
        }

        /// <summary>
        /// Call stored procedure DM_pSetDocumentTrashStatus
        /// </summary>
        /// <param name="docId"></param>
        /// <param name="bTrash"></param>
        /// <returns></returns>
        public static bool SetDocumentTrashedStatus(BePrimaryKey docId, bool bTrash, BePrimaryKey employeeId)
        {
            bool bRes = false;

            try
            {
                SqlParameter[] sqlParams = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pSetDocumentTrashStatus");
                sqlParams[0].Value = docId.ToInt();
                sqlParams[1].Value = bTrash;

                DAC.ExecSP(BoInit.DMConnectionString, "DM_pSetDocumentTrashStatus", sqlParams);
                // True is set once the status change succeeds. An audit trail failure that raises
                // a DACException is then only logged, and true is still returned.
                bRes = true;

                if (bTrash)
                {
                    // The audit entry records the version that is current when the status changes.
                    // That version may be null if the document has none.
                    DMAuditTrail.AddAuditTrail(docId, GetCurrentVersion(docId), "Soft Delete", employeeId, DateTime.Now);
                }
                else
                {
                    DMAuditTrail.AddAuditTrail(docId, GetCurrentVersion(docId), "Restore from trashcan", employeeId, DateTime.Now);
                }

            }
            catch (DACException ex)
            {
                ValnevikLog.Debug("DMDocument.SetDocumentTrashedStatus: " + ex.Message);
            }

            return bRes;
        }

        /// <summary>
        /// Get the clear standard document name given the document ID.
        /// Will return empty string if the document ID is not an standard document ID
        /// </summary>
        /// <param name="standardId"></param>
        /// <returns></returns>
        public static string GetStandardName(BePrimaryKey standardId)
        {
            if (standardId.IsNull())
                return string.Empty;

            // This reads the name from t_docs by id, using a parameter instead of concatenating
            // the value into the SQL.
            string sSql = "SELECT vc_name from t_docs where id = @id";


            string sStandardName = string.Empty;
            try
            {
                DataSet ds = ExecQueryById(sSql, standardId);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    sStandardName = ds.Tables[0].Rows[0][0].ToString();
                }
            }
            catch (SqlException)
            {

            }

            return sStandardName;
        }

        /// <summary>
        /// Check whether this document has a version which is checkedout
        /// </summary>
        /// <param name="docId"></param>
        /// <returns></returns>
        public static bool HasAnyVersionCheckedOut(BePrimaryKey docId)
        {
            int nVersionCO = 0;
            try
            {
                SqlParameter[] sqlParams = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pHasDocVersionCheckedOut");
                sqlParams[0].Value = docId.ToInt();

                object cont = DAC.ExecSPScalar(BoInit.DMConnectionString, "DM_pHasDocVersionCheckedOut", sqlParams);
                // The scalar is taken as a count of checked-out versions, and null or DBNull
                // counts as zero.
                if (cont != null && cont != DBNull.Value)
                    nVersionCO = (int)cont;

            }
            catch (DACException ex)
            {
                ValnevikLog.Debug("SqlException DMDocument.HasAnyVersionCheckedOut: " + ex.Message);
                // Unlike most methods here, the error is logged and then thrown again to the
                // caller.
                throw ex;
            }

            return nVersionCO > 0;
        }

        /// <summary>
        /// Get the current version of a document
        /// </summary>
        /// <param name="docId">Document Id</param>
        /// <returns>Version Id, NULL_PRIMARY_KEY if the document doesn't have any version</returns>
        public static BePrimaryKey GetCurrentVersion(BePrimaryKey docId)
        {
            BePrimaryKey currVer = BePrimaryKey.NULL_PRIMARY_KEY;

            if (docId.IsNull())
                return currVer;

            string sSql;
            sSql = "select CurrentVersion from DM_Document where documentId = @id";

            try
            {
                DataSet ds = ExecQueryById(sSql, docId);
                if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
                {
                    object val = ds.Tables[0].Rows[0][0];

                    // A DBNull CurrentVersion gives a null key, which tells the caller there is no
                    // version.
                    if (val != System.DBNull.Value)
                        currVer = new BePrimaryKey((int)val);                    
                }
            }
            catch (SqlException)
            {
            }

            return currVer;
        }

        /// <summary>
        /// Run a query taking a single @id parameter against the Document Manager database
        /// </summary>
        private static DataSet ExecQueryById(string sSql, BePrimaryKey id)
        {
            DataSet ds = new DataSet();
            using (SqlConnection conn = new SqlConnection(BoInit.DMConnectionString))
            using (SqlCommand cmd = new SqlCommand(sSql, conn))
            using (SqlDataAdapter adapter = new SqlDataAdapter(cmd))
            {
                cmd.Parameters.AddWithValue("@id", id.ToInt());
                adapter.Fill(ds);
            }
            return ds;
        }

        /// <summary>
        /// Get all documents which linked for specified document
        /// </summary>
        /// <returns></returns>
        public static DocLinkedByTDSet GetLinkedByDocuments(BePrimaryKey docId)
        {
            return DocLinkedByTDSet.GetDocuments(docId);
        }

        /// <summary>
        /// Checking if specified document id linked by File Note
        /// </summary>
        /// <param name="docId">Document id</param>
        /// <returns>true if find, else false</returns>
        public static bool IsDocLinkedByFileNote(BePrimaryKey docId)
        {
            bool bFound = false;

            try
            {
                SqlParameter[] sqlParams = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pIsDocLinkedbyFileNote");
                sqlParams[0].Value = docId.ToInt();

                object cont = DAC.ExecSPScalar(BoInit.DMConnectionString, "DM_pIsDocLinkedbyFileNote", sqlParams);
                // The stored procedure is expected to return a bit. Null or DBNull is read as not
                // linked.
                if (cont != null && cont != DBNull.Value)
                    bFound = (bool)cont;
            }
            catch (DACException ex)
            {
                ValnevikLog.Debug("SqlException DMDocument.IsDocLinkedByFileNote: " + ex.Message);
                throw ex;
            }
            return bFound;
        }

        /// <summary>
        /// Checking if specified document id linked by an Active Follow Up task
        /// </summary>
        /// <param name="docId">Document id</param>
        /// <returns>true if find, else false</returns>
        public static bool IsDocLinkedByActiveFollowUpTask(BePrimaryKey docId)
        {
            bool bFound = false;

            try
            {
                SqlParameter[] sqlParams = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pIsDocAttachToNonCompleteFollowup");
                sqlParams[0].Value = docId.ToInt();

                object cont = DAC.ExecSPScalar(BoInit.DMConnectionString, "DM_pIsDocAttachToNonCompleteFollowup", sqlParams);
                // Only follow-ups that are not complete count. Null or DBNull is read as not
                // linked.
                if (cont != null && cont != DBNull.Value)
                    bFound = (bool)cont;
            }
            catch (DACException ex)
            {
                ValnevikLog.Debug("SqlException DMDocument.IsDocLinkedByActiveFollowUpTask: " + ex.Message);
                throw ex;
            }
            return bFound;
        }

        /// <summary>
        /// This scans every version of the document, and the first one whose online store file id
        /// matches is returned. The key is null when nothing matches.
        /// </summary>
        public BePrimaryKey GetOnlineFileVersion(Guid onlineFileId)
        {
            var versioning = DocumentVersioningTDSet.GetVersioning(DocumentId);
            foreach (var row in versioning.Version)
            {
                if (!row.IsOnlineStoreFileIdNull() && row.OnlineStoreFileId == onlineFileId)
                    return new BePrimaryKey(row.VersionId);
            }
            return BePrimaryKey.NULL_PRIMARY_KEY;
        }

        /// <summary>
        /// Version numbering starts at 1, and both new documents and new approvals use this value.
        /// </summary>
        public static BePrimaryKey INITIAL_VERSION = new BePrimaryKey(1);
    }
}
