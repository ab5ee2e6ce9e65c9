/*
 * Holds the document migration setup in three typed tables plus two hashtables of per-level
 * mapping data sets. The Client and Contact level tables have no load method here and are built
 * through their Add members and row properties, while LoadVPMAssignmentTypeSetup fills
 * AssignmentSetup by passing this data set and the column mapping from GetMapping to DAC.ExecSP.
 * The helper methods read these tables: sorted and per-level lookups, the deepest level, and a
 * completeness check that compares the RequiredMapping and MapCompleted texts with
 * GetRequireMappingText and GetMappingCompletedText. Each typed table caches its DataColumn
 * objects in fields and each typed row reads through them, so Clone and InitVars must rebind those
 * fields whenever the base classes build new tables or columns.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Collections;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The document migration setup: the directory levels of client and contact documents with the
    /// Document Manager field each maps to (and the mapping data of each level), and the filing cabinet
    /// of each practice assignment type. Only the assignment types are read from the database.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class DataMigrationSetupTDSet : DataSet
    {
        #region Constants
        public const string CLIENTSETUP_TABLE_NAME = "ClientSetup";
        public const string CONTACTSETUP_TABLE_NAME = "ContactSetup";
        public const string ASSIGNMENTSETUP_TABLE_NAME = "AssignmentSetup";
        public const string COL_ClientLevelId = "ClientLevelId";
        public const string COL_DirLevel = "DirLevel";
        public const string COL_DirFilingInfo = "DirFilingInfo";
        public const string COL_MapToDMField = "MapToDMField";
        public const string COL_MapCompleted = "MapCompleted";
        public const string COL_RequiredMapping = "RequiredMapping";
        public const string COL_ContactLevelId = "ContactLevelId";
        public const string COL_AssignmentTypeId = "AssignmentTypeId";
        public const string COL_AssignmentTypeName = "AssignmentTypeName";
        public const string COL_FilingCabinetId = "FilingCabinetId";
        #endregion

        /// <summary>
        /// Cached references to the three typed tables, set by the constructor and rebound by
        /// InitVars; the typed properties below return these fields rather than looking the tables
        /// up by name.
        /// </summary>
        private ClientSetupDataTable tableClientSetup;
        private ContactSetupDataTable tableContactSetup;
        private AssignmentSetupDataTable tableAssignmentSetup;

        /// <summary>
        /// Each table is created and added under its constant name, which is the name InitVars and
        /// GetMapping later rely on to find the same table again.
        /// </summary>
        public DataMigrationSetupTDSet()
        {
            this.DataSetName = "DataMigrationSetupTDSet";
            this.tableClientSetup = new ClientSetupDataTable();
            base.Tables.Add(this.tableClientSetup);
            this.tableContactSetup = new ContactSetupDataTable();
            base.Tables.Add(this.tableContactSetup);
            this.tableAssignmentSetup = new AssignmentSetupDataTable();
            base.Tables.Add(this.tableAssignmentSetup);
        }

        public ClientSetupDataTable ClientSetup
        {
            get { return this.tableClientSetup; }
        }

        public ContactSetupDataTable ContactSetup
        {
            get { return this.tableContactSetup; }
        }

        public AssignmentSetupDataTable AssignmentSetup
        {
            get { return this.tableAssignmentSetup; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            DataMigrationSetupTDSet cln = (DataMigrationSetupTDSet)base.Clone();
            // The clone gets its own empty mapping hashtables from the field initializers, so
            // per-level mapping data sets kept in the original are not carried over.
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Rebinds each table field by name and then lets that table rebind its column fields. A
        /// name with no table leaves the field null and skips the table's InitVars; a table of that
        /// name that is not of the typed class makes the cast throw.
        /// </summary>
        internal void InitVars()
        {
            this.tableClientSetup = (ClientSetupDataTable)base.Tables[CLIENTSETUP_TABLE_NAME];
            if (this.tableClientSetup != null)
            {
                this.tableClientSetup.InitVars();
            }
            this.tableContactSetup = (ContactSetupDataTable)base.Tables[CONTACTSETUP_TABLE_NAME];
            if (this.tableContactSetup != null)
            {
                this.tableContactSetup.InitVars();
            }
            this.tableAssignmentSetup = (AssignmentSetupDataTable)base.Tables[ASSIGNMENTSETUP_TABLE_NAME];
            if (this.tableAssignmentSetup != null)
            {
                this.tableAssignmentSetup.InitVars();
            }
        }

        /// <summary>
        /// Per-level mapping data sets, keyed by the boxed int level id of the Client or Contact
        /// row. Clearing or editing the setup tables does not touch these, so entries for removed
        /// levels stay until the matching Remove method is called.
        /// </summary>
        private Hashtable _clientDirLevelMapData = new Hashtable();
        private Hashtable _contactDirLevelMapData = new Hashtable();

        /// <summary>
        /// The "Required Mapping" text of a directory level: "map" (a link to the mapping dialog) when the
        /// level needs a mapping, blank otherwise.
        /// </summary>
        public static string GetRequireMappingText(bool bMappingRequired)
        {
            // The returned text is what the RequiredMapping column stores, and
            // ValidateAllClientSetupMapCompleted and ValidateAllContactSetupMapCompleted compare
            // against GetRequireMappingText(true); changing this literal makes rows saved with the
            // old text count as needing no mapping.
            return bMappingRequired ? "map" : string.Empty;
        }

        /// <summary>
        /// The "Map Completed" text of a directory level: "Yes" or "No" when the level needs a mapping,
        /// blank otherwise.
        /// </summary>
        public static string GetMappingCompletedText(bool bMappingRequired, bool bMapCompleted)
        {
            // A level that needs no mapping shows blank whatever bMapCompleted is, so (false,
            // true) and (false, false) both give the empty string.
            if (!bMappingRequired)
            {
                return string.Empty;
            }
            // The validate methods treat only the "Yes" result as complete, so a stored "No" or
            // blank on a level that requires a mapping fails the check.
            return bMapCompleted ? "Yes" : "No";
        }

        /// <summary>
        /// The Client level rows sorted by DirLevel.
        /// </summary>
        public ClientSetupRow[] GetClientSetupSortedRows()
        {
            // The empty filter keeps all current rows, and Select skips deleted rows. The cast to
            // ClientSetupRow[] works because Select builds its array from GetRowType, which the
            // table overrides.
            return (ClientSetupRow[])this.ClientSetup.Select(string.Empty, COL_DirLevel + " ASC");
        }

        /// <summary>
        /// The Client level row of the directory level (1 is the top folder), or null.
        /// </summary>
        public ClientSetupRow GetClientSetupRowAtDirLevel(int nDirLevel)
        {
            // Builds a filter such as "DirLevel = 3". DirLevel carries no unique constraint, so
            // when several rows share a level only the first one Select returns is given back.
            ClientSetupRow[] rows = (ClientSetupRow[])this.ClientSetup.Select(string.Format("{0} = {1}", COL_DirLevel, nDirLevel));
            return rows.Length > 0 ? rows[0] : null;
        }

        /// <summary>
        /// The deepest directory level set up for Client documents (0 when none).
        /// </summary>
        public int MaxDirLevel_Client
        {
            // Scans every row rather than using Select, starting from 0 so an empty table, or one
            // whose rows all have level 0 or less, gives 0. For levels 1, 3 and 2 the result is 3.
            get
            {
                int nMax = 0;
                foreach (ClientSetupRow row in this.ClientSetup)
                {
                    // RowState is tested first because reading DirLevel on a deleted row throws;
                    // the && stops before that read.
                    if (row.RowState != DataRowState.Deleted && row.DirLevel > nMax)
                    {
                        nMax = row.DirLevel;
                    }
                }
                return nMax;
            }
        }

        /// <summary>
        /// True when every Client level that requires a mapping has it completed.
        /// </summary>
        public bool ValidateAllClientSetupMapCompleted()
        {
            // An empty table, or one where no row requires a mapping, gives true. A row with
            // RequiredMapping "map" and MapCompleted "No" gives false at once; a row with
            // RequiredMapping blank is skipped even if MapCompleted is "No".
            foreach (ClientSetupRow row in this.ClientSetup)
            {
                // The RowState test comes first so the field reads never touch a deleted row,
                // which would throw.
                if (row.RowState != DataRowState.Deleted
                    && row.RequiredMapping == GetRequireMappingText(true)
                    && row.MapCompleted != GetMappingCompletedText(true, true))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The mapping data set (FolderFCMappingTDSet, FolderExtraValueMappingTDSet or
        /// FolderContactNameMappingTDSet) kept for the Client level id, keyed by ClientLevelId.
        /// </summary>
        public Hashtable ClientDirLevelMapData
        {
            // The live table is returned, so callers add and replace entries directly; the get and
            // remove methods here only read or delete by key.
            get { return _clientDirLevelMapData; }
        }

        /// <summary>
        /// The mapping data set of the Client level id, or null when none is kept.
        /// </summary>
        public DataSet GetClientLevelMappingData(int nClientLevelId)
        {
            // A missing key gives null from the Hashtable indexer, and a stored value that is not
            // a DataSet also gives null through the as cast.
            return _clientDirLevelMapData[nClientLevelId] as DataSet;
        }

        /// <summary>
        /// Drops the mapping data set kept for the Client level id; an id with no entry is left
        /// alone.
        /// </summary>
        public void RemoveClientLevelMappingData(int nClientLevelId)
        {
            if (_clientDirLevelMapData.Contains(nClientLevelId))
            {
                _clientDirLevelMapData.Remove(nClientLevelId);
            }
        }

        /// <summary>
        /// The Contact level rows sorted by DirLevel.
        /// </summary>
        public ContactSetupRow[] GetContactSetupSortedRows()
        {
            // Same as GetClientSetupSortedRows for the Contact table: deleted rows are left out
            // and the typed array cast relies on GetRowType.
            return (ContactSetupRow[])this.ContactSetup.Select(string.Empty, COL_DirLevel + " ASC");
        }

        /// <summary>
        /// The Contact level row of the directory level (1 is the top folder), or null.
        /// </summary>
        public ContactSetupRow GetContactSetupRowAtDirLevel(int nDirLevel)
        {
            // Filter text such as "DirLevel = 2"; with duplicate levels only the first match is
            // returned, and none gives null.
            ContactSetupRow[] rows = (ContactSetupRow[])this.ContactSetup.Select(string.Format("{0} = {1}", COL_DirLevel, nDirLevel));
            return rows.Length > 0 ? rows[0] : null;
        }

        /// <summary>
        /// The deepest directory level set up for Contact documents (0 when none).
        /// </summary>
        public int MaxDirLevel_Contact
        {
            get
            {
                int nMax = 0;
                // Same scan as MaxDirLevel_Client: deleted rows are skipped before DirLevel is
                // read, and an empty table gives 0.
                foreach (ContactSetupRow row in this.ContactSetup)
                {
                    if (row.RowState != DataRowState.Deleted && row.DirLevel > nMax)
                    {
                        nMax = row.DirLevel;
                    }
                }
                return nMax;
            }
        }

        /// <summary>
        /// True when every Contact level that requires a mapping has it completed.
        /// </summary>
        public bool ValidateAllContactSetupMapCompleted()
        {
            // Same rule as the Client check: only rows whose RequiredMapping equals "map" must
            // carry MapCompleted "Yes", and an empty table passes.
            foreach (ContactSetupRow row in this.ContactSetup)
            {
                if (row.RowState != DataRowState.Deleted
                    && row.RequiredMapping == GetRequireMappingText(true)
                    && row.MapCompleted != GetMappingCompletedText(true, true))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// The mapping data set (FolderFCMappingTDSet, FolderExtraValueMappingTDSet or
        /// FolderContactNameMappingTDSet) kept for the Contact level id, keyed by ContactLevelId.
        /// </summary>
        public Hashtable ContactDirLevelMapData
        {
            get { return _contactDirLevelMapData; }
        }

        /// <summary>
        /// The mapping data set of the Contact level id, or null when none is kept.
        /// </summary>
        public DataSet GetContactLevelMappingData(int nContactLevelId)
        {
            // Null when the Contact level id has no entry or its entry is not a DataSet.
            return _contactDirLevelMapData[nContactLevelId] as DataSet;
        }

        /// <summary>
        /// Drops the mapping data set kept for the Contact level id; an id with no entry is left
        /// alone.
        /// </summary>
        public void RemoveContactLevelMappingData(int nContactLevelId)
        {
            if (_contactDirLevelMapData.Contains(nContactLevelId))
            {
                _contactDirLevelMapData.Remove(nContactLevelId);
            }
        }

        /// <summary>
        /// Reloads the practice assignment types, each without a filing cabinet yet.
        /// </summary>
        public void LoadVPMAssignmentTypeSetup()
        {
            // Clearing first keeps a reload from adding an AssignmentTypeId that is already
            // present, which the primary key would reject. Because it runs before the call, a
            // failed load leaves none of the earlier assignment types.
            this.AssignmentSetup.Clear();
            try
            {
                // Only the two columns listed in GetMapping are named in the mapping, so
                // FilingCabinetId stays DBNull on every row read here.
                DAC.ExecSP(this, GetMapping(), BoInit.DMConnectionString, "DM_pGetVPMAssignmentTypes");
                // Marks the loaded rows Unchanged so they do not appear as added rows in later
                // change checks.
                this.AssignmentSetup.AcceptChanges();
            }
            catch (DACException dacEx)
            {
                // The error is logged and raised again, so callers still see the DACException.
                ValnevikLog.Debug("SqlException DataMigrationSetupTDSet.LoadVPMAssignmentTypeSetup: " + dacEx.Message);
                throw dacEx;
            }
        }

        /// <summary>
        /// The filing cabinet mapped to the assignment type, or the null key when it has none.
        /// </summary>
        public BePrimaryKey GetFilingCabinetKeyByAssignmentType(int nAssignmentTypeId)
        {
            // Looks the row up by its primary key. Testing IsFilingCabinetIdNull first is needed
            // because the FilingCabinetId getter throws StrongTypingException on DBNull.
            AssignmentSetupRow row = this.AssignmentSetup.FindByAssignmentTypeId(nAssignmentTypeId);
            if (row != null && !row.IsFilingCabinetIdNull())
            {
                return new BePrimaryKey(row.FilingCabinetId);
            }
            // Both an unknown assignment type and a row whose cabinet was never set end here;
            // callers cannot tell the two apart from the result.
            return BePrimaryKey.NULL_PRIMARY_KEY;
        }

        /// <summary>
        /// Result set n of the procedure (Table, Table1, ...) goes to the typed table; each result column
        /// is mapped to the column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            // Only the source table "Table" is mapped, so any further result set the procedure
            // returns has no entry here. FilingCabinetId is not in the column list.
            return new DataTableMapping[] {
                new DataTableMapping("Table", ASSIGNMENTSETUP_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_AssignmentTypeId, COL_AssignmentTypeId),
                    new DataColumnMapping(COL_AssignmentTypeName, COL_AssignmentTypeName)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// Typed table of Client directory levels, one row per level, keyed by an auto-incremented
        /// ClientLevelId.
        /// </summary>
        public class ClientSetupDataTable : TypedTableBase<ClientSetupRow>
        {
            /// <summary>
            /// Column references set by InitClass and rebound by InitVars; the row properties read
            /// and write through these, so they must point at this table's own columns.
            /// </summary>
            private DataColumn columnClientLevelId;
            private DataColumn columnDirLevel;
            private DataColumn columnDirFilingInfo;
            private DataColumn columnMapToDMField;
            private DataColumn columnMapCompleted;
            private DataColumn columnRequiredMapping;

            /// <summary>
            /// The table name must be the constant so InitVars on the data set can find this table
            /// by name.
            /// </summary>
            public ClientSetupDataTable()
            {
                this.TableName = CLIENTSETUP_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn ClientLevelIdColumn
            {
                get { return this.columnClientLevelId; }
            }

            public DataColumn DirLevelColumn
            {
                get { return this.columnDirLevel; }
            }

            public DataColumn DirFilingInfoColumn
            {
                get { return this.columnDirFilingInfo; }
            }

            public DataColumn MapToDMFieldColumn
            {
                get { return this.columnMapToDMField; }
            }

            public DataColumn MapCompletedColumn
            {
                get { return this.columnMapCompleted; }
            }

            public DataColumn RequiredMappingColumn
            {
                get { return this.columnRequiredMapping; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ClientSetupRow this[int index]
            {
                get { return (ClientSetupRow)this.Rows[index]; }
            }

            /// <summary>
            /// NewRow calls NewRowFromBuilder, so the result is always a ClientSetupRow and the
            /// cast holds. The row is not in the table until it is added.
            /// </summary>
            public ClientSetupRow NewClientSetupRow()
            {
                return (ClientSetupRow)this.NewRow();
            }

            /// <summary>
            /// Rows.Add enforces the primary key and the not-null columns, so a row with a
            /// duplicate ClientLevelId throws a ConstraintException.
            /// </summary>
            public void AddClientSetupRow(ClientSetupRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// ClientLevelId is left to the auto-increment, so with seed 1 the first row added this
            /// way gets 1, the next 2, and so on.
            /// </summary>
            public ClientSetupRow AddClientSetupRow(int DirLevel, string DirFilingInfo, string MapToDMField, string MapCompleted, string RequiredMapping)
            {
                ClientSetupRow row = (ClientSetupRow)this.NewRow();
                // The values follow the column order of InitClass; an auto-increment column takes null.
                row.ItemArray = new object[] { null, DirLevel, DirFilingInfo, MapToDMField, MapCompleted, RequiredMapping };
                this.Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Rows.Find needs the primary key set in InitClass; a missing id gives null.
            /// </summary>
            public ClientSetupRow FindByClientLevelId(int ClientLevelId)
            {
                return (ClientSetupRow)this.Rows.Find(new object[] { ClientLevelId });
            }

            public override DataTable Clone()
            {
                // The base Clone builds new columns, so the column fields are rebound to them
                // before the clone is returned.
                ClientSetupDataTable cln = (ClientSetupDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// The base DataTable uses this to make copies of the typed class; without it, the
            /// casts in Clone would fail.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new ClientSetupDataTable();
            }

            /// <summary>
            /// Looks the columns up by their constant names; a missing column leaves its field
            /// null, and any row property using it then fails.
            /// </summary>
            internal void InitVars()
            {
                this.columnClientLevelId = base.Columns[COL_ClientLevelId];
                this.columnDirLevel = base.Columns[COL_DirLevel];
                this.columnDirFilingInfo = base.Columns[COL_DirFilingInfo];
                this.columnMapToDMField = base.Columns[COL_MapToDMField];
                this.columnMapCompleted = base.Columns[COL_MapCompleted];
                this.columnRequiredMapping = base.Columns[COL_RequiredMapping];
            }

            /// <summary>
            /// The order of the Columns.Add calls sets the ItemArray order used by
            /// AddClientSetupRow.
            /// </summary>
            private void InitClass()
            {
                this.columnClientLevelId = new DataColumn(COL_ClientLevelId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnClientLevelId);
                this.columnDirLevel = new DataColumn(COL_DirLevel, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDirLevel);
                this.columnDirFilingInfo = new DataColumn(COL_DirFilingInfo, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDirFilingInfo);
                this.columnMapToDMField = new DataColumn(COL_MapToDMField, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMapToDMField);
                this.columnMapCompleted = new DataColumn(COL_MapCompleted, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMapCompleted);
                this.columnRequiredMapping = new DataColumn(COL_RequiredMapping, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRequiredMapping);
                // Seed 1 with the default step of 1 numbers new rows 1, 2, 3 within this table.
                this.columnClientLevelId.AutoIncrement = true;
                this.columnClientLevelId.AutoIncrementSeed = 1;
                this.columnClientLevelId.AllowDBNull = false;
                this.columnDirLevel.AllowDBNull = false;
                // A new row starts at level 0, which is below the top level 1 and never raises
                // MaxDirLevel_Client above 0.
                this.columnDirLevel.DefaultValue = 0;
                this.columnDirFilingInfo.AllowDBNull = false;
                this.columnDirFilingInfo.DefaultValue = "";
                this.columnMapToDMField.AllowDBNull = false;
                // A new row maps to the text "None" until set.
                this.columnMapToDMField.DefaultValue = "None";
                this.columnMapCompleted.AllowDBNull = false;
                // The blank defaults equal GetMappingCompletedText(false, ...) and
                // GetRequireMappingText(false), so a new row counts as needing no mapping and
                // passes ValidateAllClientSetupMapCompleted.
                this.columnMapCompleted.DefaultValue = "";
                this.columnRequiredMapping.AllowDBNull = false;
                this.columnRequiredMapping.DefaultValue = "";
                // The true flag makes ClientLevelId the primary key, which FindByClientLevelId
                // depends on.
                this.Constraints.Add(new UniqueConstraint(new DataColumn[] { this.columnClientLevelId }, true));
            }

            /// <summary>
            /// NewRow comes here, which is what makes every row of this table a ClientSetupRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ClientSetupRow(builder);
            }

            /// <summary>
            /// Select uses this type to build its result array, so the typed array casts in the
            /// data set's sorted and per-level lookups rely on it.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(ClientSetupRow);
            }
        }

        /// <summary>
        /// Typed Client level row; each property casts the column value, so reading a column that
        /// holds DBNull would throw an InvalidCastException.
        /// </summary>
        public class ClientSetupRow : DataRow
        {
            private ClientSetupDataTable tableClientSetup;

            /// <summary>
            /// Caches the owning table so the properties can reach its column fields.
            /// </summary>
            internal ClientSetupRow(DataRowBuilder rb) : base(rb)
            {
                this.tableClientSetup = (ClientSetupDataTable)this.Table;
            }

            /// <summary>
            /// Setting this changes the primary key; a value already used by another row in the
            /// table raises a ConstraintException.
            /// </summary>
            public int ClientLevelId
            {
                get { return (int)this[this.tableClientSetup.ClientLevelIdColumn]; }
                set { this[this.tableClientSetup.ClientLevelIdColumn] = value; }
            }

            public int DirLevel
            {
                get { return (int)this[this.tableClientSetup.DirLevelColumn]; }
                set { this[this.tableClientSetup.DirLevelColumn] = value; }
            }

            public string DirFilingInfo
            {
                get { return (string)this[this.tableClientSetup.DirFilingInfoColumn]; }
                set { this[this.tableClientSetup.DirFilingInfoColumn] = value; }
            }

            public string MapToDMField
            {
                get { return (string)this[this.tableClientSetup.MapToDMFieldColumn]; }
                set { this[this.tableClientSetup.MapToDMFieldColumn] = value; }
            }

            public string MapCompleted
            {
                get { return (string)this[this.tableClientSetup.MapCompletedColumn]; }
                set { this[this.tableClientSetup.MapCompletedColumn] = value; }
            }

            public string RequiredMapping
            {
                get { return (string)this[this.tableClientSetup.RequiredMappingColumn]; }
                set { this[this.tableClientSetup.RequiredMappingColumn] = value; }
            }
        }

        /// <summary>
        /// Typed table of Contact directory levels, built the same way as the Client table but
        /// keyed by an auto-incremented ContactLevelId.
        /// </summary>
        public class ContactSetupDataTable : TypedTableBase<ContactSetupRow>
        {
            private DataColumn columnContactLevelId;
            private DataColumn columnDirLevel;
            private DataColumn columnDirFilingInfo;
            private DataColumn columnMapToDMField;
            private DataColumn columnMapCompleted;
            private DataColumn columnRequiredMapping;

            public ContactSetupDataTable()
            {
                this.TableName = CONTACTSETUP_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn ContactLevelIdColumn
            {
                get { return this.columnContactLevelId; }
            }

            public DataColumn DirLevelColumn
            {
                get { return this.columnDirLevel; }
            }

            public DataColumn DirFilingInfoColumn
            {
                get { return this.columnDirFilingInfo; }
            }

            public DataColumn MapToDMFieldColumn
            {
                get { return this.columnMapToDMField; }
            }

            public DataColumn MapCompletedColumn
            {
                get { return this.columnMapCompleted; }
            }

            public DataColumn RequiredMappingColumn
            {
                get { return this.columnRequiredMapping; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ContactSetupRow this[int index]
            {
                get { return (ContactSetupRow)this.Rows[index]; }
            }

            public ContactSetupRow NewContactSetupRow()
            {
                return (ContactSetupRow)this.NewRow();
            }

            public void AddContactSetupRow(ContactSetupRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The null fills ContactLevelId from the auto-increment, so with seed 1 the ids run 1,
            /// 2, 3 as rows are added.
            /// </summary>
            public ContactSetupRow AddContactSetupRow(int DirLevel, string DirFilingInfo, string MapToDMField, string MapCompleted, string RequiredMapping)
            {
                ContactSetupRow row = (ContactSetupRow)this.NewRow();
                // The values follow the column order of InitClass; an auto-increment column takes null.
                row.ItemArray = new object[] { null, DirLevel, DirFilingInfo, MapToDMField, MapCompleted, RequiredMapping };
                this.Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Relies on the primary key set in InitClass; a missing id gives null.
            /// </summary>
            public ContactSetupRow FindByContactLevelId(int ContactLevelId)
            {
                return (ContactSetupRow)this.Rows.Find(new object[] { ContactLevelId });
            }

            /// <summary>
            /// Rebinds the column fields to the new columns the base Clone builds.
            /// </summary>
            public override DataTable Clone()
            {
                ContactSetupDataTable cln = (ContactSetupDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ContactSetupDataTable();
            }

            /// <summary>
            /// Rebinds column fields by name; a missing column leaves its field null.
            /// </summary>
            internal void InitVars()
            {
                this.columnContactLevelId = base.Columns[COL_ContactLevelId];
                this.columnDirLevel = base.Columns[COL_DirLevel];
                this.columnDirFilingInfo = base.Columns[COL_DirFilingInfo];
                this.columnMapToDMField = base.Columns[COL_MapToDMField];
                this.columnMapCompleted = base.Columns[COL_MapCompleted];
                this.columnRequiredMapping = base.Columns[COL_RequiredMapping];
            }

            /// <summary>
            /// Column order here fixes the ItemArray order used by AddContactSetupRow.
            /// </summary>
            private void InitClass()
            {
                this.columnContactLevelId = new DataColumn(COL_ContactLevelId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnContactLevelId);
                this.columnDirLevel = new DataColumn(COL_DirLevel, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDirLevel);
                this.columnDirFilingInfo = new DataColumn(COL_DirFilingInfo, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDirFilingInfo);
                this.columnMapToDMField = new DataColumn(COL_MapToDMField, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMapToDMField);
                this.columnMapCompleted = new DataColumn(COL_MapCompleted, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnMapCompleted);
                this.columnRequiredMapping = new DataColumn(COL_RequiredMapping, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnRequiredMapping);
                // Seed 1 with the default step of 1 numbers new Contact rows 1, 2, 3.
                this.columnContactLevelId.AutoIncrement = true;
                this.columnContactLevelId.AutoIncrementSeed = 1;
                this.columnContactLevelId.AllowDBNull = false;
                this.columnDirLevel.AllowDBNull = false;
                this.columnDirLevel.DefaultValue = 0;
                this.columnDirFilingInfo.AllowDBNull = false;
                this.columnDirFilingInfo.DefaultValue = "";
                this.columnMapToDMField.AllowDBNull = false;
                // A new Contact row maps to the text "None", starts at level 0, and with blank
                // RequiredMapping counts as needing no mapping.
                this.columnMapToDMField.DefaultValue = "None";
                this.columnMapCompleted.AllowDBNull = false;
                this.columnMapCompleted.DefaultValue = "";
                this.columnRequiredMapping.AllowDBNull = false;
                this.columnRequiredMapping.DefaultValue = "";
                // The true flag makes ContactLevelId the primary key used by FindByContactLevelId.
                this.Constraints.Add(new UniqueConstraint(new DataColumn[] { this.columnContactLevelId }, true));
            }

            /// <summary>
            /// NewRow comes here, so every row of this table is a ContactSetupRow and the typed
            /// casts hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ContactSetupRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ContactSetupRow);
            }
        }

        /// <summary>
        /// Typed Contact level row; each property casts the stored value, so a DBNull would throw
        /// on read.
        /// </summary>
        public class ContactSetupRow : DataRow
        {
            private ContactSetupDataTable tableContactSetup;

            /// <summary>
            /// Caches the owning table so the properties can reach its column fields.
            /// </summary>
            internal ContactSetupRow(DataRowBuilder rb) : base(rb)
            {
                this.tableContactSetup = (ContactSetupDataTable)this.Table;
            }

            /// <summary>
            /// Changing this changes the primary key; a value already in use raises a
            /// ConstraintException.
            /// </summary>
            public int ContactLevelId
            {
                get { return (int)this[this.tableContactSetup.ContactLevelIdColumn]; }
                set { this[this.tableContactSetup.ContactLevelIdColumn] = value; }
            }

            public int DirLevel
            {
                get { return (int)this[this.tableContactSetup.DirLevelColumn]; }
                set { this[this.tableContactSetup.DirLevelColumn] = value; }
            }

            public string DirFilingInfo
            {
                get { return (string)this[this.tableContactSetup.DirFilingInfoColumn]; }
                set { this[this.tableContactSetup.DirFilingInfoColumn] = value; }
            }

            public string MapToDMField
            {
                get { return (string)this[this.tableContactSetup.MapToDMFieldColumn]; }
                set { this[this.tableContactSetup.MapToDMFieldColumn] = value; }
            }

            public string MapCompleted
            {
                get { return (string)this[this.tableContactSetup.MapCompletedColumn]; }
                set { this[this.tableContactSetup.MapCompletedColumn] = value; }
            }

            public string RequiredMapping
            {
                get { return (string)this[this.tableContactSetup.RequiredMappingColumn]; }
                set { this[this.tableContactSetup.RequiredMappingColumn] = value; }
            }
        }

        /// <summary>
        /// Typed table of practice assignment types, keyed by AssignmentTypeId with no
        /// auto-increment, so each id comes from the loaded data or the caller.
        /// </summary>
        public class AssignmentSetupDataTable : TypedTableBase<AssignmentSetupRow>
        {
            private DataColumn columnAssignmentTypeId;
            private DataColumn columnAssignmentTypeName;
            private DataColumn columnFilingCabinetId;

            /// <summary>
            /// The table name matches the target of the DataTableMapping in GetMapping, which is
            /// how loaded rows reach this table.
            /// </summary>
            public AssignmentSetupDataTable()
            {
                this.TableName = ASSIGNMENTSETUP_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn AssignmentTypeIdColumn
            {
                get { return this.columnAssignmentTypeId; }
            }

            public DataColumn AssignmentTypeNameColumn
            {
                get { return this.columnAssignmentTypeName; }
            }

            public DataColumn FilingCabinetIdColumn
            {
                get { return this.columnFilingCabinetId; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public AssignmentSetupRow this[int index]
            {
                get { return (AssignmentSetupRow)this.Rows[index]; }
            }

            public AssignmentSetupRow NewAssignmentSetupRow()
            {
                return (AssignmentSetupRow)this.NewRow();
            }

            public void AddAssignmentSetupRow(AssignmentSetupRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Uses the primary key set in InitClass; an unknown id gives null, which
            /// GetFilingCabinetKeyByAssignmentType handles.
            /// </summary>
            public AssignmentSetupRow FindByAssignmentTypeId(int AssignmentTypeId)
            {
                return (AssignmentSetupRow)this.Rows.Find(new object[] { AssignmentTypeId });
            }

            /// <summary>
            /// Rebinds the column fields to the columns the base Clone builds.
            /// </summary>
            public override DataTable Clone()
            {
                AssignmentSetupDataTable cln = (AssignmentSetupDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new AssignmentSetupDataTable();
            }

            /// <summary>
            /// Rebinds column fields by name; a missing column leaves its field null.
            /// </summary>
            internal void InitVars()
            {
                this.columnAssignmentTypeId = base.Columns[COL_AssignmentTypeId];
                this.columnAssignmentTypeName = base.Columns[COL_AssignmentTypeName];
                this.columnFilingCabinetId = base.Columns[COL_FilingCabinetId];
            }

            /// <summary>
            /// Column order is AssignmentTypeId, AssignmentTypeName, FilingCabinetId.
            /// </summary>
            private void InitClass()
            {
                this.columnAssignmentTypeId = new DataColumn(COL_AssignmentTypeId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAssignmentTypeId);
                this.columnAssignmentTypeName = new DataColumn(COL_AssignmentTypeName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAssignmentTypeName);
                // FilingCabinetId is left nullable with no default, so rows loaded through
                // GetMapping start with DBNull here.
                this.columnFilingCabinetId = new DataColumn(COL_FilingCabinetId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnFilingCabinetId);
                // Id and name must be present, so a loaded row missing either is rejected when
                // added.
                this.columnAssignmentTypeId.AllowDBNull = false;
                this.columnAssignmentTypeName.AllowDBNull = false;
                // The true flag makes AssignmentTypeId the primary key, which
                // FindByAssignmentTypeId needs and which stops the same type from being loaded
                // twice.
                this.Constraints.Add(new UniqueConstraint(new DataColumn[] { this.columnAssignmentTypeId }, true));
            }

            /// <summary>
            /// NewRow comes here, so every row of this table is an AssignmentSetupRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AssignmentSetupRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AssignmentSetupRow);
            }
        }

        /// <summary>
        /// Typed assignment type row; only FilingCabinetId is nullable, so it alone has null test
        /// and set members.
        /// </summary>
        public class AssignmentSetupRow : DataRow
        {
            private AssignmentSetupDataTable tableAssignmentSetup;

            /// <summary>
            /// Caches the owning table so the properties can reach its column fields.
            /// </summary>
            internal AssignmentSetupRow(DataRowBuilder rb) : base(rb)
            {
                this.tableAssignmentSetup = (AssignmentSetupDataTable)this.Table;
            }

            public int AssignmentTypeId
            {
                get { return (int)this[this.tableAssignmentSetup.AssignmentTypeIdColumn]; }
                set { this[this.tableAssignmentSetup.AssignmentTypeIdColumn] = value; }
            }

            public string AssignmentTypeName
            {
                get { return (string)this[this.tableAssignmentSetup.AssignmentTypeNameColumn]; }
                set { this[this.tableAssignmentSetup.AssignmentTypeNameColumn] = value; }
            }

            public int FilingCabinetId
            {
                get
                {
                    // A DBNull value fails the int cast and is raised again as a
                    // StrongTypingException naming the column; call IsFilingCabinetIdNull first to
                    // avoid it.
                    try
                    {
                        return (int)this[this.tableAssignmentSetup.FilingCabinetIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FilingCabinetId' in table 'AssignmentSetup' is DBNull.", e);
                    }
                }
                set { this[this.tableAssignmentSetup.FilingCabinetIdColumn] = value; }
            }

            /// <summary>
            /// True for every row loaded by LoadVPMAssignmentTypeSetup until a cabinet id is set.
            /// </summary>
            public bool IsFilingCabinetIdNull()
            {
                return this.IsNull(this.tableAssignmentSetup.FilingCabinetIdColumn);
            }

            public void SetFilingCabinetIdNull()
            {
                // After this, IsFilingCabinetIdNull returns true and
                // GetFilingCabinetKeyByAssignmentType gives the null key for the type.
                this[this.tableAssignmentSetup.FilingCabinetIdColumn] = Convert.DBNull;
            }
        }
        #endregion
    }
}
