/*
 * Loads the version list of one document into a typed DataSet that holds a single table, Version,
 * with eighteen named columns. GetVersioning creates an empty set, runs the stored procedure
 * DM_pGetDocVersioning with the document id as its first parameter, and has DAC.ExecSP fill the
 * set using the mappings from GetMapping. The set caches its table in a field and the table caches
 * each column in a field. After cloning, InitVars rebinds these caches by name, so the names in
 * the constants must agree across schema, lookup and mapping. Rows are VersionRow objects whose
 * properties cast the stored values and report DBNull through StrongTypingException or through the
 * Is...Null methods.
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
    /// The versions of a document as listed on the version screen, with their check-out and online
    /// publishing state.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class DocumentVersioningTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// Each name here is used in three places: the column created in InitClass, the lookup in
        /// InitVars, and both sides of the DataColumnMapping in GetMapping. Changing a value here
        /// therefore changes the expected result column name, the typed column name and the lookup
        /// together.
        /// </summary>
        public const string VERSION_TABLE_NAME = "Version";
        public const string COL_VersionId = "VersionId";
        public const string COL_IsCurrentVersion = "IsCurrentVersion";
        public const string COL_FileName = "FileName";
        public const string COL_DateCreated = "DateCreated";
        public const string COL_CreatedByName = "CreatedByName";
        public const string COL_CreatedBy = "CreatedBy";
        public const string COL_Status = "Status";
        public const string COL_DateModified = "DateModified";
        public const string COL_CheckedOutBy = "CheckedOutBy";
        public const string COL_CheckedOutByName = "CheckedOutByName";
        public const string COL_CheckedOutTime = "CheckedOutTime";
        public const string COL_CheckedOutMachine = "CheckedOutMachine";
        public const string COL_CheckedOutLocation = "CheckedOutLocation";
        public const string COL_PublishedOnline = "PublishedOnline";
        public const string COL_PortalFileId = "PortalFileId";
        public const string COL_OnlineStoreFileId = "OnlineStoreFileId";
        public const string COL_OnlineStoreFileCategory = "OnlineStoreFileCategory";
        public const string COL_OnlineStoreFileDeleted = "OnlineStoreFileDeleted";
        #endregion

        /// <summary>
        /// Cached reference to the Version table, set in the constructor and reset by InitVars. The
        /// Version property returns this field rather than looking the table up, so the field must
        /// be rebound whenever the Tables collection is rebuilt, as in Clone.
        /// </summary>
        private VersionDataTable tableVersion;

        public DocumentVersioningTDSet()
        {
            // The table is created and added here, so every new set starts with an empty Version
            // table holding all eighteen columns and its primary key. This includes the set
            // GetVersioning builds before filling.
            this.DataSetName = "DocumentVersioningTDSet";
            this.tableVersion = new VersionDataTable();
            base.Tables.Add(this.tableVersion);
        }

        public VersionDataTable Version
        {
            get { return this.tableVersion; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            DocumentVersioningTDSet cln = (DocumentVersioningTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Re-reads cached references by name instead of creating anything. It sets the table field
        /// here and, through the nested InitVars, the eighteen column fields of that table.
        /// </summary>
        internal void InitVars()
        {
            // The string indexer yields null when no table called Version exists. The check below
            // then leaves the column fields untouched rather than throwing.
            this.tableVersion = (VersionDataTable)base.Tables[VERSION_TABLE_NAME];
            if (this.tableVersion != null)
            {
                this.tableVersion.InitVars();
            }
        }

        /// <summary>
        /// Returns the versions of the document.
        /// </summary>
        public static DocumentVersioningTDSet GetVersioning(BePrimaryKey documentId)
        {
            // A fresh set is made on each call, so results of earlier calls are never merged into
            // it. If no rows come back, the caller gets an empty Version table, not null.
            DocumentVersioningTDSet tdSet = new DocumentVersioningTDSet();
            try
            {
                // The parameter set is fetched for the procedure name, and only its first entry is
                // written. The procedure's first parameter must therefore be the document id.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetDocVersioning");
                // The key is passed as an int via ToInt; for a document whose key converts to 42,
                // the procedure receives 42.
                parameters[0].Value = documentId.ToInt();
                // Passes tdSet to be filled in place, together with the mappings from GetMapping
                // and the same connection string, procedure name and parameters used to build the
                // parameter set.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetDocVersioning", parameters);
            }
            catch (DACException dacEx)
            {
                // Only DACException is caught and logged at debug level before being thrown again.
                // Any other exception leaves the method without this log line.
                ValnevikLog.Debug("SqlException DocumentVersioningTDSet.GetVersioning: " + dacEx.Message);
                throw dacEx;
            }
            return tdSet;
        }

        /// <summary>
        /// Result set n of the procedure (Table, Table1, ...) goes to the typed table; each result column
        /// is mapped to the column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            // A new array is built on each call. It holds one table mapping, so only the result
            // set named Table is routed to Version, and a result set named Table1 has no entry
            // here. Every DataColumnMapping pairs a name with itself, so the mapping renames no
            // columns.
            return new DataTableMapping[] {
                new DataTableMapping("Table", VERSION_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_VersionId, COL_VersionId),
                    new DataColumnMapping(COL_IsCurrentVersion, COL_IsCurrentVersion),
                    new DataColumnMapping(COL_FileName, COL_FileName),
                    new DataColumnMapping(COL_DateCreated, COL_DateCreated),
                    new DataColumnMapping(COL_CreatedByName, COL_CreatedByName),
                    new DataColumnMapping(COL_CreatedBy, COL_CreatedBy),
                    new DataColumnMapping(COL_Status, COL_Status),
                    new DataColumnMapping(COL_DateModified, COL_DateModified),
                    new DataColumnMapping(COL_CheckedOutBy, COL_CheckedOutBy),
                    new DataColumnMapping(COL_CheckedOutByName, COL_CheckedOutByName),
                    new DataColumnMapping(COL_CheckedOutTime, COL_CheckedOutTime),
                    new DataColumnMapping(COL_CheckedOutMachine, COL_CheckedOutMachine),
                    new DataColumnMapping(COL_CheckedOutLocation, COL_CheckedOutLocation),
                    new DataColumnMapping(COL_PublishedOnline, COL_PublishedOnline),
                    new DataColumnMapping(COL_PortalFileId, COL_PortalFileId),
                    new DataColumnMapping(COL_OnlineStoreFileId, COL_OnlineStoreFileId),
                    new DataColumnMapping(COL_OnlineStoreFileCategory, COL_OnlineStoreFileCategory),
                    new DataColumnMapping(COL_OnlineStoreFileDeleted, COL_OnlineStoreFileDeleted)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// Typed table for the version rows. It keeps one DataColumn field per column so row
        /// properties avoid name lookups, and it overrides row creation so the rows it makes are
        /// VersionRow objects.
        /// </summary>
        public class VersionDataTable : TypedTableBase<VersionRow>
        {
            /// <summary>
            /// These fields are filled by InitClass on construction and by InitVars after cloning.
            /// The row properties read them through the matching ...Column properties, so a field
            /// left null would make the matching row property throw.
            /// </summary>
            private DataColumn columnVersionId;
            private DataColumn columnIsCurrentVersion;
            private DataColumn columnFileName;
            private DataColumn columnDateCreated;
            private DataColumn columnCreatedByName;
            private DataColumn columnCreatedBy;
            private DataColumn columnStatus;
            private DataColumn columnDateModified;
            private DataColumn columnCheckedOutBy;
            private DataColumn columnCheckedOutByName;
            private DataColumn columnCheckedOutTime;
            private DataColumn columnCheckedOutMachine;
            private DataColumn columnCheckedOutLocation;
            private DataColumn columnPublishedOnline;
            private DataColumn columnPortalFileId;
            private DataColumn columnOnlineStoreFileId;
            private DataColumn columnOnlineStoreFileCategory;
            private DataColumn columnOnlineStoreFileDeleted;

            public VersionDataTable()
            {
                // The table name must equal VERSION_TABLE_NAME, because
                // DocumentVersioningTDSet.InitVars finds the table by this name and GetMapping
                // routes results to it.
                this.TableName = VERSION_TABLE_NAME;
                this.InitClass();
            }

            /// <summary>
            /// The ...Column properties return the cached fields. This gives callers the DataColumn
            /// objects for calls such as row.IsNull(column) without repeating the string names.
            /// </summary>
            public DataColumn VersionIdColumn
            {
                get { return this.columnVersionId; }
            }

            public DataColumn IsCurrentVersionColumn
            {
                get { return this.columnIsCurrentVersion; }
            }

            public DataColumn FileNameColumn
            {
                get { return this.columnFileName; }
            }

            public DataColumn DateCreatedColumn
            {
                get { return this.columnDateCreated; }
            }

            public DataColumn CreatedByColumn
            {
                get { return this.columnCreatedBy; }
            }

            public DataColumn StatusColumn
            {
                get { return this.columnStatus; }
            }

            public DataColumn CreatedByNameColumn
            {
                get { return this.columnCreatedByName; }
            }

            public DataColumn DateModifiedColumn
            {
                get { return this.columnDateModified; }
            }

            public DataColumn CheckedOutByColumn
            {
                get { return this.columnCheckedOutBy; }
            }

            public DataColumn CheckedOutByNameColumn
            {
                get { return this.columnCheckedOutByName; }
            }

            public DataColumn CheckedOutTimeColumn
            {
                get { return this.columnCheckedOutTime; }
            }

            public DataColumn CheckedOutMachineColumn
            {
                get { return this.columnCheckedOutMachine; }
            }

            public DataColumn CheckedOutLocationColumn
            {
                get { return this.columnCheckedOutLocation; }
            }

            public DataColumn PublishedOnlineColumn
            {
                get { return this.columnPublishedOnline; }
            }

            public DataColumn PortalFileIdColumn
            {
                get { return this.columnPortalFileId; }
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
            /// Counts the entries in Rows, including rows marked deleted whose deletion has not yet
            /// been accepted. A table filled with three versions gives 3.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// Casts the row at the given position. Positions run from 0 to Count - 1, so with
            /// three rows, index 3 makes the Rows indexer throw.
            /// </summary>
            public VersionRow this[int index]
            {
                get { return (VersionRow)this.Rows[index]; }
            }

            /// <summary>
            /// Returns a detached VersionRow with IsCurrentVersion false from its default and
            /// VersionId still DBNull. VersionId must be set before AddVersionRow, or the non-null
            /// rule rejects the row.
            /// </summary>
            public VersionRow NewVersionRow()
            {
                return (VersionRow)this.NewRow();
            }

            /// <summary>
            /// Adding checks the table's constraints. A second row with an existing VersionId
            /// breaks the primary key, a DBNull VersionId breaks AllowDBNull, and either case makes
            /// Rows.Add throw.
            /// </summary>
            public void AddVersionRow(VersionRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Rows.Find works because InitClass makes VersionId the primary key. It returns the
            /// row whose VersionId equals the argument, for example 7, or null when no row has that
            /// value.
            /// </summary>
            public VersionRow FindByVersionId(int VersionId)
            {
                return (VersionRow)this.Rows.Find(new object[] { VersionId });
            }

            /// <summary>
            /// The base Clone copies the schema, without rows, into a new table obtained from
            /// CreateInstance. InitVars then binds the column fields to that table's columns by
            /// name.
            /// </summary>
            public override DataTable Clone()
            {
                VersionDataTable cln = (VersionDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets the base class create clones and copies of this typed class; the cast in Clone
            /// depends on the instance being a VersionDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new VersionDataTable();
            }

            /// <summary>
            /// Rebinds each column field to the column of the same name. A name missing from
            /// Columns leaves its field null, because the string indexer of DataColumnCollection
            /// returns null rather than throwing.
            /// </summary>
            internal void InitVars()
            {
                this.columnVersionId = base.Columns[COL_VersionId];
                this.columnIsCurrentVersion = base.Columns[COL_IsCurrentVersion];
                this.columnFileName = base.Columns[COL_FileName];
                this.columnDateCreated = base.Columns[COL_DateCreated];
                this.columnCreatedByName = base.Columns[COL_CreatedByName];
                this.columnCreatedBy = base.Columns[COL_CreatedBy];
                this.columnStatus = base.Columns[COL_Status];
                this.columnDateModified = base.Columns[COL_DateModified];
                this.columnCheckedOutBy = base.Columns[COL_CheckedOutBy];
                this.columnCheckedOutByName = base.Columns[COL_CheckedOutByName];
                this.columnCheckedOutTime = base.Columns[COL_CheckedOutTime];
                this.columnCheckedOutMachine = base.Columns[COL_CheckedOutMachine];
                this.columnCheckedOutLocation = base.Columns[COL_CheckedOutLocation];
                this.columnPublishedOnline = base.Columns[COL_PublishedOnline];
                this.columnPortalFileId = base.Columns[COL_PortalFileId];
                this.columnOnlineStoreFileId = base.Columns[COL_OnlineStoreFileId];
                this.columnOnlineStoreFileCategory = base.Columns[COL_OnlineStoreFileCategory];
                this.columnOnlineStoreFileDeleted = base.Columns[COL_OnlineStoreFileDeleted];
            }

            /// <summary>
            /// Builds the schema in a fixed order: all eighteen columns first, then the null rules
            /// and default, then the key. The constraint can only refer to a column that is already
            /// in the table.
            /// </summary>
            private void InitClass()
            {
                // MappingType.Element writes each column as an XML element when the set is
                // serialized as XML. The null expression argument keeps the columns as stored
                // values rather than computed ones.
                this.columnVersionId = new DataColumn(COL_VersionId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnVersionId);
                this.columnIsCurrentVersion = new DataColumn(COL_IsCurrentVersion, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsCurrentVersion);
                this.columnFileName = new DataColumn(COL_FileName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFileName);
                this.columnDateCreated = new DataColumn(COL_DateCreated, typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDateCreated);
                this.columnCreatedByName = new DataColumn(COL_CreatedByName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedByName);
                this.columnCreatedBy = new DataColumn(COL_CreatedBy, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCreatedBy);
                this.columnStatus = new DataColumn(COL_Status, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnStatus);
                this.columnDateModified = new DataColumn(COL_DateModified, typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnDateModified);
                this.columnCheckedOutBy = new DataColumn(COL_CheckedOutBy, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutBy);
                this.columnCheckedOutByName = new DataColumn(COL_CheckedOutByName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutByName);
                this.columnCheckedOutTime = new DataColumn(COL_CheckedOutTime, typeof(DateTime), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutTime);
                this.columnCheckedOutMachine = new DataColumn(COL_CheckedOutMachine, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutMachine);
                this.columnCheckedOutLocation = new DataColumn(COL_CheckedOutLocation, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnCheckedOutLocation);
                this.columnPublishedOnline = new DataColumn(COL_PublishedOnline, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPublishedOnline);
                // PortalFileId and OnlineStoreFileId are typed Guid, so the values filled into
                // them must convert to Guid.
                this.columnPortalFileId = new DataColumn(COL_PortalFileId, typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnPortalFileId);
                this.columnOnlineStoreFileId = new DataColumn(COL_OnlineStoreFileId, typeof(Guid), null, MappingType.Element);
                base.Columns.Add(this.columnOnlineStoreFileId);
                this.columnOnlineStoreFileCategory = new DataColumn(COL_OnlineStoreFileCategory, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnOnlineStoreFileCategory);
                this.columnOnlineStoreFileDeleted = new DataColumn(COL_OnlineStoreFileDeleted, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnOnlineStoreFileDeleted);
                // Only VersionId and IsCurrentVersion refuse DBNull; every other column accepts
                // it. That is why the remaining row properties wrap their casts and several have
                // Is...Null helpers.
                this.columnVersionId.AllowDBNull = false;
                this.columnIsCurrentVersion.AllowDBNull = false;
                // The default of false fills IsCurrentVersion in rows from NewRow, so a new row
                // meets its non-null rule without an explicit value.
                this.columnIsCurrentVersion.DefaultValue = false;
                // The second argument, true, makes this unique constraint the primary key. This
                // keeps VersionId unique across rows and lets FindByVersionId use Rows.Find.
                this.Constraints.Add(new UniqueConstraint(new DataColumn[] { this.columnVersionId }, true));
            }

            /// <summary>
            /// The base class calls this whenever it creates a row, so each row of this table is a
            /// VersionRow and the casts in the indexer and NewVersionRow hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new VersionRow(builder);
            }

            /// <summary>
            /// Reports VersionRow as the row type, so the base class can build typed row arrays,
            /// for example the result of Select.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(VersionRow);
            }
        }

        /// <summary>
        /// Row with one property per column. Each property indexes the row with its table's cached
        /// DataColumn, and the nullable columns listed at the end have Is...Null and Set...Null
        /// pairs that read and write DBNull.
        /// </summary>
        public class VersionRow : DataRow
        {
            /// <summary>
            /// Set once from the builder's table, so property access goes through the table's
            /// cached columns rather than name lookups.
            /// </summary>
            private VersionDataTable tableVersion;

            internal VersionRow(DataRowBuilder rb) : base(rb)
            {
                this.tableVersion = (VersionDataTable)this.Table;
            }

            /// <summary>
            /// VersionId and IsCurrentVersion cast without a wrapper because their columns refuse
            /// DBNull in the table. On a detached row from NewVersionRow, however, VersionId is
            /// still DBNull, and this cast throws InvalidCastException directly.
            /// </summary>
            public int VersionId
            {
                get { return (int)this[this.tableVersion.VersionIdColumn]; }
                set { this[this.tableVersion.VersionIdColumn] = value; }
            }

            public bool IsCurrentVersion
            {
                get { return (bool)this[this.tableVersion.IsCurrentVersionColumn]; }
                set { this[this.tableVersion.IsCurrentVersionColumn] = value; }
            }

            public string FileName
            {
                get
                {
                    // Reading a DBNull value makes the cast throw InvalidCastException, which is
                    // rethrown as StrongTypingException with the original as inner exception.
                    // FileName has no Is...Null helper here, so callers test
                    // row.IsNull(table.FileNameColumn) first.
                    try
                    {
                        return (string)this[this.tableVersion.FileNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FileName' in table 'Version' is DBNull.", e);
                    }
                }
                // The setter writes through the DataRow indexer. On an attached row whose changes
                // were accepted, this moves the row state from Unchanged to Modified.
                set { this[this.tableVersion.FileNameColumn] = value; }
            }

            public DateTime DateCreated
            {
                get
                {
                    try
                    {
                        return (DateTime)this[this.tableVersion.DateCreatedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DateCreated' in table 'Version' is DBNull.", e);
                    }
                }
                set { this[this.tableVersion.DateCreatedColumn] = value; }
            }

            /// <summary>
            /// CreatedBy and the other value-typed properties cannot return null. A DBNull read
            /// therefore surfaces as StrongTypingException rather than a default such as 0.
            /// </summary>
            public int CreatedBy
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableVersion.CreatedByColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedBy' in table 'Version' is DBNull.", e);
                    }
                }
                set { this[this.tableVersion.CreatedByColumn] = value; }
            }

            public string Status
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVersion.StatusColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Status' in table 'Version' is DBNull.", e);
                    }
                }
                set { this[this.tableVersion.StatusColumn] = value; }
            }

            public string CreatedByName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVersion.CreatedByNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CreatedByName' in table 'Version' is DBNull.", e);
                    }
                }
                set { this[this.tableVersion.CreatedByNameColumn] = value; }
            }

            public DateTime DateModified
            {
                get
                {
                    try
                    {
                        return (DateTime)this[this.tableVersion.DateModifiedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DateModified' in table 'Version' is DBNull.", e);
                    }
                }
                set { this[this.tableVersion.DateModifiedColumn] = value; }
            }

            /// <summary>
            /// When CheckedOutBy can be DBNull, call IsCheckedOutByNull before this getter. For a
            /// row whose CheckedOutBy is DBNull, that method returns true, while this getter throws
            /// StrongTypingException.
            /// </summary>
            public int CheckedOutBy
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableVersion.CheckedOutByColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CheckedOutBy' in table 'Version' is DBNull.", e);
                    }
                }
                set { this[this.tableVersion.CheckedOutByColumn] = value; }
            }

            public string CheckedOutByName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVersion.CheckedOutByNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CheckedOutByName' in table 'Version' is DBNull.", e);
                    }
                }
                set { this[this.tableVersion.CheckedOutByNameColumn] = value; }
            }

            public DateTime CheckedOutTime
            {
                get
                {
                    try
                    {
                        return (DateTime)this[this.tableVersion.CheckedOutTimeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CheckedOutTime' in table 'Version' is DBNull.", e);
                    }
                }
                set { this[this.tableVersion.CheckedOutTimeColumn] = value; }
            }

            public string CheckedOutMachine
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVersion.CheckedOutMachineColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CheckedOutMachine' in table 'Version' is DBNull.", e);
                    }
                }
                set { this[this.tableVersion.CheckedOutMachineColumn] = value; }
            }

            public string CheckedOutLocation
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVersion.CheckedOutLocationColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'CheckedOutLocation' in table 'Version' is DBNull.", e);
                    }
                }
                set { this[this.tableVersion.CheckedOutLocationColumn] = value; }
            }

            /// <summary>
            /// PublishedOnline is a bool column that accepts DBNull, so it has three states: true,
            /// false and DBNull. The last state is only detectable through IsPublishedOnlineNull.
            /// </summary>
            public bool PublishedOnline
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableVersion.PublishedOnlineColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PublishedOnline' in table 'Version' is DBNull.", e);
                    }
                }
                set { this[this.tableVersion.PublishedOnlineColumn] = value; }
            }

            /// <summary>
            /// A DBNull id is distinct from Guid.Empty. IsPortalFileIdNull reports the former,
            /// while an empty Guid stored in the column reads back normally here.
            /// </summary>
            public Guid PortalFileId
            {
                get
                {
                    try
                    {
                        return (Guid)this[this.tableVersion.PortalFileIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'PortalFileId' in table 'Version' is DBNull.", e);
                    }
                }
                set { this[this.tableVersion.PortalFileIdColumn] = value; }
            }

            public Guid OnlineStoreFileId
            {
                get
                {
                    try
                    {
                        return (Guid)this[this.tableVersion.OnlineStoreFileIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'OnlineStoreFileId' in table 'Version' is DBNull.", e);
                    }
                }
                set { this[this.tableVersion.OnlineStoreFileIdColumn] = value; }
            }

            public string OnlineStoreFileCategory
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableVersion.OnlineStoreFileCategoryColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'OnlineStoreFileCategory' in table 'Version' is DBNull.", e);
                    }
                }
                set { this[this.tableVersion.OnlineStoreFileCategoryColumn] = value; }
            }

            public bool OnlineStoreFileDeleted
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableVersion.OnlineStoreFileDeletedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'OnlineStoreFileDeleted' in table 'Version' is DBNull.", e);
                    }
                }
                set { this[this.tableVersion.OnlineStoreFileDeletedColumn] = value; }
            }

            /// <summary>
            /// IsNull tests the column object against DBNull in the row's current values, so no
            /// string lookup is involved.
            /// </summary>
            public bool IsCheckedOutByNull()
            {
                return this.IsNull(this.tableVersion.CheckedOutByColumn);
            }

            /// <summary>
            /// Convert.DBNull is DBNull.Value. Writing it is how a nullable column is cleared,
            /// because the value-typed property setters cannot take null.
            /// </summary>
            public void SetCheckedOutByNull()
            {
                this[this.tableVersion.CheckedOutByColumn] = Convert.DBNull;
            }

            public bool IsCheckedOutByNameNull()
            {
                return this.IsNull(this.tableVersion.CheckedOutByNameColumn);
            }

            public void SetCheckedOutByNameNull()
            {
                this[this.tableVersion.CheckedOutByNameColumn] = Convert.DBNull;
            }

            public bool IsCheckedOutTimeNull()
            {
                return this.IsNull(this.tableVersion.CheckedOutTimeColumn);
            }

            public void SetCheckedOutTimeNull()
            {
                this[this.tableVersion.CheckedOutTimeColumn] = Convert.DBNull;
            }

            public bool IsCheckedOutMachineNull()
            {
                return this.IsNull(this.tableVersion.CheckedOutMachineColumn);
            }

            public void SetCheckedOutMachineNull()
            {
                this[this.tableVersion.CheckedOutMachineColumn] = Convert.DBNull;
            }

            public bool IsCheckedOutLocationNull()
            {
                return this.IsNull(this.tableVersion.CheckedOutLocationColumn);
            }

            public void SetCheckedOutLocationNull()
            {
                this[this.tableVersion.CheckedOutLocationColumn] = Convert.DBNull;
            }

            public bool IsPublishedOnlineNull()
            {
                return this.IsNull(this.tableVersion.PublishedOnlineColumn);
            }

            public void SetPublishedOnlineNull()
            {
                this[this.tableVersion.PublishedOnlineColumn] = Convert.DBNull;
            }

            public bool IsPortalFileIdNull()
            {
                return this.IsNull(this.tableVersion.PortalFileIdColumn);
            }

            public void SetPortalFileIdNull()
            {
                this[this.tableVersion.PortalFileIdColumn] = Convert.DBNull;
            }

            public bool IsOnlineStoreFileIdNull()
            {
                return this.IsNull(this.tableVersion.OnlineStoreFileIdColumn);
            }

            public void SetOnlineStoreFileIdNull()
            {
                this[this.tableVersion.OnlineStoreFileIdColumn] = Convert.DBNull;
            }

            public bool IsOnlineStoreFileCategoryNull()
            {
                return this.IsNull(this.tableVersion.OnlineStoreFileCategoryColumn);
            }

            public void SetOnlineStoreFileCategoryNull()
            {
                this[this.tableVersion.OnlineStoreFileCategoryColumn] = Convert.DBNull;
            }

            public bool IsOnlineStoreFileDeletedNull()
            {
                return this.IsNull(this.tableVersion.OnlineStoreFileDeletedColumn);
            }

            public void SetOnlineStoreFileDeletedNull()
            {
                this[this.tableVersion.OnlineStoreFileDeletedColumn] = Convert.DBNull;
            }
        }
        #endregion
    }
}
