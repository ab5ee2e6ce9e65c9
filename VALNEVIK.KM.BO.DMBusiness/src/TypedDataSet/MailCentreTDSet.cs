/*
 * Loads the mail centre document list into one typed table and gives typed access to its 36
 * columns. The three public static methods each choose a mode letter and a date range, then call
 * GetMailCentreDocuments. That method fills a fresh set from DM_pGetMailCentreDocuments using the
 * column mapping from GetMapping. MailCentreDataTable builds the columns and caches them in
 * fields, which InitVars rebinds after Clone. MailCentreRow reads the four columns that disallow
 * DBNull directly, and the rest through GetValue, which throws on DBNull and pairs with an
 * Is...Null test.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;
using VALNEVIK.KM.Lib.Core.Util;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The documents of the mail centre (current versions to be sent by post, sent, or not sent) that the
    /// employee may read, with their current approval step.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class MailCentreTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// Used as the table's name, as the target of GetMapping, as the key InitVars looks up, and
        /// in the GetValue error message.
        /// </summary>
        public const string MAILCENTRE_TABLE_NAME = "MailCentre";

        /// <summary>
        /// Each name serves both as the result column name of the procedure in GetMapping and as
        /// the DataColumn name, so the procedure must return these names for values to land in the
        /// typed columns.
        /// </summary>
        public const string COL_DocumentId = "DocumentId";
        public const string COL_VersionId = "VersionId";
        public const string COL_ReferenceNo = "ReferenceNo";
        public const string COL_Title = "Title";
        public const string COL_ContactId = "ContactId";
        public const string COL_ContactName = "ContactName";
        public const string COL_ApplicationTypeName = "ApplicationTypeName";
        public const string COL_LinkStatus = "LinkStatus";
        public const string COL_DocumentStatusId = "DocumentStatusId";
        public const string COL_Status = "Status";
        public const string COL_CheckedOutBy = "CheckedOutBy";
        public const string COL_CheckedOutByName = "CheckedOutByName";
        public const string COL_Sent = "Sent";
        public const string COL_SentDate = "SentDate";
        public const string COL_Author = "Author";
        public const string COL_AuthorName = "AuthorName";
        public const string COL_IsApprovalRequired = "IsApprovalRequired";
        public const string COL_SendViaPost = "SendViaPost";
        public const string COL_RequestedById = "RequestedById";
        public const string COL_RequestedByName = "RequestedByName";
        public const string COL_ApproverId = "ApproverId";
        public const string COL_ApproverName = "ApproverName";
        public const string COL_Subject = "Subject";
        public const string COL_DueDate = "DueDate";
        public const string COL_PriorityId = "PriorityId";
        public const string COL_Priority = "Priority";
        public const string COL_AssignmentId = "AssignmentId";
        /// <summary>
        /// The lower-case "code" is part of the name and is used the same way by the column, the
        /// mapping and the row property.
        /// </summary>
        public const string COL_Assignmentcode = "Assignmentcode";
        public const string COL_AssignmentName = "AssignmentName";
        public const string COL_DateCreated = "DateCreated";
        public const string COL_CreatedBy = "CreatedBy";
        public const string COL_CreatedByName = "CreatedByName";
        public const string COL_ClientPartner = "ClientPartner";
        public const string COL_ClientDept = "ClientDept";
        public const string COL_ClientOffice = "ClientOffice";
        public const string COL_ClientCompany = "ClientCompany";
        #endregion

        /// <summary>
        /// Returned by MailCentre; Clone rebinds it through InitVars.
        /// </summary>
        private MailCentreDataTable tableMailCentre;

        /// <summary>
        /// InitClass runs between BeginInit and EndInit, the set-up bracket that DataSet provides
        /// through ISupportInitialize.
        /// </summary>
        public MailCentreTDSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public MailCentreDataTable MailCentre
        {
            get { return this.tableMailCentre; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds a new set with copied schema; InitVars then binds the cached
            // table and column fields to the copy's own objects.
            MailCentreTDSet cln = (MailCentreTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // Looks the table up by name; if none has that name, the field becomes null and no
            // columns are rebound.
            this.tableMailCentre = (MailCentreDataTable)base.Tables[MAILCENTRE_TABLE_NAME];
            if (this.tableMailCentre != null)
            {
                this.tableMailCentre.InitVars();
            }
        }

        /// <summary>
        /// The table builds its own columns in its constructor, so adding it here completes the
        /// schema.
        /// </summary>
        private void InitClass()
        {
            this.DataSetName = "MailCentreTDSet";
            this.tableMailCentre = new MailCentreDataTable();
            base.Tables.Add(this.tableMailCentre);
        }

        #region Methods
        /// <summary>
        /// Documents to be sent by post that are ready (complete or approved) and not sent yet.
        /// </summary>
        public static MailCentreTDSet GetDocAwaitingDispatch(BePrimaryKey employeeId)
        {
            // Mode D passes DateUtil.SQL_MIN_DATE and SQL_MAX_DATE as the range, so callers give
            // no dates for this list.
            return GetMailCentreDocuments("D", DateUtil.SQL_MIN_DATE, DateUtil.SQL_MAX_DATE, employeeId);
        }

        /// <summary>
        /// Documents sent between the two dates (both days included).
        /// </summary>
        public static MailCentreTDSet GetDocSent(DateTime dateFrom, DateTime dateTo, BePrimaryKey employeeId)
        {
            // Mode S; the dates reach the procedure unchanged, including any time part the caller
            // sets.
            return GetMailCentreDocuments("S", dateFrom, dateTo, employeeId);
        }

        /// <summary>
        /// Documents not sent that were created between the two dates (both days included).
        /// </summary>
        public static MailCentreTDSet GetDocUnSent(DateTime dateFrom, DateTime dateTo, BePrimaryKey employeeId)
        {
            // Mode U, with the same date handling as GetDocSent; only the mode letter differs
            // among the three public calls.
            return GetMailCentreDocuments("U", dateFrom, dateTo, employeeId);
        }

        /// <summary>
        /// mode: D awaiting dispatch, S sent, U unsent.
        /// </summary>
        private static MailCentreTDSet GetMailCentreDocuments(string mode, DateTime dateFrom, DateTime dateTo, BePrimaryKey employeeId)
        {
            // A new set for each call, so results of earlier calls are never mixed in. It is
            // returned only when the procedure call does not throw.
            MailCentreTDSet tdSet = new MailCentreTDSet();
            try
            {
                // Filled by position: mode, employee id, start date, end date. This must match the
                // order of the procedure's first four parameters.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetMailCentreDocuments");
                parameters[0].Value = mode;
                parameters[1].Value = employeeId.ToInt();
                parameters[2].Value = dateFrom;
                parameters[3].Value = dateTo;
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetMailCentreDocuments", parameters);
            }
            catch (DACException dacEx)
            {
                // Logs with this method's name, then rethrows with throw; so the original stack
                // trace is kept. Exceptions other than DACException pass through without this log
                // line.
                ValnevikLog.Debug("SqlException MailCentreTDSet.GetMailCentreDocuments: " + dacEx.Message);
                throw;
            }
            return tdSet;
        }
        #endregion

        /// <summary>
        /// The first result set of the procedure goes to the typed table, column by column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            // Source and target use the same constants and list the columns in the table's own
            // order. A column name change therefore means changing its COL_ value and the
            // procedure's result together.
            return new DataTableMapping[] {
                new DataTableMapping("Table", MAILCENTRE_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_DocumentId, COL_DocumentId),
                    new DataColumnMapping(COL_VersionId, COL_VersionId),
                    new DataColumnMapping(COL_ReferenceNo, COL_ReferenceNo),
                    new DataColumnMapping(COL_Title, COL_Title),
                    new DataColumnMapping(COL_ContactId, COL_ContactId),
                    new DataColumnMapping(COL_ContactName, COL_ContactName),
                    new DataColumnMapping(COL_ApplicationTypeName, COL_ApplicationTypeName),
                    new DataColumnMapping(COL_LinkStatus, COL_LinkStatus),
                    new DataColumnMapping(COL_DocumentStatusId, COL_DocumentStatusId),
                    new DataColumnMapping(COL_Status, COL_Status),
                    new DataColumnMapping(COL_CheckedOutBy, COL_CheckedOutBy),
                    new DataColumnMapping(COL_CheckedOutByName, COL_CheckedOutByName),
                    new DataColumnMapping(COL_Sent, COL_Sent),
                    new DataColumnMapping(COL_SentDate, COL_SentDate),
                    new DataColumnMapping(COL_Author, COL_Author),
                    new DataColumnMapping(COL_AuthorName, COL_AuthorName),
                    new DataColumnMapping(COL_IsApprovalRequired, COL_IsApprovalRequired),
                    new DataColumnMapping(COL_SendViaPost, COL_SendViaPost),
                    new DataColumnMapping(COL_RequestedById, COL_RequestedById),
                    new DataColumnMapping(COL_RequestedByName, COL_RequestedByName),
                    new DataColumnMapping(COL_ApproverId, COL_ApproverId),
                    new DataColumnMapping(COL_ApproverName, COL_ApproverName),
                    new DataColumnMapping(COL_Subject, COL_Subject),
                    new DataColumnMapping(COL_DueDate, COL_DueDate),
                    new DataColumnMapping(COL_PriorityId, COL_PriorityId),
                    new DataColumnMapping(COL_Priority, COL_Priority),
                    new DataColumnMapping(COL_AssignmentId, COL_AssignmentId),
                    new DataColumnMapping(COL_Assignmentcode, COL_Assignmentcode),
                    new DataColumnMapping(COL_AssignmentName, COL_AssignmentName),
                    new DataColumnMapping(COL_DateCreated, COL_DateCreated),
                    new DataColumnMapping(COL_CreatedBy, COL_CreatedBy),
                    new DataColumnMapping(COL_CreatedByName, COL_CreatedByName),
                    new DataColumnMapping(COL_ClientPartner, COL_ClientPartner),
                    new DataColumnMapping(COL_ClientDept, COL_ClientDept),
                    new DataColumnMapping(COL_ClientOffice, COL_ClientOffice),
                    new DataColumnMapping(COL_ClientCompany, COL_ClientCompany)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// The 36 column fields are created by InitClass and rebound by InitVars after Clone. Each
        /// typed row property, Is...Null test and ...Column property goes through them.
        /// </summary>
        public class MailCentreDataTable : TypedTableBase<MailCentreRow>
        {
            /// <summary>
            /// One cached column per COL_ constant; InitVars looks each up again by name after
            /// Clone.
            /// </summary>
            private DataColumn columnDocumentId;
            private DataColumn columnVersionId;
            private DataColumn columnReferenceNo;
            private DataColumn columnTitle;
            private DataColumn columnContactId;
            private DataColumn columnContactName;
            private DataColumn columnApplicationTypeName;
            private DataColumn columnLinkStatus;
            private DataColumn columnDocumentStatusId;
            private DataColumn columnStatus;
            private DataColumn columnCheckedOutBy;
            private DataColumn columnCheckedOutByName;
            private DataColumn columnSent;
            private DataColumn columnSentDate;
            private DataColumn columnAuthor;
            private DataColumn columnAuthorName;
            private DataColumn columnIsApprovalRequired;
            private DataColumn columnSendViaPost;
            private DataColumn columnRequestedById;
            private DataColumn columnRequestedByName;
            private DataColumn columnApproverId;
            private DataColumn columnApproverName;
            private DataColumn columnSubject;
            private DataColumn columnDueDate;
            private DataColumn columnPriorityId;
            private DataColumn columnPriority;
            private DataColumn columnAssignmentId;
            private DataColumn columnAssignmentcode;
            private DataColumn columnAssignmentName;
            private DataColumn columnDateCreated;
            private DataColumn columnCreatedBy;
            private DataColumn columnCreatedByName;
            private DataColumn columnClientPartner;
            private DataColumn columnClientDept;
            private DataColumn columnClientOffice;
            private DataColumn columnClientCompany;

            /// <summary>
            /// The name is set before InitClass, so the table is already called MailCentre when the
            /// set adds it and when InitVars looks it up.
            /// </summary>
            public MailCentreDataTable()
            {
                this.TableName = MAILCENTRE_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            /// <summary>
            /// Expose the cached columns for code outside the row class, for example for row
            /// indexers or IsNull tests.
            /// </summary>
            public DataColumn DocumentIdColumn { get { return this.columnDocumentId; } }
            public DataColumn VersionIdColumn { get { return this.columnVersionId; } }
            public DataColumn ReferenceNoColumn { get { return this.columnReferenceNo; } }
            public DataColumn TitleColumn { get { return this.columnTitle; } }
            public DataColumn ContactIdColumn { get { return this.columnContactId; } }
            public DataColumn ContactNameColumn { get { return this.columnContactName; } }
            public DataColumn ApplicationTypeNameColumn { get { return this.columnApplicationTypeName; } }
            public DataColumn LinkStatusColumn { get { return this.columnLinkStatus; } }
            public DataColumn DocumentStatusIdColumn { get { return this.columnDocumentStatusId; } }
            public DataColumn StatusColumn { get { return this.columnStatus; } }
            public DataColumn CheckedOutByColumn { get { return this.columnCheckedOutBy; } }
            public DataColumn CheckedOutByNameColumn { get { return this.columnCheckedOutByName; } }
            public DataColumn SentColumn { get { return this.columnSent; } }
            public DataColumn SentDateColumn { get { return this.columnSentDate; } }
            public DataColumn AuthorColumn { get { return this.columnAuthor; } }
            public DataColumn AuthorNameColumn { get { return this.columnAuthorName; } }
            public DataColumn IsApprovalRequiredColumn { get { return this.columnIsApprovalRequired; } }
            public DataColumn SendViaPostColumn { get { return this.columnSendViaPost; } }
            public DataColumn RequestedByIdColumn { get { return this.columnRequestedById; } }
            public DataColumn RequestedByNameColumn { get { return this.columnRequestedByName; } }
            public DataColumn ApproverIdColumn { get { return this.columnApproverId; } }
            public DataColumn ApproverNameColumn { get { return this.columnApproverName; } }
            public DataColumn SubjectColumn { get { return this.columnSubject; } }
            public DataColumn DueDateColumn { get { return this.columnDueDate; } }
            public DataColumn PriorityIdColumn { get { return this.columnPriorityId; } }
            public DataColumn PriorityColumn { get { return this.columnPriority; } }
            public DataColumn AssignmentIdColumn { get { return this.columnAssignmentId; } }
            public DataColumn AssignmentcodeColumn { get { return this.columnAssignmentcode; } }
            public DataColumn AssignmentNameColumn { get { return this.columnAssignmentName; } }
            public DataColumn DateCreatedColumn { get { return this.columnDateCreated; } }
            public DataColumn CreatedByColumn { get { return this.columnCreatedBy; } }
            public DataColumn CreatedByNameColumn { get { return this.columnCreatedByName; } }
            public DataColumn ClientPartnerColumn { get { return this.columnClientPartner; } }
            public DataColumn ClientDeptColumn { get { return this.columnClientDept; } }
            public DataColumn ClientOfficeColumn { get { return this.columnClientOffice; } }
            public DataColumn ClientCompanyColumn { get { return this.columnClientCompany; } }

            /// <summary>
            /// Counts every entry in Rows, including rows marked Deleted whose changes have not
            /// been accepted.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// Indexes Rows directly, so it can return a row marked Deleted.
            /// </summary>
            public MailCentreRow this[int index]
            {
                get { return (MailCentreRow)this.Rows[index]; }
            }

            /// <summary>
            /// The new row is detached. DocumentId and VersionId start as DBNull, and LinkStatus
            /// and Sent start as false. Both ids must be set before AddMailCentreRow, or adding
            /// throws NoNullAllowedException.
            /// </summary>
            public MailCentreRow NewMailCentreRow()
            {
                return (MailCentreRow)this.NewRow();
            }

            public void AddMailCentreRow(MailCentreRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Rows.Remove takes the row out of the table at once instead of marking it Deleted, so
            /// no pending deletion is left behind.
            /// </summary>
            public void RemoveMailCentreRow(MailCentreRow row)
            {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// Copies the schema without rows and rebinds the column fields to the copy's columns.
            /// </summary>
            public override DataTable Clone()
            {
                MailCentreDataTable cln = (MailCentreDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets base operations that create a table of the same kind build a
            /// MailCentreDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new MailCentreDataTable();
            }

            /// <summary>
            /// Looks each column up by name. A name missing from Columns leaves its field null, and
            /// the property using that field then fails when it is read.
            /// </summary>
            internal void InitVars()
            {
                this.columnDocumentId = base.Columns[COL_DocumentId];
                this.columnVersionId = base.Columns[COL_VersionId];
                this.columnReferenceNo = base.Columns[COL_ReferenceNo];
                this.columnTitle = base.Columns[COL_Title];
                this.columnContactId = base.Columns[COL_ContactId];
                this.columnContactName = base.Columns[COL_ContactName];
                this.columnApplicationTypeName = base.Columns[COL_ApplicationTypeName];
                this.columnLinkStatus = base.Columns[COL_LinkStatus];
                this.columnDocumentStatusId = base.Columns[COL_DocumentStatusId];
                this.columnStatus = base.Columns[COL_Status];
                this.columnCheckedOutBy = base.Columns[COL_CheckedOutBy];
                this.columnCheckedOutByName = base.Columns[COL_CheckedOutByName];
                this.columnSent = base.Columns[COL_Sent];
                this.columnSentDate = base.Columns[COL_SentDate];
                this.columnAuthor = base.Columns[COL_Author];
                this.columnAuthorName = base.Columns[COL_AuthorName];
                this.columnIsApprovalRequired = base.Columns[COL_IsApprovalRequired];
                this.columnSendViaPost = base.Columns[COL_SendViaPost];
                this.columnRequestedById = base.Columns[COL_RequestedById];
                this.columnRequestedByName = base.Columns[COL_RequestedByName];
                this.columnApproverId = base.Columns[COL_ApproverId];
                this.columnApproverName = base.Columns[COL_ApproverName];
                this.columnSubject = base.Columns[COL_Subject];
                this.columnDueDate = base.Columns[COL_DueDate];
                this.columnPriorityId = base.Columns[COL_PriorityId];
                this.columnPriority = base.Columns[COL_Priority];
                this.columnAssignmentId = base.Columns[COL_AssignmentId];
                this.columnAssignmentcode = base.Columns[COL_Assignmentcode];
                this.columnAssignmentName = base.Columns[COL_AssignmentName];
                this.columnDateCreated = base.Columns[COL_DateCreated];
                this.columnCreatedBy = base.Columns[COL_CreatedBy];
                this.columnCreatedByName = base.Columns[COL_CreatedByName];
                this.columnClientPartner = base.Columns[COL_ClientPartner];
                this.columnClientDept = base.Columns[COL_ClientDept];
                this.columnClientOffice = base.Columns[COL_ClientOffice];
                this.columnClientCompany = base.Columns[COL_ClientCompany];
            }

            /// <summary>
            /// Adds the columns in the order GetMapping lists them. Only DocumentId, VersionId,
            /// LinkStatus and Sent disallow DBNull. LinkStatus and Sent default to false, the ids
            /// have no default, and every other column starts as DBNull.
            /// </summary>
            private void InitClass()
            {
                this.columnDocumentId = new DataColumn(COL_DocumentId, typeof(int));
                base.Columns.Add(this.columnDocumentId);
                this.columnVersionId = new DataColumn(COL_VersionId, typeof(int));
                base.Columns.Add(this.columnVersionId);
                this.columnReferenceNo = new DataColumn(COL_ReferenceNo, typeof(string));
                base.Columns.Add(this.columnReferenceNo);
                this.columnTitle = new DataColumn(COL_Title, typeof(string));
                base.Columns.Add(this.columnTitle);
                this.columnContactId = new DataColumn(COL_ContactId, typeof(int));
                base.Columns.Add(this.columnContactId);
                this.columnContactName = new DataColumn(COL_ContactName, typeof(string));
                base.Columns.Add(this.columnContactName);
                this.columnApplicationTypeName = new DataColumn(COL_ApplicationTypeName, typeof(string));
                base.Columns.Add(this.columnApplicationTypeName);
                this.columnLinkStatus = new DataColumn(COL_LinkStatus, typeof(bool));
                base.Columns.Add(this.columnLinkStatus);
                this.columnDocumentStatusId = new DataColumn(COL_DocumentStatusId, typeof(int));
                base.Columns.Add(this.columnDocumentStatusId);
                this.columnStatus = new DataColumn(COL_Status, typeof(string));
                base.Columns.Add(this.columnStatus);
                this.columnCheckedOutBy = new DataColumn(COL_CheckedOutBy, typeof(int));
                base.Columns.Add(this.columnCheckedOutBy);
                this.columnCheckedOutByName = new DataColumn(COL_CheckedOutByName, typeof(string));
                base.Columns.Add(this.columnCheckedOutByName);
                this.columnSent = new DataColumn(COL_Sent, typeof(bool));
                base.Columns.Add(this.columnSent);
                this.columnSentDate = new DataColumn(COL_SentDate, typeof(DateTime));
                base.Columns.Add(this.columnSentDate);
                this.columnAuthor = new DataColumn(COL_Author, typeof(int));
                base.Columns.Add(this.columnAuthor);
                this.columnAuthorName = new DataColumn(COL_AuthorName, typeof(string));
                base.Columns.Add(this.columnAuthorName);
                // These two bool columns allow DBNull, unlike LinkStatus and Sent, so their row
                // properties go through GetValue.
                this.columnIsApprovalRequired = new DataColumn(COL_IsApprovalRequired, typeof(bool));
                base.Columns.Add(this.columnIsApprovalRequired);
                this.columnSendViaPost = new DataColumn(COL_SendViaPost, typeof(bool));
                base.Columns.Add(this.columnSendViaPost);
                this.columnRequestedById = new DataColumn(COL_RequestedById, typeof(int));
                base.Columns.Add(this.columnRequestedById);
                this.columnRequestedByName = new DataColumn(COL_RequestedByName, typeof(string));
                base.Columns.Add(this.columnRequestedByName);
                this.columnApproverId = new DataColumn(COL_ApproverId, typeof(int));
                base.Columns.Add(this.columnApproverId);
                this.columnApproverName = new DataColumn(COL_ApproverName, typeof(string));
                base.Columns.Add(this.columnApproverName);
                this.columnSubject = new DataColumn(COL_Subject, typeof(string));
                base.Columns.Add(this.columnSubject);
                this.columnDueDate = new DataColumn(COL_DueDate, typeof(DateTime));
                base.Columns.Add(this.columnDueDate);
                this.columnPriorityId = new DataColumn(COL_PriorityId, typeof(int));
                base.Columns.Add(this.columnPriorityId);
                this.columnPriority = new DataColumn(COL_Priority, typeof(string));
                base.Columns.Add(this.columnPriority);
                this.columnAssignmentId = new DataColumn(COL_AssignmentId, typeof(int));
                base.Columns.Add(this.columnAssignmentId);
                this.columnAssignmentcode = new DataColumn(COL_Assignmentcode, typeof(string));
                base.Columns.Add(this.columnAssignmentcode);
                this.columnAssignmentName = new DataColumn(COL_AssignmentName, typeof(string));
                base.Columns.Add(this.columnAssignmentName);
                this.columnDateCreated = new DataColumn(COL_DateCreated, typeof(DateTime));
                base.Columns.Add(this.columnDateCreated);
                this.columnCreatedBy = new DataColumn(COL_CreatedBy, typeof(int));
                base.Columns.Add(this.columnCreatedBy);
                this.columnCreatedByName = new DataColumn(COL_CreatedByName, typeof(string));
                base.Columns.Add(this.columnCreatedByName);
                this.columnClientPartner = new DataColumn(COL_ClientPartner, typeof(string));
                base.Columns.Add(this.columnClientPartner);
                this.columnClientDept = new DataColumn(COL_ClientDept, typeof(string));
                base.Columns.Add(this.columnClientDept);
                this.columnClientOffice = new DataColumn(COL_ClientOffice, typeof(string));
                base.Columns.Add(this.columnClientOffice);
                this.columnClientCompany = new DataColumn(COL_ClientCompany, typeof(string));
                base.Columns.Add(this.columnClientCompany);
                // These constraints are why the row properties of these four columns cast the
                // indexer directly while the others go through GetValue.
                this.columnDocumentId.AllowDBNull = false;
                this.columnVersionId.AllowDBNull = false;
                this.columnLinkStatus.AllowDBNull = false;
                this.columnSent.AllowDBNull = false;
                this.columnLinkStatus.DefaultValue = false;
                this.columnSent.DefaultValue = false;
            }

            /// <summary>
            /// Every row the table creates is a MailCentreRow, which the casts in the typed indexer
            /// and NewMailCentreRow rely on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MailCentreRow(builder);
            }

            /// <summary>
            /// DataTable uses this type when it builds row arrays for this table.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MailCentreRow);
            }
        }

        /// <summary>
        /// Typed view of one result row, reading through the owning table's cached columns.
        /// </summary>
        public class MailCentreRow : DataRow
        {
            private MailCentreDataTable tableMailCentre;

            internal MailCentreRow(DataRowBuilder rb)
                : base(rb)
            {
                // The owning table is fetched once, when the row is built, to reach its column
                // fields.
                this.tableMailCentre = (MailCentreDataTable)this.Table;
            }

            /// <summary>
            /// DocumentId and VersionId disallow DBNull, so the plain cast reads them with no null
            /// check.
            /// </summary>
            public int DocumentId
            {
                get { return (int)this[this.tableMailCentre.DocumentIdColumn]; }
                set { this[this.tableMailCentre.DocumentIdColumn] = value; }
            }

            public int VersionId
            {
                get { return (int)this[this.tableMailCentre.VersionIdColumn]; }
                set { this[this.tableMailCentre.VersionIdColumn] = value; }
            }

            /// <summary>
            /// Goes through GetValue, so DBNull raises StrongTypingException instead of returning
            /// null; test IsReferenceNoNull first.
            /// </summary>
            public string ReferenceNo
            {
                get { return (string)GetValue(this.tableMailCentre.ReferenceNoColumn); }
                set { this[this.tableMailCentre.ReferenceNoColumn] = value; }
            }

            /// <summary>
            /// Like every string column here, a missing title throws on read rather than giving
            /// null or an empty string.
            /// </summary>
            public string Title
            {
                get { return (string)GetValue(this.tableMailCentre.TitleColumn); }
                set { this[this.tableMailCentre.TitleColumn] = value; }
            }

            /// <summary>
            /// For int, bool and DateTime columns the typed setter cannot store DBNull; the row
            /// indexer with DBNull.Value does that.
            /// </summary>
            public int ContactId
            {
                get { return (int)GetValue(this.tableMailCentre.ContactIdColumn); }
                set { this[this.tableMailCentre.ContactIdColumn] = value; }
            }

            public string ContactName
            {
                get { return (string)GetValue(this.tableMailCentre.ContactNameColumn); }
                set { this[this.tableMailCentre.ContactNameColumn] = value; }
            }

            public string ApplicationTypeName
            {
                get { return (string)GetValue(this.tableMailCentre.ApplicationTypeNameColumn); }
                set { this[this.tableMailCentre.ApplicationTypeNameColumn] = value; }
            }

            /// <summary>
            /// Read with a direct cast: the column disallows DBNull, and a new row starts at false.
            /// </summary>
            public bool LinkStatus
            {
                get { return (bool)this[this.tableMailCentre.LinkStatusColumn]; }
                set { this[this.tableMailCentre.LinkStatusColumn] = value; }
            }

            /// <summary>
            /// Guarded by IsDocumentStatusIdNull, like the other int columns that go through
            /// GetValue.
            /// </summary>
            public int DocumentStatusId
            {
                get { return (int)GetValue(this.tableMailCentre.DocumentStatusIdColumn); }
                set { this[this.tableMailCentre.DocumentStatusIdColumn] = value; }
            }

            public string Status
            {
                get { return (string)GetValue(this.tableMailCentre.StatusColumn); }
                set { this[this.tableMailCentre.StatusColumn] = value; }
            }

            /// <summary>
            /// A row whose CheckedOutBy is DBNull throws here; IsCheckedOutByNull tells the two
            /// cases apart.
            /// </summary>
            public int CheckedOutBy
            {
                get { return (int)GetValue(this.tableMailCentre.CheckedOutByColumn); }
                set { this[this.tableMailCentre.CheckedOutByColumn] = value; }
            }

            public string CheckedOutByName
            {
                get { return (string)GetValue(this.tableMailCentre.CheckedOutByNameColumn); }
                set { this[this.tableMailCentre.CheckedOutByNameColumn] = value; }
            }

            /// <summary>
            /// Like LinkStatus, this column cannot hold DBNull, so reading it needs no guard.
            /// </summary>
            public bool Sent
            {
                get { return (bool)this[this.tableMailCentre.SentColumn]; }
                set { this[this.tableMailCentre.SentColumn] = value; }
            }

            /// <summary>
            /// A row with SentDate DBNull throws StrongTypingException "The value for column
            /// 'SentDate' in table 'MailCentre' is DBNull." here; IsSentDateNull avoids it.
            /// </summary>
            public DateTime SentDate
            {
                get { return (DateTime)GetValue(this.tableMailCentre.SentDateColumn); }
                set { this[this.tableMailCentre.SentDateColumn] = value; }
            }

            public int Author
            {
                get { return (int)GetValue(this.tableMailCentre.AuthorColumn); }
                set { this[this.tableMailCentre.AuthorColumn] = value; }
            }

            public string AuthorName
            {
                get { return (string)GetValue(this.tableMailCentre.AuthorNameColumn); }
                set { this[this.tableMailCentre.AuthorNameColumn] = value; }
            }

            /// <summary>
            /// A bool that may be DBNull. The getter gives either true, false or an exception, so
            /// IsIsApprovalRequiredNull must be checked first when the value may be missing.
            /// </summary>
            public bool IsApprovalRequired
            {
                get { return (bool)GetValue(this.tableMailCentre.IsApprovalRequiredColumn); }
                set { this[this.tableMailCentre.IsApprovalRequiredColumn] = value; }
            }

            /// <summary>
            /// Same rule as IsApprovalRequired: guard with IsSendViaPostNull before reading.
            /// </summary>
            public bool SendViaPost
            {
                get { return (bool)GetValue(this.tableMailCentre.SendViaPostColumn); }
                set { this[this.tableMailCentre.SendViaPostColumn] = value; }
            }

            public int RequestedById
            {
                get { return (int)GetValue(this.tableMailCentre.RequestedByIdColumn); }
                set { this[this.tableMailCentre.RequestedByIdColumn] = value; }
            }

            public string RequestedByName
            {
                get { return (string)GetValue(this.tableMailCentre.RequestedByNameColumn); }
                set { this[this.tableMailCentre.RequestedByNameColumn] = value; }
            }

            public int ApproverId
            {
                get { return (int)GetValue(this.tableMailCentre.ApproverIdColumn); }
                set { this[this.tableMailCentre.ApproverIdColumn] = value; }
            }

            public string ApproverName
            {
                get { return (string)GetValue(this.tableMailCentre.ApproverNameColumn); }
                set { this[this.tableMailCentre.ApproverNameColumn] = value; }
            }

            public string Subject
            {
                get { return (string)GetValue(this.tableMailCentre.SubjectColumn); }
                set { this[this.tableMailCentre.SubjectColumn] = value; }
            }

            public DateTime DueDate
            {
                get { return (DateTime)GetValue(this.tableMailCentre.DueDateColumn); }
                set { this[this.tableMailCentre.DueDateColumn] = value; }
            }

            public int PriorityId
            {
                get { return (int)GetValue(this.tableMailCentre.PriorityIdColumn); }
                set { this[this.tableMailCentre.PriorityIdColumn] = value; }
            }

            public string Priority
            {
                get { return (string)GetValue(this.tableMailCentre.PriorityColumn); }
                set { this[this.tableMailCentre.PriorityColumn] = value; }
            }

            /// <summary>
            /// Read through GetValue; IsAssignmentIdNull guards it.
            /// </summary>
            public int AssignmentId
            {
                get { return (int)GetValue(this.tableMailCentre.AssignmentIdColumn); }
                set { this[this.tableMailCentre.AssignmentIdColumn] = value; }
            }

            public string Assignmentcode
            {
                get { return (string)GetValue(this.tableMailCentre.AssignmentcodeColumn); }
                set { this[this.tableMailCentre.AssignmentcodeColumn] = value; }
            }

            public string AssignmentName
            {
                get { return (string)GetValue(this.tableMailCentre.AssignmentNameColumn); }
                set { this[this.tableMailCentre.AssignmentNameColumn] = value; }
            }

            /// <summary>
            /// Read through GetValue; IsDateCreatedNull guards it.
            /// </summary>
            public DateTime DateCreated
            {
                get { return (DateTime)GetValue(this.tableMailCentre.DateCreatedColumn); }
                set { this[this.tableMailCentre.DateCreatedColumn] = value; }
            }

            public int CreatedBy
            {
                get { return (int)GetValue(this.tableMailCentre.CreatedByColumn); }
                set { this[this.tableMailCentre.CreatedByColumn] = value; }
            }

            public string CreatedByName
            {
                get { return (string)GetValue(this.tableMailCentre.CreatedByNameColumn); }
                set { this[this.tableMailCentre.CreatedByNameColumn] = value; }
            }

            /// <summary>
            /// The four client text columns follow the string rule above: DBNull throws on read.
            /// </summary>
            public string ClientPartner
            {
                get { return (string)GetValue(this.tableMailCentre.ClientPartnerColumn); }
                set { this[this.tableMailCentre.ClientPartnerColumn] = value; }
            }

            public string ClientDept
            {
                get { return (string)GetValue(this.tableMailCentre.ClientDeptColumn); }
                set { this[this.tableMailCentre.ClientDeptColumn] = value; }
            }

            public string ClientOffice
            {
                get { return (string)GetValue(this.tableMailCentre.ClientOfficeColumn); }
                set { this[this.tableMailCentre.ClientOfficeColumn] = value; }
            }

            public string ClientCompany
            {
                get { return (string)GetValue(this.tableMailCentre.ClientCompanyColumn); }
                set { this[this.tableMailCentre.ClientCompanyColumn] = value; }
            }

            /// <summary>
            /// Each Is...Null method tests the cached column of one GetValue-backed property. The
            /// four columns that disallow DBNull have no such method.
            /// </summary>
            public bool IsReferenceNoNull()
            {
                return this.IsNull(this.tableMailCentre.ReferenceNoColumn);
            }

            public bool IsTitleNull()
            {
                return this.IsNull(this.tableMailCentre.TitleColumn);
            }

            public bool IsContactIdNull()
            {
                return this.IsNull(this.tableMailCentre.ContactIdColumn);
            }

            public bool IsContactNameNull()
            {
                return this.IsNull(this.tableMailCentre.ContactNameColumn);
            }

            public bool IsApplicationTypeNameNull()
            {
                return this.IsNull(this.tableMailCentre.ApplicationTypeNameColumn);
            }

            public bool IsDocumentStatusIdNull()
            {
                return this.IsNull(this.tableMailCentre.DocumentStatusIdColumn);
            }

            public bool IsStatusNull()
            {
                return this.IsNull(this.tableMailCentre.StatusColumn);
            }

            public bool IsCheckedOutByNull()
            {
                return this.IsNull(this.tableMailCentre.CheckedOutByColumn);
            }

            public bool IsCheckedOutByNameNull()
            {
                return this.IsNull(this.tableMailCentre.CheckedOutByNameColumn);
            }

            public bool IsSentDateNull()
            {
                return this.IsNull(this.tableMailCentre.SentDateColumn);
            }

            public bool IsAuthorNull()
            {
                return this.IsNull(this.tableMailCentre.AuthorColumn);
            }

            public bool IsAuthorNameNull()
            {
                return this.IsNull(this.tableMailCentre.AuthorNameColumn);
            }

            public bool IsIsApprovalRequiredNull()
            {
                return this.IsNull(this.tableMailCentre.IsApprovalRequiredColumn);
            }

            public bool IsSendViaPostNull()
            {
                return this.IsNull(this.tableMailCentre.SendViaPostColumn);
            }

            public bool IsRequestedByIdNull()
            {
                return this.IsNull(this.tableMailCentre.RequestedByIdColumn);
            }

            public bool IsRequestedByNameNull()
            {
                return this.IsNull(this.tableMailCentre.RequestedByNameColumn);
            }

            public bool IsApproverIdNull()
            {
                return this.IsNull(this.tableMailCentre.ApproverIdColumn);
            }

            public bool IsApproverNameNull()
            {
                return this.IsNull(this.tableMailCentre.ApproverNameColumn);
            }

            public bool IsSubjectNull()
            {
                return this.IsNull(this.tableMailCentre.SubjectColumn);
            }

            public bool IsDueDateNull()
            {
                return this.IsNull(this.tableMailCentre.DueDateColumn);
            }

            public bool IsPriorityIdNull()
            {
                return this.IsNull(this.tableMailCentre.PriorityIdColumn);
            }

            public bool IsPriorityNull()
            {
                return this.IsNull(this.tableMailCentre.PriorityColumn);
            }

            public bool IsAssignmentIdNull()
            {
                return this.IsNull(this.tableMailCentre.AssignmentIdColumn);
            }

            public bool IsAssignmentcodeNull()
            {
                return this.IsNull(this.tableMailCentre.AssignmentcodeColumn);
            }

            public bool IsAssignmentNameNull()
            {
                return this.IsNull(this.tableMailCentre.AssignmentNameColumn);
            }

            public bool IsDateCreatedNull()
            {
                return this.IsNull(this.tableMailCentre.DateCreatedColumn);
            }

            public bool IsCreatedByNull()
            {
                return this.IsNull(this.tableMailCentre.CreatedByColumn);
            }

            public bool IsCreatedByNameNull()
            {
                return this.IsNull(this.tableMailCentre.CreatedByNameColumn);
            }

            public bool IsClientPartnerNull()
            {
                return this.IsNull(this.tableMailCentre.ClientPartnerColumn);
            }

            public bool IsClientDeptNull()
            {
                return this.IsNull(this.tableMailCentre.ClientDeptColumn);
            }

            public bool IsClientOfficeNull()
            {
                return this.IsNull(this.tableMailCentre.ClientOfficeColumn);
            }

            public bool IsClientCompanyNull()
            {
                return this.IsNull(this.tableMailCentre.ClientCompanyColumn);
            }

            /// <summary>
            /// Reads a nullable column; DBNull fails with StrongTypingException.
            /// </summary>
            private object GetValue(DataColumn column)
            {
                // Testing IsNull before the indexer makes DBNull fail with the column and table
                // name, instead of as an InvalidCastException from the property's cast.
                if (this.IsNull(column))
                {
                    // The message gives the column name and MAILCENTRE_TABLE_NAME, for example
                    // "The value for column 'DueDate' in table 'MailCentre' is DBNull.", with no
                    // inner exception.
                    throw new StrongTypingException(string.Format("The value for column '{0}' in table '{1}' is DBNull.", column.ColumnName, MAILCENTRE_TABLE_NAME), null);
                }
                // A non-null value is returned boxed, and each property casts it to its column's
                // type.
                return this[column];
            }
        }
        #endregion
    }
}
