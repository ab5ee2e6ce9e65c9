/*
 * Holds one version of a document as in-memory fields, read from and written to the DM database.
 * The id constructor calls LoadData, which asks DocumentVersionTDSet for the version row and maps
 * each nullable column to a sentinel: DateUtil.NULL_DATE, BePrimaryKey.NULL_PRIMARY_KEY, an empty
 * string, false, or null for the nullable properties; Exists records whether a row came back.
 * Property setters change only the fields, and UpdateToDB or CreateNewVersionToDB later pass them
 * to stored procedures, turning sentinels back into DBNull. SetCheckedOutStatus,
 * UpdateDateModifiedToDB and the two static methods write columns straight to the database without
 * touching the fields.
 */
using System;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;
using System.IO;
using System.Data.SqlTypes;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.BO.DMBusiness;
using System.Data.SqlClient;
using System.Security.Permissions;
using System.Security.Principal;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    public class DocumentVersionInfo
    {
        #region Local Parameters
        /// <summary>
        /// Fields start at sentinel values (NULL_PRIMARY_KEY, NULL_DATE, empty string, false),
        /// which the save methods recognise and send as DBNull, so an object that was never loaded
        /// can still be saved.
        /// </summary>
        protected bool _bSent = false;
        protected BePrimaryKey _documentId = BePrimaryKey.NULL_PRIMARY_KEY;
        protected BePrimaryKey _versionId = BePrimaryKey.NULL_PRIMARY_KEY;
        protected DateTime _sentDate = DateUtil.NULL_DATE;
        protected bool _bIsAutoCheckin = false;
        /// <summary>
        /// Set only by LoadData, and only to true when a row is found; nothing in this class resets
        /// it to false.
        /// </summary>
        protected bool _isExists = false;
        protected bool _bIsSendViaPost = false;
        protected bool _bIsApprovalRequired = false;
        protected string _subPath = string.Empty;
        protected string _fileName = string.Empty;
        protected BePrimaryKey _authorId = BePrimaryKey.NULL_PRIMARY_KEY;
        protected BePrimaryKey _createdById = BePrimaryKey.NULL_PRIMARY_KEY;
        protected string _createdByName = string.Empty;
        protected DateTime _dateCreated = DateUtil.NULL_DATE;
        protected DateTime _dateModified = DateUtil.NULL_DATE;
        protected BePrimaryKey _modifiedById = BePrimaryKey.NULL_PRIMARY_KEY;
        protected BePrimaryKey _checkedOutById = BePrimaryKey.NULL_PRIMARY_KEY;
        protected DateTime _checkedOutTime = DateUtil.NULL_DATE;
        protected string _checkedOutLocation = string.Empty;
        protected string _checkedOutMachine = string.Empty;
        /// <summary>
        /// A new, unloaded object starts as InProgress, whereas LoadData uses NULL_DOC_STATUS for a
        /// row whose status column is null; the save methods send a status id for the first and
        /// DBNull for the second.
        /// </summary>
        protected DocumentStatus _documentStatus = DocumentStatus.InProgress;
        #endregion

        #region Properties
        /// <summary>
        /// Loads nothing, so every field keeps its default and Exists stays false; an object built
        /// this way gets its values through the properties before being saved.
        /// </summary>
        public DocumentVersionInfo(){}

        /// <summary>
        /// The ids must be assigned before LoadData runs, because LoadData reads them to query the
        /// row.
        /// </summary>
        public DocumentVersionInfo(BePrimaryKey documentId, BePrimaryKey versionId)
        {
            this._documentId = documentId;
            this._versionId = versionId;
            this.LoadData();
        }

        /// <summary>
        /// Only the first returned row is used; when none comes back every field keeps the value it
        /// already had and Exists stays false.
        /// </summary>
        protected void LoadData()
        {
            DocumentVersionTDSet verInfo = DocumentVersionTDSet.GetVersionInfo(this._documentId, this._versionId, false);
            if (verInfo.VersionInfo.Count > 0)
            {

                _isExists = true;
                DocumentVersionTDSet.VersionInfoRow row = verInfo.VersionInfo[0];
                // Load data into the properties..
                _bSent = row.Sent;
                // Sent, SubPath, FileName, Author, CreatedBy, CreatedByName and DateCreated, like
                // SendViaPost and IsApprovalRequired further down, are read without a null test,
                // so loading relies on these columns holding values.
                _subPath = row.SubPath;
                _fileName = row.FileName;
                _authorId = new BePrimaryKey(row.Author);
                _createdById = new BePrimaryKey(row.CreatedBy);
                _createdByName = row.CreatedByName;
                _dateCreated = row.DateCreated;
                // Each nullable column maps to the matching sentinel, which the save methods turn
                // back into DBNull; for example a null DateModified becomes NULL_DATE here and
                // goes back as DBNull in parameter 15 of UpdateToDB.
                if (row.IsDateModifiedNull())
                {
                    _dateModified = DateUtil.NULL_DATE;
                }
                else
                {
                    _dateModified = row.DateModified;
                }
                if (row.IsModifiedByNull())
                {
                    _modifiedById = BePrimaryKey.NULL_PRIMARY_KEY;
                }
                else
                {
                    _modifiedById = new BePrimaryKey(row.ModifiedBy);
                }
                if (row.IsSentDateNull())
                {
                    _sentDate = DateUtil.NULL_DATE;
                }
                else
                {
                    _sentDate = row.SentDate;
                }
                // The check-out columns are loaded one by one, but the save methods send time,
                // location, machine and auto-checkin only when the checked-out-by key is set, so
                // those values are not written while _checkedOutById is null.
                if (row.IsCheckedOutByNull())
                {
                    _checkedOutById = BePrimaryKey.NULL_PRIMARY_KEY;
                }
                else
                {
                    _checkedOutById = new BePrimaryKey(row.CheckedOutBy);
                }
                if (row.IsCheckedOutLocationNull())
                {
                    _checkedOutLocation = string.Empty;
                }
                else
                {
                    _checkedOutLocation =  row.CheckedOutLocation;
                }
                if (row.IsCheckedOutMachineNull())
                {
                    _checkedOutMachine = string.Empty;
                }
                else
                {
                    _checkedOutMachine = row.CheckedOutMachine;
                }
                if (row.IsCheckedOutTimeNull())
                {
                    _checkedOutTime = DateUtil.NULL_DATE;
                }
                else
                {
                    _checkedOutTime = row.CheckedOutTime;
                }
                // A null IsAutoCheckin reads as false, the same as an explicit false.
                if (row.IsIsAutoCheckinNull())
                {
                    _bIsAutoCheckin = false;
                }
                else
                {
                    _bIsAutoCheckin = row.IsAutoCheckin;
                }
                _bIsSendViaPost = row.SendViaPost;
                _bIsApprovalRequired = row.IsApprovalRequired;
                // A status id is turned into a DocumentStatus through DocumentStatus.GetStatus; a
                // null id gives NULL_DOC_STATUS rather than the InProgress default.
                if (row.IsDocumentStatusIdNull())
                {
                    _documentStatus = DocumentStatus.NULL_DOC_STATUS;
                }
                else
                {
                    _documentStatus = DocumentStatus.GetStatus(new BePrimaryKey(row.DocumentStatusId));
                }

                // The five online-storage columns go to nullable properties, so a database null
                // stays null here instead of becoming a sentinel.
                if (!row.IsPortalFileIdNull())
                {
                    this.PortalFileId = (Guid) row.PortalFileId;
                }
                else
                {
                    this.PortalFileId = null;
                }

                if (!row.IsPublishedOnlineNull())
                {
                    this.PublishedOnline = row.PublishedOnline;
                }
                else
                {
                    this.PublishedOnline = null;
                }

                if (!row.IsOnlineStoreFileIdNull())
                {
                    this.OnlineStoreFileId = row.OnlineStoreFileId;
                }
                else
                {
                    this.OnlineStoreFileId = null;
                }

                if (!row.IsOnlineStoreFileCategoryNull())
                {
                    this.OnlineStoreFileCategory = row.OnlineStoreFileCategory;
                }
                else
                {
                    this.OnlineStoreFileCategory = null;
                }

                if (!row.IsOnlineStoreFileDeletedNull())
                {
                    this.OnlineStoreFileDeleted = row.OnlineStoreFileDeleted;                    
                }
                else
                {
                    this.OnlineStoreFileDeleted = null;
                }
            }
        }

        #region "Update Functions"

        /// <summary>
        /// Set the DocumentId
        /// </summary>
        public BePrimaryKey DocumentId
        {
            // Changing DocumentId or VersionId does not reload; the other fields still describe
            // the row loaded for the old ids, and the next save writes them under the new ids.
            set 
            {
                _documentId = value; 
            }
            get { return _documentId; }
        }

        /// <summary>
        /// Set the VersionId
        /// </summary>
        public BePrimaryKey VersionId
        {
            set
            {
                _versionId = value;
            }
            get { return _versionId; }
        }

        /// <summary>
        /// Set the IsSent flag.
        /// </summary>
        public bool IsSent
        {
            get { return _bSent; }
            set { _bSent = value; }
        }

        /// <summary>
        /// Set the Sent Date.
        /// </summary>
        public DateTime SentDate
        {
            set 
            { 
                _sentDate = value; 
            }
            get { return _sentDate; }
        }

        /// <summary>
        /// Set the Date Modified
        /// </summary>
        public DateTime DateModified
        {
            set 
            { 
                _dateModified = value; 
            }
            get { return _dateModified; }
        }
     
        /// <summary>
        /// Set the ownerid (employee) of the Modified..
        /// </summary>
        public BePrimaryKey ModifiedById
        {
            set 
            { 
                _modifiedById = value; 
            }
            get { return _modifiedById; }
        }

        /// <summary>
        /// Looks the employee up anew on every call by constructing CentralEmployee from
        /// ModifiedById; a null key returns an empty string without any lookup.
        /// </summary>
        public string GetModifiedByName()
        {
            if (ModifiedById.IsNull())
            {
                return string.Empty;
            }
            else
            {
                CentralEmployee ownerEmp = new CentralEmployee(this.ModifiedById);
                return ownerEmp.DisplayName;
            }
        }

        /// <summary>
        /// Set the SubPath.
        /// </summary>
        /// 
        public string SubPath
        {
            set 
            { 
                _subPath = value; 
            }
            get { return _subPath; }
        }

        /// <summary>
        /// Set the File Name.
        /// </summary>
        public string FileName
        {
            set 
            { 
                _fileName = value; 
            }
            get { return _fileName; }
        }

        /// <summary>
        /// Set the Author.
        /// </summary>
        public BePrimaryKey AuthorId
        {
            set 
            { 
                _authorId = value; 
            }
            get { return _authorId; }
        }

        /// <summary>
        /// Set the Created By.
        /// </summary>
        public BePrimaryKey CreatedById
        {
            set 
            { 
                _createdById = value; 
            }
            get { return _createdById; }
        }

        /// <summary>
        /// Set the Created By Name.
        /// </summary>
        public string CreatedByName
        {
            set 
            { 
                _createdByName = value; 
            }
            get { return _createdByName; }
        }

        /// <summary>
        /// Set the Date when the record is created.
        /// </summary>
        public DateTime DateCreated
        {
            set 
            { 
                _dateCreated = value; 
            }
            get { return _dateCreated; }
        }

        /// <summary>
        /// Set the Checked Out By Value.
        /// </summary>
        public BePrimaryKey CheckedOutById
        {
            set 
            { 
                _checkedOutById = value; 
            }
            get { return _checkedOutById; }
        }

        /// <summary>
        /// Set the Checked Out Time stamp.
        /// </summary>
        public DateTime CheckedOutTime
        {
            set 
            { 
                _checkedOutTime = value; 
            }
            get { return _checkedOutTime; }
        }

        /// <summary>
        /// Set the Checked Out Location.
        /// </summary>
        public string CheckedOutLocation
        {
            set 
            { 
                _checkedOutLocation = value; 
            }
            get { return _checkedOutLocation; }
        }
        
        /// <summary>
        /// Set the Check Out Machine.
        /// </summary>
        public string CheckedOutMachine
        {
            set 
            { 
                _checkedOutMachine = value; 
            }
            get { return _checkedOutMachine; }
        }

        /// <summary>
        /// Set the IsAutoCheckin Flag.
        /// </summary>
        public bool IsAutoCheckin
        {
            set 
            { 
                _bIsAutoCheckin = value; 
            }
            get { return _bIsAutoCheckin; }
        }

        /// <summary>
        /// Set the Send Via Post.
        /// </summary>
        public bool IsSendViaPost
        {
            set 
            { 
                _bIsSendViaPost = value; 
            }
            get { return _bIsSendViaPost; }
        }

        /// <summary>
        /// Set the Approval Required for the document version
        /// </summary>
        public bool IsApprovalRequired
        {
            set 
            { 
                _bIsApprovalRequired = value; 
            }
            get { return _bIsApprovalRequired; }
        }

        /// <summary>
        /// Set the Document status of the document.
        /// </summary>
        public DocumentStatus DocumentStatus
        {
            set 
            { 
                _documentStatus = value; 
            }
            get { return _documentStatus; }
        }

        /// <summary>
        /// Returns the boolean whether the Document and Version
        /// already exists in the System
        /// </summary>
        public bool Exists
        {
            get { return _isExists; }
        }

        /// <summary>
        /// These five properties are null on a new object and stay null unless LoadData finds a row
        /// with values or a caller sets them.
        /// </summary>
        public bool? PublishedOnline { get; set; }

        public Guid? PortalFileId { get; set; }

        public Guid? OnlineStoreFileId { get; set; }

        public string OnlineStoreFileCategory { get; set; }

        public bool? OnlineStoreFileDeleted { get; set; }

        /// <summary>
        /// True only when OnlineStoreFileId holds a non-empty Guid: null and Guid.Empty both give
        /// false, and OnlineStoreFileDeleted is not consulted, so a file flagged as deleted still
        /// counts as stored online.
        /// </summary>
        public bool IsFileStoredOnline
        {
            get { return OnlineStoreFileId != null && OnlineStoreFileId != Guid.Empty; }
        }

        #endregion

        /// <summary>
        /// Path.GetExtension keeps the leading dot, so a file name "plan.docx" gives ".docx"; a
        /// name without a dot and an empty name both give an empty string.
        /// </summary>
        public string GetFileExtension()
        {
            string sExt = string.Empty;
            if (this._fileName != string.Empty)
            {
                sExt = Path.GetExtension(_fileName);
            }
            return sExt;
        }

        #endregion

        /// <summary>
        /// Only the first member is numbered explicitly; the other two follow as 1 and 2, so
        /// reordering members changes their numeric values.
        /// </summary>
        public enum CheckedOutStatus
        {
            CheckedOutByOtherEmployee = 0,
            CheckedOutBySameEmployee,
            NoCheckedOut
        }

        #region "Check out/Set Check out status"
        /// <summary>
        /// Get the checked out status of the document w.r.t specified employee
        /// </summary>
        /// <param name="employeeId">Check out status for the employee</param>
        /// <returns>one of the CheckedOutStatus</returns>
        public CheckedOutStatus GetCheckedOutStatus(BePrimaryKey employeeId)
        {
            // Decides from the in-memory CheckedOutById, so the answer reflects the last load or
            // property set, not the current database row. The null test comes first: with no
            // check-out the result is NoCheckedOut whatever employeeId is passed.
            if (CheckedOutById.IsNull())
            {
                return CheckedOutStatus.NoCheckedOut;
            }
            else if (this.CheckedOutById == employeeId)
            {
                return CheckedOutStatus.CheckedOutBySameEmployee;
            }
            else
            {
                return CheckedOutStatus.CheckedOutByOtherEmployee;
            }
        }

        /// <summary>
        /// Clear the Check Out Status
        /// </summary>
        public void ClearCheckedOutStatus()
        {
            // A null employee key makes SetCheckedOutStatus send DBNull for all five check-out
            // parameters, so the empty strings and the false flag given here are never sent.
            this.SetCheckedOutStatus(BePrimaryKey.NULL_PRIMARY_KEY, string.Empty, string.Empty, false);
        }

        /// <summary>
        /// Set the Check Out Status
        /// </summary>
        /// <param name="checkedOutByEmployeeID">The employee who has checked out this document</param>
        /// <param name="sCheckedOutLocation">The location where document is checked out</param>
        /// <param name="sCheckedOutMachineName">The machine name where document is checked out</param>
        /// <param name="bIsAutoCheckin">Is this document checked in automatically</param>
        public void SetCheckedOutStatus(BePrimaryKey checkedOutByEmployeeID,
            string sCheckedOutLocation, string sCheckedOutMachineName, bool bIsAutoCheckin)
        {
            // Writes only to the database; the check-out fields of this object keep their old
            // values, so GetCheckedOutStatus reports the earlier state until the object is
            // reloaded or its properties are set.
            try
            {
                // Parameters are filled by position, so each index must match the order in which
                // the stored procedure declares its parameters; 0 and 1 are the document and
                // version ids.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pSetDocumentCheckoutStatus");
                parameters[0].Value = DocumentId.ToInt();
                parameters[1].Value = VersionId.ToInt();
                if (checkedOutByEmployeeID.IsNull())
                {
                    parameters[2].Value = System.DBNull.Value;
                    parameters[3].Value = System.DBNull.Value;
                    parameters[4].Value = System.DBNull.Value;
                    parameters[5].Value = System.DBNull.Value;
                    parameters[6].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[2].Value = checkedOutByEmployeeID.ToInt();
                    parameters[3].Value = sCheckedOutLocation;
                    parameters[4].Value = sCheckedOutMachineName;
                    // The check-out time comes from the local clock at the moment of the call, not
                    // from the CheckedOutTime property.
                    parameters[5].Value = System.DateTime.Now;
                    parameters[6].Value = bIsAutoCheckin;
                }
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pSetDocumentCheckoutStatus", parameters);
            }
            catch (DACException Ex)
            {
                // Only DACException is logged and rethrown here; any other exception passes up
                // unlogged.
                ValnevikLog.Debug("SqlException DocumentVersionInfo.SetCheckedOutStatus: " + Ex.Message);
                throw Ex;
            }
        }
        #endregion

        #region "Save/Update to Database"
        /// <summary>
        /// Update the other properties to databse.
        /// </summary>
        public void UpdateToDB()
        {
            // Sends every stored column except CreatedBy, CreatedByName and DateCreated, which
            // this procedure does not receive. Null sentinels become DBNull, so an object loaded
            // and saved unchanged writes back the nulls it read for those columns.
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pUpdateDocVersion");
                parameters[0].Value = DocumentId.ToInt();
                parameters[1].Value = VersionId.ToInt();
                parameters[2].Value = this._bSent;
                parameters[3].Value = this._subPath;
                parameters[4].Value = this._fileName;
                parameters[5].Value = this._authorId.ToInt();
                // The five check-out parameters go together: all are DBNull when _checkedOutById
                // is null, whatever time, location, machine or auto-checkin values the object
                // holds.
                if (this._checkedOutById.IsNull())
                {
                    parameters[6].Value = System.DBNull.Value;
                    parameters[7].Value = System.DBNull.Value;
                    parameters[8].Value = System.DBNull.Value;
                    parameters[9].Value = System.DBNull.Value;
                    parameters[10].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[6].Value = this._checkedOutById.ToInt();
                    parameters[7].Value = this._checkedOutTime;
                    parameters[8].Value = this._checkedOutLocation;
                    parameters[9].Value = this._checkedOutMachine;
                    parameters[10].Value = this._bIsAutoCheckin;
                }
                parameters[11].Value = this.IsSendViaPost;
                parameters[12].Value = this.IsApprovalRequired;
                // DocumentStatus is dereferenced with no null check; a NULL_DOC_STATUS value is
                // sent as DBNull, as in CreateNewVersionToDB.
                if (this.DocumentStatus == DocumentStatus.NULL_DOC_STATUS)
                {
                    parameters[13].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[13].Value = this.DocumentStatus.DocumentStatusId.ToInt();
                }
                if (this._sentDate == DateUtil.NULL_DATE)
                {
                    parameters[14].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[14].Value = this._sentDate;
                }
                if (_dateModified == DateUtil.NULL_DATE)
                {
                    parameters[15].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[15].Value = _dateModified;
                }
                if (this._modifiedById.IsNull())
                {
                    parameters[16].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[16].Value = this._modifiedById.ToInt();
                }

                if (this.PortalFileId == null)
                {
                    parameters[17].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[17].Value = PortalFileId;
                }

                if (this.PublishedOnline == null)
                {
                    parameters[18].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[18].Value = PublishedOnline;
                }

                if (this.OnlineStoreFileId == null)
                {
                    parameters[19].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[19].Value = OnlineStoreFileId;
                }

                // An empty category is sent as DBNull just like null, so an empty string cannot be
                // stored through this method.
                if (string.IsNullOrEmpty(this.OnlineStoreFileCategory))
                {
                    parameters[20].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[20].Value = OnlineStoreFileCategory;
                }

                if (this.OnlineStoreFileDeleted == null)
                {
                    parameters[21].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[21].Value = OnlineStoreFileDeleted;
                }

                DAC.ExecSP(BoInit.DMConnectionString, "DM_pUpdateDocVersion", parameters);
            }
            catch (DACException Ex)
            {
                ValnevikLog.Debug("SqlException DocumentVersionInfo.UpdateToDB: " + Ex.Message);
                throw Ex;
            }
        }

        /// <summary>
        /// Create a new Document Version to the Database.
        /// </summary>
        public void CreateNewVersionToDB()
        {
            // Inserts a version for DocumentId; VersionId is not sent, and neither VersionId nor
            // Exists of this object changes afterwards. The parameter indexes differ from
            // UpdateToDB (approval and send-via-post sit at 13 and 14 here), so each procedure's
            // order has to be kept separately.
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pCreateNewDocVersion");
                //@DocId
                parameters[0].Value = DocumentId.ToInt();
                //@Sent
                parameters[1].Value = this._bSent;
                //@Subpath
                parameters[2].Value = this._subPath;
                //@FileName
                parameters[3].Value = this._fileName;
                //@CreatedBy
                parameters[4].Value = this._createdById.ToInt();
                //@DateCreated
                parameters[5].Value = this.DateCreated;
                //@Author
                parameters[6].Value = this._authorId.ToInt();
                //@CheckedOutBy
                if (this._checkedOutById.IsNull())
                {
                    parameters[7].Value = System.DBNull.Value;
                    //@CheckOutTime
                    parameters[8].Value = System.DBNull.Value;
                    //@CheckedOutLocation
                    parameters[9].Value = System.DBNull.Value;
                    //@CheckedOutMachine
                    parameters[10].Value = System.DBNull.Value;
                    //@IsAutoCheckin
                    parameters[11].Value = System.DBNull.Value;
                }
                else
                {
                   parameters[7].Value = this._checkedOutById.ToInt();
                    parameters[8].Value = this._checkedOutTime;
                    parameters[9].Value = this._checkedOutLocation;
                    parameters[10].Value = this._checkedOutMachine;
                    parameters[11].Value = this._bIsAutoCheckin;
                }
                // Same status mapping as in UpdateToDB: NULL_DOC_STATUS goes as DBNull, any other
                // status as its id.
                if (this.DocumentStatus == DocumentStatus.NULL_DOC_STATUS)
                {
                    parameters[12].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[12].Value = this.DocumentStatus.DocumentStatusId.ToInt();
                }
                parameters[13].Value = this._bIsApprovalRequired; 
                // DateCreated and DateModified are sent as they stand, without the NULL_DATE test
                // UpdateToDB applies, so both need real dates before this call or the sentinel
                // date itself is stored.
                parameters[14].Value = this._bIsSendViaPost;
                
                //Bug DM-1136/DM-1248/DM-1349/DM-1439, to make version created today fall into the right log month range
                parameters[15].Value = this._dateModified;

                if (this.PortalFileId == null)
                {
                    parameters[16].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[16].Value = PortalFileId;
                }

                if (this.PublishedOnline == null)
                {
                    parameters[17].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[17].Value = PublishedOnline;
                }

                if (this.OnlineStoreFileId == null)
                {
                    parameters[18].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[18].Value = OnlineStoreFileId;
                }

                if (string.IsNullOrEmpty(this.OnlineStoreFileCategory))
                {
                    parameters[19].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[19].Value = OnlineStoreFileCategory;
                }

                if (this.OnlineStoreFileDeleted == null)
                {
                    parameters[20].Value = System.DBNull.Value;
                }
                else
                {
                    parameters[20].Value = OnlineStoreFileDeleted;
                }

                DAC.ExecSP(BoInit.DMConnectionString, "DM_pCreateNewDocVersion", parameters);
            }
            catch (DACException Ex)
            {
                ValnevikLog.Debug("SqlException DocumentVersionInfo.CreateNewVersionToDB: " + Ex.Message);
                throw Ex;
            }
        }

        /// <summary>
        /// Update the Date Modified and the Modified By for the Database.
        /// </summary>
        public void UpdateDateModifiedToDB(DateTime dateModified, BePrimaryKey modifiedBy)
        {
            // Writes the two arguments straight to the row; DateModified and ModifiedById of this
            // object stay unchanged, and neither argument is tested for NULL_DATE or a null key
            // before sending.
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pSetDocumentVersionDateModified");
                parameters[0].Value = DocumentId.ToInt();
                parameters[1].Value = VersionId.ToInt();
                parameters[2].Value = dateModified;
                parameters[3].Value = modifiedBy.ToInt();

                DAC.ExecSP(BoInit.DMConnectionString, "DM_pSetDocumentVersionDateModified", parameters);
            }
            catch (DACException Ex)
            {
                ValnevikLog.Debug("SqlException DocumentVersionInfo.UpdateDateModifiedToDB: " + Ex.Message);
                throw Ex;
            }
        }
        #endregion

        /// <summary>
        /// Static and independent of any instance. Returns true only when the procedure runs
        /// without a DACException; such an exception is logged and turned into false, while any
        /// other exception propagates.
        /// </summary>
        public static bool SetDocumentVersionTrashedStatus(BePrimaryKey docId, BePrimaryKey verId, bool bTrash)
        {
            bool bStatus = false;

            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pSetDocVersionTrashStatus");
                parameters[0].Value = docId.ToInt();
                parameters[1].Value = verId.ToInt();
                parameters[2].Value = bTrash;
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pSetDocVersionTrashStatus", parameters);
                bStatus = true;
            }
            catch (DACException Ex)
            {
                ValnevikLog.Debug("DMDocument.SetDocumentVersionTrashedStatus: " + Ex.Message);
            }
            return bStatus;
        }

        /// <summary>
        /// Behaves like SetDocumentVersionTrashedStatus: true on success, false after a logged
        /// DACException, other exceptions propagate. Existing DocumentVersionInfo objects are not
        /// updated.
        /// </summary>
        public static bool SetCurrentVersion(BePrimaryKey docId, BePrimaryKey verId)
        {
            bool bStatus = false;
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pSetDocCurrentVersion");
                parameters[0].Value = docId.ToInt();
                parameters[1].Value = verId.ToInt();
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pSetDocCurrentVersion", parameters);
                bStatus = true;
            }
            catch (DACException Ex)
            {
                ValnevikLog.Debug("DMDocument.SetCurrentVersion: " + Ex.Message);
            }
            return bStatus;
        }
    }
}
