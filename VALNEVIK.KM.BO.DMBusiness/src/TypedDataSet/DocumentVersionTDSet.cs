/*
 * Loads the details of one document version from a stored procedure into a typed DataSet with a
 * single table, VersionInfo, whose rows expose each column as a typed property. GetVersionInfo
 * builds an empty set, fills the procedure's parameters by position and passes GetMapping to
 * DAC.ExecSP, which routes the first result set into VersionInfo. Column objects are cached in
 * fields on three levels: the set caches its table, the table caches its columns, and each row
 * caches its table. For that reason, both Clone overrides call InitVars to point the caches at the
 * copies. Columns that allow DBNull have getters that throw StrongTypingException when the value
 * is null, so callers test the matching IsXxxNull method before reading.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The details of one version of a document.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class DocumentVersionTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// Name of the only table in the set; it is also the table's TableName, the key InitVars
        /// looks up, and the target name in GetMapping, so these must stay equal.
        /// </summary>
        public const string VERSIONINFO_TABLE_NAME = "VersionInfo";
        /// <summary>
        /// The column names serve as DataColumn names in InitClass, as lookup keys in InitVars and
        /// as both source and target in GetMapping. The procedure's result columns must carry these
        /// exact names to be mapped. A new column needs a constant here, a mapping entry, a field,
        /// a column property, an InitVars line, an InitClass column and a row property.
        /// </summary>
        public const string COL_DocumentId = "DocumentId";
        public const string COL_VersionId = "VersionId";
        public const string COL_Sent = "Sent";
        public const string COL_SubPath = "SubPath";
        public const string COL_FileName = "FileName";
        public const string COL_Author = "Author";
        public const string COL_CreatedBy = "CreatedBy";
        public const string COL_CreatedByName = "CreatedByName";
        public const string COL_DateCreated = "DateCreated";
        public const string COL_DateModified = "DateModified";
        public const string COL_ModifiedBy = "ModifiedBy";
        public const string COL_SentDate = "SentDate";
        public const string COL_CheckedOutBy = "CheckedOutBy";
        public const string COL_CheckedOutLocation = "CheckedOutLocation";
        public const string COL_CheckedOutMachine = "CheckedOutMachine";
        public const string COL_CheckedOutTime = "CheckedOutTime";
        public const string COL_IsAutoCheckin = "IsAutoCheckin";
        public const string COL_SendViaPost = "SendViaPost";
        public const string COL_IsApprovalRequired = "IsApprovalRequired";
        public const string COL_DocumentStatusId = "DocumentStatusId";
        public const string COL_PortalFileId = "PortalFileId";
        public const string COL_PublishedOnline = "PublishedOnline";
        public const string COL_OnlineStoreFileId = "OnlineStoreFileId";
        public const string COL_OnlineStoreFileCategory = "OnlineStoreFileCategory";
        public const string COL_OnlineStoreFileDeleted = "OnlineStoreFileDeleted";
        #endregion

        /// <summary>
        /// Cached reference to the set's typed table; set in the constructor and re-read by name in
        /// InitVars after cloning.
        /// </summary>
        private VersionInfoDataTable tableVersionInfo;

        public DocumentVersionTDSet()
        {
            // The DataSet name is the root element name when the set is written to or read from
            // XML.
            this.DataSetName = "DocumentVersionTDSet";
            // The table's constructor has already built all columns through InitClass, so the set
            // is ready to be filled as soon as the table is added.
            this.tableVersionInfo = new VersionInfoDataTable();
            base.Tables.Add(this.tableVersionInfo);
        }

        /// <summary>
        /// Returns the cached field, not a lookup in Tables. After Clone it is the clone's table,
        /// or null if the cloned set holds no table named VersionInfo.
        /// </summary>
        public VersionInfoDataTable VersionInfo
        {
            get { return this.tableVersionInfo; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            DocumentVersionTDSet cln = (DocumentVersionTDSet)base.Clone();
            // Also rebinds the cloned table's column fields, because InitVars on the set calls
            // InitVars on the table.
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Finds the typed table by name and casts it. The cast only succeeds because the table's
        /// CreateInstance makes the base clone build a VersionInfoDataTable rather than a plain
        /// DataTable.
        /// </summary>
        internal void InitVars()
        {
            this.tableVersionInfo = (VersionInfoDataTable)base.Tables[VERSIONINFO_TABLE_NAME];
            // A null here means the set holds no table with that name. The field then stays null
            // and the VersionInfo property returns null.
            if (this.tableVersionInfo != null)
            {
                this.tableVersionInfo.InitVars();
            }
        }

        /// <summary>
        /// Returns the version's details; the table is empty when there is no such version (a trashed
        /// version only when bIncludeTrashed is set).
        /// </summary>
        public static DocumentVersionTDSet GetVersionInfo(BePrimaryKey documentId, BePrimaryKey versionId, bool bIncludeTrashed)
        {
            // Created before the call so that ExecSP fills an existing typed schema; if the call
            // fails, the exception leaves this method and the set is never returned.
            DocumentVersionTDSet tdSet = new DocumentVersionTDSet();
            try
            {
                // Parameter values are assigned by index, so entries 0, 1 and 2 of the returned
                // array must be the document id, the version id and the trashed flag, in that
                // order.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetDocVersionInfo");
                // Both keys are passed as plain ints; the conversion happens through
                // BePrimaryKey.ToInt before the procedure runs.
                parameters[0].Value = documentId.ToInt();
                parameters[1].Value = versionId.ToInt();
                parameters[2].Value = bIncludeTrashed;
                // The mapping from GetMapping sends the procedure's first result set, named Table,
                // into the VersionInfo typed table, column by column.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetDocVersionInfo", parameters);
            }
            catch (DACException dacEx)
            {
                // Only DACException is logged and passed on; any other exception leaves the method
                // without a log entry.
                ValnevikLog.Debug("SqlException DocumentVersionTDSet.GetVersionInfo: " + dacEx.Message);
                throw dacEx;
            }
            // The table may hold zero rows, and the indexer throws on an empty table, so callers
            // check VersionInfo.Count before reading VersionInfo[0].
            return tdSet;
        }

        /// <summary>
        /// Result set n of the procedure (Table, Table1, ...) goes to the typed table; each result column
        /// is mapped to the column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            // Holds one table mapping whose source and target column names are identical, so the
            // result columns land unchanged in the typed columns built by InitClass.
            return new DataTableMapping[] {
                new DataTableMapping("Table", VERSIONINFO_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_DocumentId, COL_DocumentId),
                    new DataColumnMapping(COL_VersionId, COL_VersionId),
                    new DataColumnMapping(COL_Sent, COL_Sent),
                    new DataColumnMapping(COL_SubPath, COL_SubPath),
                    new DataColumnMapping(COL_FileName, COL_FileName),
                    new DataColumnMapping(COL_Author, COL_Author),
                    new DataColumnMapping(COL_CreatedBy, COL_CreatedBy),
                    new DataColumnMapping(COL_CreatedByName, COL_CreatedByName),
                    new DataColumnMapping(COL_DateCreated, COL_DateCreated),
                    new DataColumnMapping(COL_DateModified, COL_DateModified),
                    new DataColumnMapping(COL_ModifiedBy, COL_ModifiedBy),
                    new DataColumnMapping(COL_SentDate, COL_SentDate),
                    new DataColumnMapping(COL_CheckedOutBy, COL_CheckedOutBy),
                    new DataColumnMapping(COL_CheckedOutLocation, COL_CheckedOutLocation),
                    new DataColumnMapping(COL_CheckedOutMachine, COL_CheckedOutMachine),
                    new DataColumnMapping(COL_CheckedOutTime, COL_CheckedOutTime),
                    new DataColumnMapping(COL_IsAutoCheckin, COL_IsAutoCheckin),
                    new DataColumnMapping(COL_SendViaPost, COL_SendViaPost),
                    new DataColumnMapping(COL_IsApprovalRequired, COL_IsApprovalRequired),
                    new DataColumnMapping(COL_DocumentStatusId, COL_DocumentStatusId),
                    new DataColumnMapping(COL_PortalFileId, COL_PortalFileId),
                    new DataColumnMapping(COL_PublishedOnline, COL_PublishedOnline),
                    new DataColumnMapping(COL_OnlineStoreFileId, COL_OnlineStoreFileId),
                    new DataColumnMapping(COL_OnlineStoreFileCategory, COL_OnlineStoreFileCategory),
                    new DataColumnMapping(COL_OnlineStoreFileDeleted, COL_OnlineStoreFileDeleted)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// Typed table for the version details. It derives from TypedTableBase, so enumerating it
        /// yields VersionInfoRow objects directly without casting each row.
        /// </summary>
        public class VersionInfoDataTable : TypedTableBase<VersionInfoRow>
        {
            /// <summary>
            /// Each field holds a column object of this table instance. InitClass sets it on
            /// construction and InitVars re-reads it by name after a clone.
            /// </summary>
            private DataColumn columnDocumentId;
            private DataColumn columnVersionId;
            private DataColumn columnSent;
            private DataColumn columnSubPath;
            private DataColumn columnFileName;
            private DataColumn columnAuthor;
            private DataColumn columnCreatedBy;
            private DataColumn columnCreatedByName;
            private DataColumn columnDateCreated;
            private DataColumn columnDateModified;
            private DataColumn columnModifiedBy;
            private DataColumn columnSentDate;
            private DataColumn columnCheckedOutBy;
            private DataColumn columnCheckedOutLocation;
            private DataColumn columnCheckedOutMachine;
            private DataColumn columnCheckedOutTime;
            private DataColumn columnIsAutoCheckin;
            private DataColumn columnSendViaPost;
            private DataColumn columnIsApprovalRequired;
            private DataColumn columnDocumentStatusId;
            private DataColumn columnPortalFileId;
            private DataColumn columnPublishedOnline;
            private DataColumn columnOnlineStoreFileId;
            private DataColumn columnOnlineStoreFileCategory;
            private DataColumn columnOnlineStoreFileDeleted;

            /// <summary>
            /// Names the table first and then builds its columns, so a new instance always has the
            /// full schema before any rows or fills.
            /// </summary>
            public VersionInfoDataTable()
            {
                this.TableName = VERSIONINFO_TABLE_NAME;
                this.InitClass();
            }

            /// <summary>
            /// The column properties return the cached fields. The rows use them to index their
            /// values, so a null field breaks the matching row property.
            /// </summary>
            public DataColumn DocumentIdColumn
            {
                get { return this.columnDocumentId; }
            }

            public DataColumn VersionIdColumn
            {
                get { return this.columnVersionId; }
            }

            public DataColumn SentColumn
            {
                get { return this.columnSent; }
            }

            public DataColumn SubPathColumn
            {
                get { return this.columnSubPath; }
            }

            public DataColumn FileNameColumn
            {
                get { return this.columnFileName; }
            }

            public DataColumn AuthorColumn
            {
                get { return this.columnAuthor; }
            }

            public DataColumn CreatedByColumn
            {
                get { return this.columnCreatedBy; }
            }

            public DataColumn CreatedByNameColumn
            {
                get { return this.columnCreatedByName; }
            }

            public DataColumn DateCreatedColumn
            {
                get { return this.columnDateCreated; }
            }

            public DataColumn DateModifiedColumn
            {
                get { return this.columnDateModified; }
            }

            public DataColumn ModifiedByColumn
            {
                get { return this.columnModifiedBy; }
            }

            public DataColumn SentDateColumn
            {
                get { return this.columnSentDate; }
            }

            public DataColumn CheckedOutByColumn
            {
                get { return this.columnCheckedOutBy; }
            }

            public DataColumn CheckedOutLocationColumn
            {
                get { return this.columnCheckedOutLocation; }
            }

            public DataColumn CheckedOutMachineColumn
            {
                get { return this.columnCheckedOutMachine; }
            }

            public DataColumn CheckedOutTimeColumn
            {
                get { return this.columnCheckedOutTime; }
            }

            public DataColumn IsAutoCheckinColumn
            {
                get { return this.columnIsAutoCheckin; }
            }

            public DataColumn SendViaPostColumn
            {
                get { return this.columnSendViaPost; }
            }

            public DataColumn IsApprovalRequiredColumn
            {
                get { return this.columnIsApprovalRequired; }
            }

            public DataColumn DocumentStatusIdColumn
            {
                get { return this.columnDocumentStatusId; }
            }

            public DataColumn PortalFileIdColumn
            {
                get { return this.columnPortalFileId; }
            }

            public DataColumn PublishedOnlineColumn
            {
                get { return this.columnPublishedOnline; }
            }

            public DataColumn OnlineStoreFileIdColumn
            {
                get { return this.columnOnlineStoreFileId; }
            }

            public DataColumn OnlineStoreFileCategoryColumn
            {
                get { return this.columnOnlineStoreFileCategory; }
            }

            public DataColumn OnlineStoreFileDeletedColumn
            {
                get { return this.columnOnlineStoreFileDeleted; }
            }

            /// <summary>
            /// Row count of the table; it is 0 after a fill that found no version.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// Casts the plain row to the typed row, which holds because NewRowFromBuilder creates
            /// every row of this table. An index outside 0 to Count-1 throws from the row
            /// collection.
            /// </summary>
            public VersionInfoRow this[int index]
            {
                get { return (VersionInfoRow)this.Rows[index]; }
            }

            /// <summary>
            /// Returns a detached row with the column defaults already applied: Sent, SendViaPost
            /// and IsApprovalRequired are false, and SubPath and CreatedByName are empty strings.
            /// </summary>
            public VersionInfoRow NewVersionInfoRow()
            {
                return (VersionInfoRow)this.NewRow();
            }

            /// <summary>
            /// Adding fails unless DocumentId, VersionId, FileName, Author, CreatedBy and
            /// DateCreated have been set, because those columns reject DBNull and have no default.
            /// </summary>
            public void AddVersionInfoRow(VersionInfoRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The base clone creates the copy through CreateInstance. InitVars then re-reads the
            /// column fields by name, so the copy's typed accessors use the copy's own columns.
            /// </summary>
            public override DataTable Clone()
            {
                VersionInfoDataTable cln = (VersionInfoDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets Clone and Copy on the base class create a VersionInfoDataTable, which both
            /// casts in the Clone overrides need.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new VersionInfoDataTable();
            }

            /// <summary>
            /// Re-reads every column by its constant name. The column collection returns null for a
            /// name it lacks, so the matching field becomes null and only fails once it is used.
            /// </summary>
            internal void InitVars()
            {
                this.columnDocumentId = base.Columns[COL_DocumentId];
                this.columnVersionId = base.Columns[COL_VersionId];
                this.columnSent = base.Columns[COL_Sent];
                this.columnSubPath = base.Columns[COL_SubPath];
                this.columnFileName = base.Columns[COL_FileName];
                this.columnAuthor = base.Columns[COL_Author];
                this.columnCreatedBy = base.Columns[COL_CreatedBy];
                this.columnCreatedByName = base.Columns[COL_CreatedByName];
                this.columnDateCreated = base.Columns[COL_DateCreated];
                this.columnDateModified = base.Columns[COL_DateModified];
                this.columnModifiedBy = base.Columns[COL_ModifiedBy];
                this.columnSentDate = base.Columns[COL_SentDate];
                this.columnCheckedOutBy = base.Columns[COL_CheckedOutBy];
                this.columnCheckedOutLocation = base.Columns[COL_CheckedOutLocation];
                this.columnCheckedOutMachine = base.Columns[COL_CheckedOutMachine];
                this.columnCheckedOutTime = base.Columns[COL_CheckedOutTime];
                this.columnIsAutoCheckin = base.Columns[COL_IsAutoCheckin];
                this.columnSendViaPost = base.Columns[COL_SendViaPost];
                this.columnIsApprovalRequired = base.Columns[COL_IsApprovalRequired];
                this.columnDocumentStatusId = base.Columns[COL_DocumentStatusId];
                this.columnPortalFileId = base.Columns[COL_PortalFileId];
                this.columnPublishedOnline = base.Columns[COL_PublishedOnline];
                this.columnOnlineStoreFileId = base.Columns[COL_OnlineStoreFileId];
                this.columnOnlineStoreFileCategory = base.Columns[COL_OnlineStoreFileCategory];
                this.columnOnlineStoreFileDeleted = base.Columns[COL_OnlineStoreFileDeleted];
            }

            /// <summary>
            /// Adds the columns in this order, so their ordinals are DocumentId at 0 through
            /// OnlineStoreFileDeleted at 24; all are stored columns (no expression) and are written
            /// to XML as elements.
            /// </summary>
            private void InitClass()
            {
                this.columnDocumentId = new DataColumn(COL_DocumentId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDocumentId);
                this.columnVersionId = new DataColumn(COL_VersionId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnVersionId);
                this.columnSent = new DataColumn(COL_Sent, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSent);
                this.columnSubPath = new DataColumn(COL_SubPath, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnSubPath);
                this.columnFileName = new DataColumn(COL_FileName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFileName);
                this.columnAuthor = new DataColumn(COL_Author, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAuthor);
                this.columnCreatedBy = new DataColumn(COL_CreatedBy, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedBy);
                this.columnCreatedByName = new DataColumn(COL_CreatedByName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedByName);
                this.columnDateCreated = new DataColumn(COL_DateCreated, typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnDateModified = new DataColumn(COL_DateModified, typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnModifiedBy = new DataColumn(COL_ModifiedBy, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnModifiedBy);
                this.columnSentDate = new DataColumn(COL_SentDate, typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnSentDate);
                this.columnCheckedOutBy = new DataColumn(COL_CheckedOutBy, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutBy);
                this.columnCheckedOutLocation = new DataColumn(COL_CheckedOutLocation, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutLocation);
                this.columnCheckedOutMachine = new DataColumn(COL_CheckedOutMachine, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutMachine);
                this.columnCheckedOutTime = new DataColumn(COL_CheckedOutTime, typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutTime);
                this.columnIsAutoCheckin = new DataColumn(COL_IsAutoCheckin, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsAutoCheckin);
                this.columnSendViaPost = new DataColumn(COL_SendViaPost, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnSendViaPost);
                this.columnIsApprovalRequired = new DataColumn(COL_IsApprovalRequired, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsApprovalRequired);
                this.columnDocumentStatusId = new DataColumn(COL_DocumentStatusId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDocumentStatusId);
                // One of two Guid columns, next to OnlineStoreFileId; the remaining columns are
                // int, bool, string or DateTime.
                this.columnPortalFileId = new DataColumn(COL_PortalFileId, typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnPortalFileId);
                this.columnPublishedOnline = new DataColumn(COL_PublishedOnline, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPublishedOnline);
                this.columnOnlineStoreFileId = new DataColumn(COL_OnlineStoreFileId, typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnOnlineStoreFileId);
                this.columnOnlineStoreFileCategory = new DataColumn(COL_OnlineStoreFileCategory, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnOnlineStoreFileCategory);
                this.columnOnlineStoreFileDeleted = new DataColumn(COL_OnlineStoreFileDeleted, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnOnlineStoreFileDeleted);
                // Columns not listed in this block allow DBNull. Their row getters wrap the failed
                // cast in StrongTypingException, and each has an IsXxxNull and a SetXxxNull
                // method.
                this.columnDocumentId.AllowDBNull = false;
                this.columnVersionId.AllowDBNull = false;
                this.columnSent.AllowDBNull = false;
                // With a default, a new row starts as false here and passes the non-null rule
                // without being set.
                this.columnSent.DefaultValue = false;
                this.columnSubPath.AllowDBNull = false;
                // An empty string default lets new rows satisfy the non-null rule for SubPath;
                // CreatedByName below works the same way.
                this.columnSubPath.DefaultValue = "";
                this.columnFileName.AllowDBNull = false;
                // FileName, like Author, CreatedBy and DateCreated below, is required but has no
                // default, so it must be set on every new row before it is added.
                this.columnAuthor.AllowDBNull = false;
                this.columnCreatedBy.AllowDBNull = false;
                this.columnCreatedByName.AllowDBNull = false;
                this.columnCreatedByName.DefaultValue = "";
                this.columnDateCreated.AllowDBNull = false;
                // SendViaPost and IsApprovalRequired are non-null bool columns whose defaults are
                // false.
                this.columnSendViaPost.AllowDBNull = false;
                this.columnSendViaPost.DefaultValue = false;
                this.columnIsApprovalRequired.AllowDBNull = false;
                this.columnIsApprovalRequired.DefaultValue = false;
            }

            /// <summary>
            /// The base table calls this for every new row, whether it comes from NewRow or from
            /// filling, so each row in the table is a VersionInfoRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new VersionInfoRow(builder);
            }

            /// <summary>
            /// Reports the row class to the base table, matching the type built in
            /// NewRowFromBuilder.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(VersionInfoRow);
            }
        }

        /// <summary>
        /// Typed row whose properties read and write its values through the column objects cached
        /// in the owning table.
        /// </summary>
        public class VersionInfoRow : DataRow
        {
            /// <summary>
            /// Owning table, cached once so each property reaches its column object without a
            /// lookup.
            /// </summary>
            private VersionInfoDataTable tableVersionInfo;

            internal VersionInfoRow(DataRowBuilder rb) : base(rb)
            {
                // The cast holds because NewRowFromBuilder of VersionInfoDataTable is what calls
                // this constructor.
                this.tableVersionInfo = (VersionInfoDataTable)this.Table;
            }

            /// <summary>
            /// Non-null columns use a plain cast. A value that was never set on a detached row is
            /// DBNull, and reading it throws InvalidCastException unwrapped.
            /// </summary>
            public int DocumentId
            {
                get { return (int)this[this.tableVersionInfo.DocumentIdColumn]; }
                set { this[this.tableVersionInfo.DocumentIdColumn] = value; }
            }

            public int VersionId
            {
                get { return (int)this[this.tableVersionInfo.VersionIdColumn]; }
                set { this[this.tableVersionInfo.VersionIdColumn] = value; }
            }

            public bool Sent
            {
                get { return (bool)this[this.tableVersionInfo.SentColumn]; }
                set { this[this.tableVersionInfo.SentColumn] = value; }
            }

            /// <summary>
            /// Starts as an empty string on new rows because of the column default, so it can be
            /// read before it is set.
            /// </summary>
            public string SubPath
            {
                get { return (string)this[this.tableVersionInfo.SubPathColumn]; }
                set { this[this.tableVersionInfo.SubPathColumn] = value; }
            }

            public string FileName
            {
                get { return (string)this[this.tableVersionInfo.FileNameColumn]; }
                set { this[this.tableVersionInfo.FileNameColumn] = value; }
            }

            public int Author
            {
                get { return (int)this[this.tableVersionInfo.AuthorColumn]; }
                set { this[this.tableVersionInfo.AuthorColumn] = value; }
            }

            public int CreatedBy
            {
                get { return (int)this[this.tableVersionInfo.CreatedByColumn]; }
                set { this[this.tableVersionInfo.CreatedByColumn] = value; }
            }

            public string CreatedByName
            {
                get { return (string)this[this.tableVersionInfo.CreatedByNameColumn]; }
                set { this[this.tableVersionInfo.CreatedByNameColumn] = value; }
            }

            /// <summary>
            /// Required column with no default, so on a new row it must be assigned before the row
            /// is added.
            /// </summary>
            public DateTime DateCreated
            {
                get { return (DateTime)this[this.tableVersionInfo.DateCreatedColumn]; }
                set { this[this.tableVersionInfo.DateCreatedColumn] = value; }
            }

            /// <summary>
            /// Nullable column: its getter catches the failed cast of DBNull to DateTime and
            /// rethrows it as a StrongTypingException; test IsDateModifiedNull first.
            /// </summary>
            public DateTime DateModified
            {
                get
                {
                    try
                    {
                        return (DateTime)this[this.tableVersionInfo.DateModifiedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        // The original InvalidCastException is kept as the inner exception; the
                        // same pattern repeats for every nullable column below.
                        throw new StrongTypingException("The value for column 'DateModified' in table 'VersionInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableVersionInfo.DateModifiedColumn] = value; }
            }

            /// <summary>
            /// Nullable int: it holds DBNull when no modifier is stored, so check IsModifiedByNull
            /// before reading.
            /// </summary>
            public int ModifiedBy
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableVersionInfo.ModifiedByColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ModifiedBy' in table 'VersionInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableVersionInfo.ModifiedByColumn] = value; }
            }

            /// <summary>
            /// Nullable date, stored independently of the non-null Sent flag; nothing in this class
            /// keeps the two consistent.
            /// </summary>
            public DateTime SentDate
            {
                get
                {
                    try
                    {
                        return (DateTime)this[this.tableVersionInfo.SentDateColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'SentDate' in table 'VersionInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableVersionInfo.SentDateColumn] = value; }
            }

            /// <summary>
            /// CheckedOutBy, CheckedOutLocation, CheckedOutMachine and CheckedOutTime are each
            /// nullable on their own, and each has its own null test.
            /// </summary>
            public int CheckedOutBy
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableVersionInfo.CheckedOutByColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CheckedOutBy' in table 'VersionInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableVersionInfo.CheckedOutByColumn] = value; }
            }

            public string CheckedOutLocation
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVersionInfo.CheckedOutLocationColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CheckedOutLocation' in table 'VersionInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableVersionInfo.CheckedOutLocationColumn] = value; }
            }

            public string CheckedOutMachine
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVersionInfo.CheckedOutMachineColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CheckedOutMachine' in table 'VersionInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableVersionInfo.CheckedOutMachineColumn] = value; }
            }

            public DateTime CheckedOutTime
            {
                get
                {
                    try
                    {
                        return (DateTime)this[this.tableVersionInfo.CheckedOutTimeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CheckedOutTime' in table 'VersionInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableVersionInfo.CheckedOutTimeColumn] = value; }
            }

            /// <summary>
            /// Nullable bool with no default, so a fresh row reads as DBNull here rather than
            /// false.
            /// </summary>
            public bool IsAutoCheckin
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableVersionInfo.IsAutoCheckinColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsAutoCheckin' in table 'VersionInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableVersionInfo.IsAutoCheckinColumn] = value; }
            }

            /// <summary>
            /// Non-null with default false, so the plain cast is safe on new rows and on rows
            /// filled with a value.
            /// </summary>
            public bool SendViaPost
            {
                get { return (bool)this[this.tableVersionInfo.SendViaPostColumn]; }
                set { this[this.tableVersionInfo.SendViaPostColumn] = value; }
            }

            public bool IsApprovalRequired
            {
                get { return (bool)this[this.tableVersionInfo.IsApprovalRequiredColumn]; }
                set { this[this.tableVersionInfo.IsApprovalRequiredColumn] = value; }
            }

            /// <summary>
            /// Nullable int; reading it on a row without a status throws StrongTypingException
            /// instead of returning 0.
            /// </summary>
            public int DocumentStatusId
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableVersionInfo.DocumentStatusIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DocumentStatusId' in table 'VersionInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableVersionInfo.DocumentStatusIdColumn] = value; }
            }

            /// <summary>
            /// Nullable Guid; a DBNull value throws here rather than returning Guid.Empty.
            /// </summary>
            public Guid PortalFileId
            {
                get
                {
                    try
                    {
                        return (Guid)this[this.tableVersionInfo.PortalFileIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PortalFileId' in table 'VersionInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableVersionInfo.PortalFileIdColumn] = value; }
            }

            public bool PublishedOnline
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableVersionInfo.PublishedOnlineColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PublishedOnline' in table 'VersionInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableVersionInfo.PublishedOnlineColumn] = value; }
            }

            /// <summary>
            /// Nullable Guid with the same DBNull behaviour as PortalFileId.
            /// </summary>
            public Guid OnlineStoreFileId
            {
                get
                {
                    try
                    {
                        return (Guid)this[this.tableVersionInfo.OnlineStoreFileIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'OnlineStoreFileId' in table 'VersionInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableVersionInfo.OnlineStoreFileIdColumn] = value; }
            }

            public string OnlineStoreFileCategory
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVersionInfo.OnlineStoreFileCategoryColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'OnlineStoreFileCategory' in table 'VersionInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableVersionInfo.OnlineStoreFileCategoryColumn] = value; }
            }

            /// <summary>
            /// Last typed property; like the other nullable bools it has no default and may be
            /// DBNull.
            /// </summary>
            public bool OnlineStoreFileDeleted
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableVersionInfo.OnlineStoreFileDeletedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'OnlineStoreFileDeleted' in table 'VersionInfo' is DBNull.", e);
                    }
                }
                set { this[this.tableVersionInfo.OnlineStoreFileDeletedColumn] = value; }
            }

            /// <summary>
            /// Returns true when DateModified holds DBNull; call it before reading DateModified to
            /// avoid the StrongTypingException.
            /// </summary>
            public bool IsDateModifiedNull()
            {
                return this.IsNull(this.tableVersionInfo.DateModifiedColumn);
            }

            /// <summary>
            /// Stores DBNull, which the column allows; DateModified then throws on read until it is
            /// assigned again.
            /// </summary>
            public void SetDateModifiedNull()
            {
                this[this.tableVersionInfo.DateModifiedColumn] = Convert.DBNull;
            }

            /// <summary>
            /// Pairs with the ModifiedBy getter the same way as the DateModified pair above.
            /// </summary>
            public bool IsModifiedByNull()
            {
                return this.IsNull(this.tableVersionInfo.ModifiedByColumn);
            }

            public void SetModifiedByNull()
            {
                this[this.tableVersionInfo.ModifiedByColumn] = Convert.DBNull;
            }

            public bool IsSentDateNull()
            {
                return this.IsNull(this.tableVersionInfo.SentDateColumn);
            }

            public void SetSentDateNull()
            {
                this[this.tableVersionInfo.SentDateColumn] = Convert.DBNull;
            }

            /// <summary>
            /// Each checkout column has its own test, so one may be null while another holds a
            /// value.
            /// </summary>
            public bool IsCheckedOutByNull()
            {
                return this.IsNull(this.tableVersionInfo.CheckedOutByColumn);
            }

            public void SetCheckedOutByNull()
            {
                this[this.tableVersionInfo.CheckedOutByColumn] = Convert.DBNull;
            }

            public bool IsCheckedOutLocationNull()
            {
                return this.IsNull(this.tableVersionInfo.CheckedOutLocationColumn);
            }

            public void SetCheckedOutLocationNull()
            {
                this[this.tableVersionInfo.CheckedOutLocationColumn] = Convert.DBNull;
            }

            public bool IsCheckedOutMachineNull()
            {
                return this.IsNull(this.tableVersionInfo.CheckedOutMachineColumn);
            }

            public void SetCheckedOutMachineNull()
            {
                this[this.tableVersionInfo.CheckedOutMachineColumn] = Convert.DBNull;
            }

            public bool IsCheckedOutTimeNull()
            {
                return this.IsNull(this.tableVersionInfo.CheckedOutTimeColumn);
            }

            public void SetCheckedOutTimeNull()
            {
                this[this.tableVersionInfo.CheckedOutTimeColumn] = Convert.DBNull;
            }

            /// <summary>
            /// The doubled Is comes from prefixing the column name IsAutoCheckin.
            /// </summary>
            public bool IsIsAutoCheckinNull()
            {
                return this.IsNull(this.tableVersionInfo.IsAutoCheckinColumn);
            }

            public void SetIsAutoCheckinNull()
            {
                this[this.tableVersionInfo.IsAutoCheckinColumn] = Convert.DBNull;
            }

            /// <summary>
            /// Guards the DocumentStatusId getter, which throws rather than returning a default for
            /// DBNull.
            /// </summary>
            public bool IsDocumentStatusIdNull()
            {
                return this.IsNull(this.tableVersionInfo.DocumentStatusIdColumn);
            }

            public void SetDocumentStatusIdNull()
            {
                this[this.tableVersionInfo.DocumentStatusIdColumn] = Convert.DBNull;
            }

            /// <summary>
            /// Guards the PortalFileId getter; a DBNull value is not reported as Guid.Empty.
            /// </summary>
            public bool IsPortalFileIdNull()
            {
                return this.IsNull(this.tableVersionInfo.PortalFileIdColumn);
            }

            public void SetPortalFileIdNull()
            {
                this[this.tableVersionInfo.PortalFileIdColumn] = Convert.DBNull;
            }

            public bool IsPublishedOnlineNull()
            {
                return this.IsNull(this.tableVersionInfo.PublishedOnlineColumn);
            }

            public void SetPublishedOnlineNull()
            {
                this[this.tableVersionInfo.PublishedOnlineColumn] = Convert.DBNull;
            }

            /// <summary>
            /// Guards the OnlineStoreFileId getter in the same way as PortalFileId.
            /// </summary>
            public bool IsOnlineStoreFileIdNull()
            {
                return this.IsNull(this.tableVersionInfo.OnlineStoreFileIdColumn);
            }

            public void SetOnlineStoreFileIdNull()
            {
                this[this.tableVersionInfo.OnlineStoreFileIdColumn] = Convert.DBNull;
            }

            public bool IsOnlineStoreFileCategoryNull()
            {
                return this.IsNull(this.tableVersionInfo.OnlineStoreFileCategoryColumn);
            }

            public void SetOnlineStoreFileCategoryNull()
            {
                this[this.tableVersionInfo.OnlineStoreFileCategoryColumn] = Convert.DBNull;
            }

            /// <summary>
            /// Returns true for DBNull; a stored false returns false here.
            /// </summary>
            public bool IsOnlineStoreFileDeletedNull()
            {
                return this.IsNull(this.tableVersionInfo.OnlineStoreFileDeletedColumn);
            }

            /// <summary>
            /// Stores DBNull; afterwards OnlineStoreFileDeleted throws on read until a bool is
            /// assigned.
            /// </summary>
            public void SetOnlineStoreFileDeletedNull()
            {
                this[this.tableVersionInfo.OnlineStoreFileDeletedColumn] = Convert.DBNull;
            }
        }
        #endregion
    }
}
