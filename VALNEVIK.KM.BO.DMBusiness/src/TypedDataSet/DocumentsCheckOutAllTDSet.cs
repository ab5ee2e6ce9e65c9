/*
 * Runs a stored procedure that lists checked-out document versions and exposes the result as one
 * strongly typed table of 25 columns. GetDocumentsCheckedOutAll builds an empty set, whose
 * constructor has already created the typed table and its columns, and hands it to DAC together
 * with a mapping from the first result set onto that table. The Key constants tie everything
 * together: they name the typed columns, the mapping entries and the lookups that rebind column
 * fields after a clone. Typed rows read values through column references cached on the table, so
 * the table's column fields must be bound before any row property is used. The nullable columns
 * throw StrongTypingException when they hold DBNull, so callers test the matching Is...Null method
 * first.
 */
using System;
using System.Data;
using System.Data.Common;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The document versions checked out by any employee, with the names the administration home page
    /// shows. Each key is both the typed column and the grid column of the same name.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DocumentsCheckOutAllTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// Used as the DataTable name, as the mapping target and as the lookup key in InitVars, and
        /// it appears in the StrongTypingException message. Changing it here changes all four uses
        /// together.
        /// </summary>
        public const string DOC_TABLE_NAME = "tDocListCheckedOutAll";

        /// <summary>
        /// Each key is used three times: as the typed column name in InitClass, as both sides of
        /// its DataColumnMapping, and as the lookup name in the table's InitVars. A renamed key
        /// therefore also needs the procedure's result column renamed, or that column is not
        /// matched by the mapping.
        /// </summary>
        public const string DocumentIdKey = "DocumentId";
        public const string VersionKey = "Version";
        public const string TitleKey = "Title";
        public const string ReferenceNoKey = "ReferenceNo";
        public const string FilingCabinetIdKey = "FilingCabinetId";
        public const string AuthorIdKey = "AuthorId";
        public const string AuthorNameKey = "AuthorName";
        public const string DateCreatedKey = "DateCreated";
        public const string CreatedByIdKey = "CreatedById";
        public const string CreatedByNameKey = "CreatedByName";
        public const string ApplicationTypeNameKey = "ApplicationTypeName";
        public const string ContactIdKey = "ContactId";
        public const string ContactNameKey = "ContactName";
        public const string AssignmentIdKey = "AssignmentId";
        public const string AssignmentCodeKey = "AssignmentCode";
        public const string AssignmentNameKey = "AssignmentName";
        public const string CheckedOutByKey = "CheckedOutBy";
        public const string CheckedOutByNameKey = "CheckedOutByName";
        public const string CheckedOutTimeKey = "CheckedOutTime";
        public const string CheckedOutLocationKey = "CheckedOutLocation";
        public const string CheckedOutMachineKey = "CheckedOutMachine";
        public const string ClientPartnerKey = "ClientPartner";
        public const string ClientDeptKey = "ClientDept";
        public const string ClientOfficeKey = "ClientOffice";
        public const string ClientCompanyKey = "ClientCompany";
        #endregion

        /// <summary>
        /// Holds the typed table of this set. The constructor sets it, and InitVars re-reads it by
        /// name after Clone. It is null only if InitVars finds no table under DOC_TABLE_NAME.
        /// </summary>
        private tDocListCheckedOutAllDataTable tabletDocListCheckedOutAll;

        /// <summary>
        /// Builds the schema eagerly, so a new set already holds an empty typed table with all its
        /// columns before anything fills it.
        /// </summary>
        public DocumentsCheckOutAllTDSet()
        {
            // BeginInit and EndInit bracket schema setup, so the table and its columns are added
            // while the set is in its initialising state.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        /// <summary>
        /// Returns the cached field, not a fresh Tables lookup. After Clone this only matches the
        /// clone's own table because Clone calls InitVars.
        /// </summary>
        public tDocListCheckedOutAllDataTable tDocListCheckedOutAll
        {
            get { return this.tabletDocListCheckedOutAll; }
        }

        /// <summary>
        /// base.Clone copies the schema into a new instance of this class, but the field there must
        /// point at the table the clone actually holds. InitVars re-reads it by name so the typed
        /// property on the clone is not left pointing at a table outside that set.
        /// </summary>
        public override DataSet Clone()
        {
            DocumentsCheckOutAllTDSet cln = (DocumentsCheckOutAllTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Rebinds the typed field to the table named DOC_TABLE_NAME and then lets that table
        /// rebind its own column fields. The cast fails with InvalidCastException if a table of
        /// that name exists but is not the typed class.
        /// </summary>
        internal void InitVars()
        {
            this.tabletDocListCheckedOutAll = (tDocListCheckedOutAllDataTable)base.Tables[DOC_TABLE_NAME];
            // A set whose Tables lack DOC_TABLE_NAME leaves the field null instead of failing, so
            // later use of the tDocListCheckedOutAll property returns null.
            if (this.tabletDocListCheckedOutAll != null)
            {
                this.tabletDocListCheckedOutAll.InitVars();
            }
        }

        /// <summary>
        /// Called only from the constructor. Adding the table to Tables is what lets InitVars later
        /// find it by DOC_TABLE_NAME.
        /// </summary>
        private void InitClass()
        {
            this.DataSetName = "DocumentsCheckOutAllTDSet";
            this.tabletDocListCheckedOutAll = new tDocListCheckedOutAllDataTable();
            base.Tables.Add(this.tabletDocListCheckedOutAll);
        }

        #region Methods
        /// <summary>
        /// Returns every checked out document version, latest check-out first.
        /// </summary>
        public static DocumentsCheckOutAllTDSet GetDocumentsCheckedOutAll()
        {
            // The set starts with an empty typed table, so the columns already have their types
            // and null rules when the procedure's rows arrive.
            DocumentsCheckOutAllTDSet tdSet = new DocumentsCheckOutAllTDSet();
            try
            {
                // DAC receives the set, the mapping and the connection string from BoInit. The
                // procedure name is the only thing that selects which rows come back.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetDocListCheckedOutAll");
            }
            catch (DACException dacEx)
            {
                // Only DACException is logged, with its message prefixed by this method's name.
                // Any other exception type passes up without a log entry.
                ValnevikLog.Debug("SqlException DocumentsCheckOutAllTDSet.GetDocumentsCheckedOutAll: " + dacEx.Message);
                // A bare throw rethrows the same exception with its original stack trace, so the
                // caller still sees the failure and no partial set is returned.
                throw;
            }
            // Returned even when the procedure yields no rows; in that case
            // tDocListCheckedOutAll.Count is 0.
            return tdSet;
        }
        #endregion

        /// <summary>
        /// The first result set of the procedure goes to the typed table, column by column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            // "Table" is the source name a data adapter gives to the first result set, so this
            // single entry routes that result set into DOC_TABLE_NAME. Every column maps to the
            // same name on both sides, which means a column name in the procedure output must
            // match its key exactly.
            return new DataTableMapping[] {
                new DataTableMapping("Table", DOC_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(DocumentIdKey, DocumentIdKey),
                    new DataColumnMapping(VersionKey, VersionKey),
                    new DataColumnMapping(TitleKey, TitleKey),
                    new DataColumnMapping(ReferenceNoKey, ReferenceNoKey),
                    new DataColumnMapping(FilingCabinetIdKey, FilingCabinetIdKey),
                    new DataColumnMapping(AuthorIdKey, AuthorIdKey),
                    new DataColumnMapping(AuthorNameKey, AuthorNameKey),
                    new DataColumnMapping(DateCreatedKey, DateCreatedKey),
                    new DataColumnMapping(CreatedByIdKey, CreatedByIdKey),
                    new DataColumnMapping(CreatedByNameKey, CreatedByNameKey),
                    new DataColumnMapping(ApplicationTypeNameKey, ApplicationTypeNameKey),
                    new DataColumnMapping(ContactIdKey, ContactIdKey),
                    new DataColumnMapping(ContactNameKey, ContactNameKey),
                    new DataColumnMapping(AssignmentIdKey, AssignmentIdKey),
                    new DataColumnMapping(AssignmentCodeKey, AssignmentCodeKey),
                    new DataColumnMapping(AssignmentNameKey, AssignmentNameKey),
                    new DataColumnMapping(CheckedOutByKey, CheckedOutByKey),
                    new DataColumnMapping(CheckedOutByNameKey, CheckedOutByNameKey),
                    new DataColumnMapping(CheckedOutTimeKey, CheckedOutTimeKey),
                    new DataColumnMapping(CheckedOutLocationKey, CheckedOutLocationKey),
                    new DataColumnMapping(CheckedOutMachineKey, CheckedOutMachineKey),
                    new DataColumnMapping(ClientPartnerKey, ClientPartnerKey),
                    new DataColumnMapping(ClientDeptKey, ClientDeptKey),
                    new DataColumnMapping(ClientOfficeKey, ClientOfficeKey),
                    new DataColumnMapping(ClientCompanyKey, ClientCompanyKey)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// Typed table whose constructor creates all 25 columns. It keeps one field per column so
        /// that row properties reach their columns without a name lookup.
        /// </summary>
        public class tDocListCheckedOutAllDataTable : TypedTableBase<tDocListCheckedOutAllRow>
        {
            /// <summary>
            /// These fields are set once in InitClass and reset by InitVars after Clone. Row
            /// accessors dereference them, so a null field here breaks every property of the
            /// matching column.
            /// </summary>
            private DataColumn columnDocumentId;
            private DataColumn columnVersion;
            private DataColumn columnTitle;
            private DataColumn columnReferenceNo;
            private DataColumn columnFilingCabinetId;
            private DataColumn columnAuthorId;
            private DataColumn columnAuthorName;
            private DataColumn columnDateCreated;
            private DataColumn columnCreatedById;
            private DataColumn columnCreatedByName;
            private DataColumn columnApplicationTypeName;
            private DataColumn columnContactId;
            private DataColumn columnContactName;
            private DataColumn columnAssignmentId;
            private DataColumn columnAssignmentCode;
            private DataColumn columnAssignmentName;
            private DataColumn columnCheckedOutBy;
            private DataColumn columnCheckedOutByName;
            private DataColumn columnCheckedOutTime;
            private DataColumn columnCheckedOutLocation;
            private DataColumn columnCheckedOutMachine;
            private DataColumn columnClientPartner;
            private DataColumn columnClientDept;
            private DataColumn columnClientOffice;
            private DataColumn columnClientCompany;

            /// <summary>
            /// TableName is set before the columns are built, so the table already carries
            /// DOC_TABLE_NAME when the set adds it to Tables and when InitVars looks it up.
            /// </summary>
            public tDocListCheckedOutAllDataTable()
            {
                this.TableName = DOC_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn DocumentIdColumn { get { return this.columnDocumentId; } }
            public DataColumn VersionColumn { get { return this.columnVersion; } }
            public DataColumn TitleColumn { get { return this.columnTitle; } }
            public DataColumn ReferenceNoColumn { get { return this.columnReferenceNo; } }
            public DataColumn FilingCabinetIdColumn { get { return this.columnFilingCabinetId; } }
            public DataColumn AuthorIdColumn { get { return this.columnAuthorId; } }
            public DataColumn AuthorNameColumn { get { return this.columnAuthorName; } }
            public DataColumn DateCreatedColumn { get { return this.columnDateCreated; } }
            public DataColumn CreatedByIdColumn { get { return this.columnCreatedById; } }
            public DataColumn CreatedByNameColumn { get { return this.columnCreatedByName; } }
            public DataColumn ApplicationTypeNameColumn { get { return this.columnApplicationTypeName; } }
            public DataColumn ContactIdColumn { get { return this.columnContactId; } }
            public DataColumn ContactNameColumn { get { return this.columnContactName; } }
            public DataColumn AssignmentIdColumn { get { return this.columnAssignmentId; } }
            public DataColumn AssignmentCodeColumn { get { return this.columnAssignmentCode; } }
            public DataColumn AssignmentNameColumn { get { return this.columnAssignmentName; } }
            public DataColumn CheckedOutByColumn { get { return this.columnCheckedOutBy; } }
            public DataColumn CheckedOutByNameColumn { get { return this.columnCheckedOutByName; } }
            public DataColumn CheckedOutTimeColumn { get { return this.columnCheckedOutTime; } }
            public DataColumn CheckedOutLocationColumn { get { return this.columnCheckedOutLocation; } }
            public DataColumn CheckedOutMachineColumn { get { return this.columnCheckedOutMachine; } }
            public DataColumn ClientPartnerColumn { get { return this.columnClientPartner; } }
            public DataColumn ClientDeptColumn { get { return this.columnClientDept; } }
            public DataColumn ClientOfficeColumn { get { return this.columnClientOffice; } }
            public DataColumn ClientCompanyColumn { get { return this.columnClientCompany; } }

            /// <summary>
            /// Counts every row in Rows, including rows marked deleted but not yet accepted,
            /// because it reads Rows.Count directly.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// Casts the row at the given position to the typed row. An index outside 0 to Count -
            /// 1 fails inside Rows.
            /// </summary>
            public tDocListCheckedOutAllRow this[int index]
            {
                get { return (tDocListCheckedOutAllRow)this.Rows[index]; }
            }

            /// <summary>
            /// NewRow goes through NewRowFromBuilder, so the result is a typed row with AuthorId
            /// and CreatedById already 0. It is not in Rows until AddtDocListCheckedOutAllRow is
            /// called.
            /// </summary>
            public tDocListCheckedOutAllRow NewtDocListCheckedOutAllRow()
            {
                return (tDocListCheckedOutAllRow)this.NewRow();
            }

            /// <summary>
            /// DocumentId and Version have no default and do not allow DBNull, so both must be set
            /// before this call or Rows.Add rejects the row with NoNullAllowedException.
            /// </summary>
            public void AddtDocListCheckedOutAllRow(tDocListCheckedOutAllRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Takes the row out of Rows completely instead of marking it deleted.
            /// </summary>
            public void RemovetDocListCheckedOutAllRow(tDocListCheckedOutAllRow row)
            {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// base.Clone builds the copy through CreateInstance and gives it this table's columns,
            /// so the column fields of the copy are rebound by name in InitVars before it is
            /// returned.
            /// </summary>
            public override DataTable Clone()
            {
                tDocListCheckedOutAllDataTable cln = (tDocListCheckedOutAllDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets the base class create copies of the typed class rather than a plain DataTable,
            /// which is what makes the cast in Clone succeed.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new tDocListCheckedOutAllDataTable();
            }

            /// <summary>
            /// Looks each column up by its key. DataColumnCollection returns null for a name it
            /// does not hold, so a missing column leaves its field null instead of failing here;
            /// the failure shows up later, when a row property uses that column.
            /// </summary>
            internal void InitVars()
            {
                this.columnDocumentId = base.Columns[DocumentIdKey];
                this.columnVersion = base.Columns[VersionKey];
                this.columnTitle = base.Columns[TitleKey];
                this.columnReferenceNo = base.Columns[ReferenceNoKey];
                this.columnFilingCabinetId = base.Columns[FilingCabinetIdKey];
                this.columnAuthorId = base.Columns[AuthorIdKey];
                this.columnAuthorName = base.Columns[AuthorNameKey];
                this.columnDateCreated = base.Columns[DateCreatedKey];
                this.columnCreatedById = base.Columns[CreatedByIdKey];
                this.columnCreatedByName = base.Columns[CreatedByNameKey];
                this.columnApplicationTypeName = base.Columns[ApplicationTypeNameKey];
                this.columnContactId = base.Columns[ContactIdKey];
                this.columnContactName = base.Columns[ContactNameKey];
                this.columnAssignmentId = base.Columns[AssignmentIdKey];
                this.columnAssignmentCode = base.Columns[AssignmentCodeKey];
                this.columnAssignmentName = base.Columns[AssignmentNameKey];
                this.columnCheckedOutBy = base.Columns[CheckedOutByKey];
                this.columnCheckedOutByName = base.Columns[CheckedOutByNameKey];
                this.columnCheckedOutTime = base.Columns[CheckedOutTimeKey];
                this.columnCheckedOutLocation = base.Columns[CheckedOutLocationKey];
                this.columnCheckedOutMachine = base.Columns[CheckedOutMachineKey];
                this.columnClientPartner = base.Columns[ClientPartnerKey];
                this.columnClientDept = base.Columns[ClientDeptKey];
                this.columnClientOffice = base.Columns[ClientOfficeKey];
                this.columnClientCompany = base.Columns[ClientCompanyKey];
            }

            /// <summary>
            /// Column types follow the procedure's output: ids and Version are int, CreatedDate and
            /// CheckedOutTime are DateTime, and every other column is string. Each column is added
            /// in the same order as the keys, so column ordinals match the key list.
            /// </summary>
            private void InitClass()
            {
                this.columnDocumentId = new DataColumn(DocumentIdKey, typeof(int));
                base.Columns.Add(this.columnDocumentId);
                this.columnVersion = new DataColumn(VersionKey, typeof(int));
                base.Columns.Add(this.columnVersion);
                this.columnTitle = new DataColumn(TitleKey, typeof(string));
                base.Columns.Add(this.columnTitle);
                this.columnReferenceNo = new DataColumn(ReferenceNoKey, typeof(string));
                base.Columns.Add(this.columnReferenceNo);
                this.columnFilingCabinetId = new DataColumn(FilingCabinetIdKey, typeof(int));
                base.Columns.Add(this.columnFilingCabinetId);
                this.columnAuthorId = new DataColumn(AuthorIdKey, typeof(int));
                base.Columns.Add(this.columnAuthorId);
                this.columnAuthorName = new DataColumn(AuthorNameKey, typeof(string));
                base.Columns.Add(this.columnAuthorName);
                this.columnDateCreated = new DataColumn(DateCreatedKey, typeof(DateTime));
                base.Columns.Add(this.columnDateCreated);
                this.columnCreatedById = new DataColumn(CreatedByIdKey, typeof(int));
                base.Columns.Add(this.columnCreatedById);
                this.columnCreatedByName = new DataColumn(CreatedByNameKey, typeof(string));
                base.Columns.Add(this.columnCreatedByName);
                this.columnApplicationTypeName = new DataColumn(ApplicationTypeNameKey, typeof(string));
                base.Columns.Add(this.columnApplicationTypeName);
                this.columnContactId = new DataColumn(ContactIdKey, typeof(int));
                base.Columns.Add(this.columnContactId);
                this.columnContactName = new DataColumn(ContactNameKey, typeof(string));
                base.Columns.Add(this.columnContactName);
                this.columnAssignmentId = new DataColumn(AssignmentIdKey, typeof(int));
                base.Columns.Add(this.columnAssignmentId);
                this.columnAssignmentCode = new DataColumn(AssignmentCodeKey, typeof(string));
                base.Columns.Add(this.columnAssignmentCode);
                this.columnAssignmentName = new DataColumn(AssignmentNameKey, typeof(string));
                base.Columns.Add(this.columnAssignmentName);
                this.columnCheckedOutBy = new DataColumn(CheckedOutByKey, typeof(int));
                base.Columns.Add(this.columnCheckedOutBy);
                this.columnCheckedOutByName = new DataColumn(CheckedOutByNameKey, typeof(string));
                base.Columns.Add(this.columnCheckedOutByName);
                this.columnCheckedOutTime = new DataColumn(CheckedOutTimeKey, typeof(DateTime));
                base.Columns.Add(this.columnCheckedOutTime);
                this.columnCheckedOutLocation = new DataColumn(CheckedOutLocationKey, typeof(string));
                base.Columns.Add(this.columnCheckedOutLocation);
                this.columnCheckedOutMachine = new DataColumn(CheckedOutMachineKey, typeof(string));
                base.Columns.Add(this.columnCheckedOutMachine);
                this.columnClientPartner = new DataColumn(ClientPartnerKey, typeof(string));
                base.Columns.Add(this.columnClientPartner);
                this.columnClientDept = new DataColumn(ClientDeptKey, typeof(string));
                base.Columns.Add(this.columnClientDept);
                this.columnClientOffice = new DataColumn(ClientOfficeKey, typeof(string));
                base.Columns.Add(this.columnClientOffice);
                this.columnClientCompany = new DataColumn(ClientCompanyKey, typeof(string));
                base.Columns.Add(this.columnClientCompany);
                // Only these four columns reject DBNull. Their row properties read the value
                // directly, and every other column goes through GetValue and has an Is...Null
                // method.
                this.columnDocumentId.AllowDBNull = false;
                this.columnVersion.AllowDBNull = false;
                this.columnAuthorId.AllowDBNull = false;
                this.columnCreatedById.AllowDBNull = false;
                // AuthorId and CreatedById start as 0 in a new row, so a row built in code passes
                // their null check without setting them. DocumentId and Version still have to be
                // set before the row is added.
                this.columnAuthorId.DefaultValue = 0;
                this.columnCreatedById.DefaultValue = 0;
            }

            /// <summary>
            /// Called by the base table whenever a row is created, both by NewRow and when rows are
            /// loaded, so every row in this table is a tDocListCheckedOutAllRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new tDocListCheckedOutAllRow(builder);
            }

            /// <summary>
            /// Tells the base table which row class to expect, matching what NewRowFromBuilder
            /// creates.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(tDocListCheckedOutAllRow);
            }
        }

        /// <summary>
        /// Typed view of one row. Each property reads and writes through the column references
        /// cached on its table.
        /// </summary>
        public class tDocListCheckedOutAllRow : DataRow
        {
            /// <summary>
            /// Cached once in the constructor from this.Table, so every accessor relies on that
            /// table's column fields being bound.
            /// </summary>
            private tDocListCheckedOutAllDataTable tabletDocListCheckedOutAll;

            internal tDocListCheckedOutAllRow(DataRowBuilder rb)
                : base(rb)
            {
                // The cast holds because this constructor is only reached through
                // NewRowFromBuilder of the typed table.
                this.tabletDocListCheckedOutAll = (tDocListCheckedOutAllDataTable)this.Table;
            }

            /// <summary>
            /// Read directly without GetValue, since the column rejects DBNull; a stored value is
            /// always an int.
            /// </summary>
            public int DocumentId
            {
                get { return (int)this[this.tabletDocListCheckedOutAll.DocumentIdColumn]; }
                set { this[this.tabletDocListCheckedOutAll.DocumentIdColumn] = value; }
            }

            public int Version
            {
                get { return (int)this[this.tabletDocListCheckedOutAll.VersionColumn]; }
                set { this[this.tabletDocListCheckedOutAll.VersionColumn] = value; }
            }

            public string Title
            {
                get { return (string)GetValue(this.tabletDocListCheckedOutAll.TitleColumn); }
                set { this[this.tabletDocListCheckedOutAll.TitleColumn] = value; }
            }

            public string ReferenceNo
            {
                get { return (string)GetValue(this.tabletDocListCheckedOutAll.ReferenceNoColumn); }
                set { this[this.tabletDocListCheckedOutAll.ReferenceNoColumn] = value; }
            }

            /// <summary>
            /// FilingCabinetId allows DBNull, so it is read through GetValue. For example, a row
            /// where the procedure returned no cabinet throws StrongTypingException here, and
            /// IsFilingCabinetIdNull should be checked first.
            /// </summary>
            public int FilingCabinetId
            {
                get { return (int)GetValue(this.tabletDocListCheckedOutAll.FilingCabinetIdColumn); }
                set { this[this.tabletDocListCheckedOutAll.FilingCabinetIdColumn] = value; }
            }

            /// <summary>
            /// AuthorId rejects DBNull and defaults to 0, so a newly built row reads 0 here until
            /// the value is set.
            /// </summary>
            public int AuthorId
            {
                get { return (int)this[this.tabletDocListCheckedOutAll.AuthorIdColumn]; }
                set { this[this.tabletDocListCheckedOutAll.AuthorIdColumn] = value; }
            }

            public string AuthorName
            {
                get { return (string)GetValue(this.tabletDocListCheckedOutAll.AuthorNameColumn); }
                set { this[this.tabletDocListCheckedOutAll.AuthorNameColumn] = value; }
            }

            /// <summary>
            /// A DBNull creation date throws StrongTypingException rather than returning
            /// DateTime.MinValue; check IsDateCreatedNull first.
            /// </summary>
            public DateTime DateCreated
            {
                get { return (DateTime)GetValue(this.tabletDocListCheckedOutAll.DateCreatedColumn); }
                set { this[this.tabletDocListCheckedOutAll.DateCreatedColumn] = value; }
            }

            public int CreatedById
            {
                get { return (int)this[this.tabletDocListCheckedOutAll.CreatedByIdColumn]; }
                set { this[this.tabletDocListCheckedOutAll.CreatedByIdColumn] = value; }
            }

            public string CreatedByName
            {
                get { return (string)GetValue(this.tabletDocListCheckedOutAll.CreatedByNameColumn); }
                set { this[this.tabletDocListCheckedOutAll.CreatedByNameColumn] = value; }
            }

            public string ApplicationTypeName
            {
                get { return (string)GetValue(this.tabletDocListCheckedOutAll.ApplicationTypeNameColumn); }
                set { this[this.tabletDocListCheckedOutAll.ApplicationTypeNameColumn] = value; }
            }

            /// <summary>
            /// ContactId allows DBNull, so it is read through GetValue. For example, on a row with
            /// no contact, reading ContactId throws with the message "The value for column
            /// 'ContactId' in table 'tDocListCheckedOutAll' is DBNull.".
            /// </summary>
            public int ContactId
            {
                get { return (int)GetValue(this.tabletDocListCheckedOutAll.ContactIdColumn); }
                set { this[this.tabletDocListCheckedOutAll.ContactIdColumn] = value; }
            }

            public string ContactName
            {
                get { return (string)GetValue(this.tabletDocListCheckedOutAll.ContactNameColumn); }
                set { this[this.tabletDocListCheckedOutAll.ContactNameColumn] = value; }
            }

            public int AssignmentId
            {
                get { return (int)GetValue(this.tabletDocListCheckedOutAll.AssignmentIdColumn); }
                set { this[this.tabletDocListCheckedOutAll.AssignmentIdColumn] = value; }
            }

            public string AssignmentCode
            {
                get { return (string)GetValue(this.tabletDocListCheckedOutAll.AssignmentCodeColumn); }
                set { this[this.tabletDocListCheckedOutAll.AssignmentCodeColumn] = value; }
            }

            public string AssignmentName
            {
                get { return (string)GetValue(this.tabletDocListCheckedOutAll.AssignmentNameColumn); }
                set { this[this.tabletDocListCheckedOutAll.AssignmentNameColumn] = value; }
            }

            /// <summary>
            /// CheckedOutBy is an int column that allows DBNull, unlike AuthorId and CreatedById.
            /// It is read through GetValue and paired with IsCheckedOutByNull.
            /// </summary>
            public int CheckedOutBy
            {
                get { return (int)GetValue(this.tabletDocListCheckedOutAll.CheckedOutByColumn); }
                set { this[this.tabletDocListCheckedOutAll.CheckedOutByColumn] = value; }
            }

            public string CheckedOutByName
            {
                get { return (string)GetValue(this.tabletDocListCheckedOutAll.CheckedOutByNameColumn); }
                set { this[this.tabletDocListCheckedOutAll.CheckedOutByNameColumn] = value; }
            }

            /// <summary>
            /// Like DateCreated, a missing check-out time throws instead of yielding a default
            /// date.
            /// </summary>
            public DateTime CheckedOutTime
            {
                get { return (DateTime)GetValue(this.tabletDocListCheckedOutAll.CheckedOutTimeColumn); }
                set { this[this.tabletDocListCheckedOutAll.CheckedOutTimeColumn] = value; }
            }

            public string CheckedOutLocation
            {
                get { return (string)GetValue(this.tabletDocListCheckedOutAll.CheckedOutLocationColumn); }
                set { this[this.tabletDocListCheckedOutAll.CheckedOutLocationColumn] = value; }
            }

            public string CheckedOutMachine
            {
                get { return (string)GetValue(this.tabletDocListCheckedOutAll.CheckedOutMachineColumn); }
                set { this[this.tabletDocListCheckedOutAll.CheckedOutMachineColumn] = value; }
            }

            public string ClientPartner
            {
                get { return (string)GetValue(this.tabletDocListCheckedOutAll.ClientPartnerColumn); }
                set { this[this.tabletDocListCheckedOutAll.ClientPartnerColumn] = value; }
            }

            public string ClientDept
            {
                get { return (string)GetValue(this.tabletDocListCheckedOutAll.ClientDeptColumn); }
                set { this[this.tabletDocListCheckedOutAll.ClientDeptColumn] = value; }
            }

            public string ClientOffice
            {
                get { return (string)GetValue(this.tabletDocListCheckedOutAll.ClientOfficeColumn); }
                set { this[this.tabletDocListCheckedOutAll.ClientOfficeColumn] = value; }
            }

            public string ClientCompany
            {
                get { return (string)GetValue(this.tabletDocListCheckedOutAll.ClientCompanyColumn); }
                set { this[this.tabletDocListCheckedOutAll.ClientCompanyColumn] = value; }
            }

            /// <summary>
            /// Each Is...Null method tests one column that allows DBNull and is the guard to call
            /// before its property getter. The four columns that reject DBNull have no such method.
            /// </summary>
            public bool IsTitleNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.TitleColumn);
            }

            public bool IsReferenceNoNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.ReferenceNoColumn);
            }

            public bool IsFilingCabinetIdNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.FilingCabinetIdColumn);
            }

            public bool IsAuthorNameNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.AuthorNameColumn);
            }

            public bool IsDateCreatedNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.DateCreatedColumn);
            }

            public bool IsCreatedByNameNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.CreatedByNameColumn);
            }

            public bool IsApplicationTypeNameNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.ApplicationTypeNameColumn);
            }

            public bool IsContactIdNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.ContactIdColumn);
            }

            public bool IsContactNameNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.ContactNameColumn);
            }

            public bool IsAssignmentIdNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.AssignmentIdColumn);
            }

            public bool IsAssignmentCodeNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.AssignmentCodeColumn);
            }

            public bool IsAssignmentNameNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.AssignmentNameColumn);
            }

            public bool IsCheckedOutByNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.CheckedOutByColumn);
            }

            public bool IsCheckedOutByNameNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.CheckedOutByNameColumn);
            }

            public bool IsCheckedOutTimeNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.CheckedOutTimeColumn);
            }

            public bool IsCheckedOutLocationNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.CheckedOutLocationColumn);
            }

            public bool IsCheckedOutMachineNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.CheckedOutMachineColumn);
            }

            public bool IsClientPartnerNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.ClientPartnerColumn);
            }

            public bool IsClientDeptNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.ClientDeptColumn);
            }

            public bool IsClientOfficeNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.ClientOfficeColumn);
            }

            public bool IsClientCompanyNull()
            {
                return this.IsNull(this.tabletDocListCheckedOutAll.ClientCompanyColumn);
            }

            /// <summary>
            /// Reads a nullable column; DBNull fails with StrongTypingException.
            /// </summary>
            private object GetValue(DataColumn column)
            {
                if (this.IsNull(column))
                {
                    // The table name in the message comes from DOC_TABLE_NAME rather than the
                    // row's table, so it reads the same even if TableName were changed.
                    throw new StrongTypingException(string.Format("The value for column '{0}' in table '{1}' is DBNull.", column.ColumnName, DOC_TABLE_NAME), null);
                }
                return this[column];
            }
        }
        #endregion
    }
}
