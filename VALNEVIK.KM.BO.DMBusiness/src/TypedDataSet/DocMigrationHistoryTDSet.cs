/*
 * Keeps the migration journal. Static methods run stored procedures through DAC on
 * BoInit.DMConnectionString, and the typed table receives the rows read back. GetHistory fills a
 * new set by mapping the procedure's first result set onto MigrationHistory through GetMapping.
 * AddHistory writes a run's full record; UpdateHistory passes everything except the setup
 * information. Both name the run by its start time. Each method fetches the procedure's parameter
 * array, fills it by position, and logs and then rethrows a DACException. The nested table and row
 * use cached column fields that InitVars rebinds after a clone.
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
    /// The journal of document migration runs, one row per run keyed by the time it started: its setup,
    /// status and counts.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DocMigrationHistoryTDSet : DataSet
    {
        #region Constants
        public const string HISTORY_TABLE_NAME = "MigrationHistory";

        public const string COL_DateMigrated = "DateMigrated";
        public const string COL_SetupInformation = "SetupInformation";
        public const string COL_Status = "Status";
        public const string COL_NumDocMigrated = "NumDocMigrated";
        public const string COL_NumDocFail = "NumDocFail";
        public const string COL_OtherInformation = "OtherInformation";
        #endregion

        /// <summary>
        /// Cached reference to the single table; InitClass sets it and InitVars rebinds it after a
        /// clone.
        /// </summary>
        private MigrationHistoryDataTable tableMigrationHistory;

        public DocMigrationHistoryTDSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public MigrationHistoryDataTable MigrationHistory
        {
            get { return this.tableMigrationHistory; }
        }

        public override DataSet Clone()
        {
            // The base Clone copies the tables, so InitVars points the cached field at the copy's
            // table.
            DocMigrationHistoryTDSet cln = (DocMigrationHistoryTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            this.tableMigrationHistory = (MigrationHistoryDataTable)base.Tables[HISTORY_TABLE_NAME];
            if (this.tableMigrationHistory != null)
            {
                this.tableMigrationHistory.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "DocMigrationHistoryTDSet";
            this.tableMigrationHistory = new MigrationHistoryDataTable();
            base.Tables.Add(this.tableMigrationHistory);
        }

        #region Methods
        /// <summary>
        /// Returns the journal row of the run started at the given time (none when the run left no row).
        /// </summary>
        public static DocMigrationHistoryTDSet GetHistory(DateTime dateMigrated)
        {
            // Each call uses a new set, so the result holds only the rows of this query.
            DocMigrationHistoryTDSet tdSet = new DocMigrationHistoryTDSet();
            try
            {
                // DAC supplies the parameter array for the procedure name. Values are assigned by
                // index, so index 0 has to be the procedure's start-time parameter.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetMigrationHistory");
                parameters[0].Value = dateMigrated;
                // Rows reach MigrationHistory through the mapping. The table has no primary key,
                // so if the procedure returned more than one row for the time, all of them would
                // be kept side by side.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetMigrationHistory", parameters);
            }
            catch (DACException dacEx)
            {
                // Only DACException is logged here; the bare throw rethrows it with its original
                // stack, and any other exception passes up unlogged.
                ValnevikLog.Debug("SqlException DocMigrationHistoryTDSet.GetHistory: " + dacEx.Message);
                throw;
            }
            // The set returned here is not null; callers check MigrationHistory.Count to tell
            // whether a row came back.
            return tdSet;
        }

        /// <summary>
        /// Records a run started at the given time.
        /// </summary>
        public static void AddHistory(DateTime dateMigrated, string setupInformation, string status,
            int numDocMigrated, int numDocFail, string otherInformation)
        {
            try
            {
                // Six values go in by position, in the order of the method's arguments: start
                // time, setup, status, migrated count, failed count, other information. The
                // parameter array must have the same order.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pAddMigrationHistory");
                parameters[0].Value = dateMigrated;
                parameters[1].Value = setupInformation;
                parameters[2].Value = status;
                parameters[3].Value = numDocMigrated;
                parameters[4].Value = numDocFail;
                parameters[5].Value = otherInformation;
                // This overload takes no set, so nothing is read back into memory.
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pAddMigrationHistory", parameters);
            }
            catch (DACException dacEx)
            {
                // Logged and rethrown as in GetHistory, so the caller still sees the failure.
                ValnevikLog.Debug("SqlException DocMigrationHistoryTDSet.AddHistory: " + dacEx.Message);
                throw;
            }
        }

        /// <summary>
        /// Sets the status, the counts and the other information of the run started at the given time.
        /// </summary>
        public static void UpdateHistory(DateTime dateMigrated, string status, int numDocMigrated, int numDocFail,
            string otherInformation)
        {
            try
            {
                // Five values go in by position; no setup information is passed, so this call
                // carries no new value for it.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pUpdateMigrationHistory");
                // The start time is what ties this call to the run AddHistory recorded, so the
                // same value is passed here.
                parameters[0].Value = dateMigrated;
                parameters[1].Value = status;
                parameters[2].Value = numDocMigrated;
                parameters[3].Value = numDocFail;
                parameters[4].Value = otherInformation;
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pUpdateMigrationHistory", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DocMigrationHistoryTDSet.UpdateHistory: " + dacEx.Message);
                throw;
            }
        }
        #endregion

        /// <summary>
        /// The first result set of the procedure goes to the typed table, column by column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            // "Table" is the name a data adapter gives the first result set, so only that result
            // set is mapped onto MigrationHistory.
            return new DataTableMapping[] {
                new DataTableMapping("Table", HISTORY_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_DateMigrated, COL_DateMigrated),
                    new DataColumnMapping(COL_SetupInformation, COL_SetupInformation),
                    new DataColumnMapping(COL_Status, COL_Status),
                    new DataColumnMapping(COL_NumDocMigrated, COL_NumDocMigrated),
                    new DataColumnMapping(COL_NumDocFail, COL_NumDocFail),
                    new DataColumnMapping(COL_OtherInformation, COL_OtherInformation)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// Typed journal table. It has no primary key, so it has no FindBy method and rows are
        /// reached by index.
        /// </summary>
        public class MigrationHistoryDataTable : TypedTableBase<MigrationHistoryRow>
        {
            private DataColumn columnDateMigrated;
            private DataColumn columnSetupInformation;
            private DataColumn columnStatus;
            private DataColumn columnNumDocMigrated;
            private DataColumn columnNumDocFail;
            private DataColumn columnOtherInformation;

            public MigrationHistoryDataTable()
            {
                this.TableName = HISTORY_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn DateMigratedColumn { get { return this.columnDateMigrated; } }
            public DataColumn SetupInformationColumn { get { return this.columnSetupInformation; } }
            public DataColumn StatusColumn { get { return this.columnStatus; } }
            public DataColumn NumDocMigratedColumn { get { return this.columnNumDocMigrated; } }
            public DataColumn NumDocFailColumn { get { return this.columnNumDocFail; } }
            public DataColumn OtherInformationColumn { get { return this.columnOtherInformation; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public MigrationHistoryRow this[int index]
            {
                get { return (MigrationHistoryRow)this.Rows[index]; }
            }

            public MigrationHistoryRow NewMigrationHistoryRow()
            {
                return (MigrationHistoryRow)this.NewRow();
            }

            public void AddMigrationHistoryRow(MigrationHistoryRow row)
            {
                this.Rows.Add(row);
            }

            public void RemoveMigrationHistoryRow(MigrationHistoryRow row)
            {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// The base Clone builds the copy through CreateInstance with copied columns, so
            /// InitVars rebinds the cached column fields by name.
            /// </summary>
            public override DataTable Clone()
            {
                MigrationHistoryDataTable cln = (MigrationHistoryDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes the base class create this typed table when it clones, which the cast in Clone
            /// depends on.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new MigrationHistoryDataTable();
            }

            internal void InitVars()
            {
                this.columnDateMigrated = base.Columns[COL_DateMigrated];
                this.columnSetupInformation = base.Columns[COL_SetupInformation];
                this.columnStatus = base.Columns[COL_Status];
                this.columnNumDocMigrated = base.Columns[COL_NumDocMigrated];
                this.columnNumDocFail = base.Columns[COL_NumDocFail];
                this.columnOtherInformation = base.Columns[COL_OtherInformation];
            }

            private void InitClass()
            {
                this.columnDateMigrated = new DataColumn(COL_DateMigrated, typeof(DateTime));
                base.Columns.Add(this.columnDateMigrated);
                this.columnSetupInformation = new DataColumn(COL_SetupInformation, typeof(string));
                base.Columns.Add(this.columnSetupInformation);
                this.columnStatus = new DataColumn(COL_Status, typeof(string));
                base.Columns.Add(this.columnStatus);
                this.columnNumDocMigrated = new DataColumn(COL_NumDocMigrated, typeof(int));
                base.Columns.Add(this.columnNumDocMigrated);
                this.columnNumDocFail = new DataColumn(COL_NumDocFail, typeof(int));
                base.Columns.Add(this.columnNumDocFail);
                this.columnOtherInformation = new DataColumn(COL_OtherInformation, typeof(string));
                base.Columns.Add(this.columnOtherInformation);
                // DateMigrated and both counts reject null. The counts default to 0, but
                // DateMigrated has no default, so a row must get its date before it is added. The
                // three text columns allow null and start as DBNull.
                this.columnDateMigrated.AllowDBNull = false;
                this.columnNumDocMigrated.AllowDBNull = false;
                this.columnNumDocFail.AllowDBNull = false;
                this.columnNumDocMigrated.DefaultValue = 0;
                this.columnNumDocFail.DefaultValue = 0;
            }

            /// <summary>
            /// Makes every NewRow, including the rows a fill creates, a MigrationHistoryRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MigrationHistoryRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(MigrationHistoryRow);
            }
        }

        /// <summary>
        /// Typed journal row. The date and counts are cast directly, while the three text
        /// properties go through GetValue, so check IsSetupInformationNull, IsStatusNull or
        /// IsOtherInformationNull before reading them.
        /// </summary>
        public class MigrationHistoryRow : DataRow
        {
            private MigrationHistoryDataTable tableMigrationHistory;

            internal MigrationHistoryRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableMigrationHistory = (MigrationHistoryDataTable)this.Table;
            }

            /// <summary>
            /// A plain cast is safe once the row is in the table; on a new, unadded row whose date
            /// is unset, it throws InvalidCastException.
            /// </summary>
            public DateTime DateMigrated
            {
                get { return (DateTime)this[this.tableMigrationHistory.DateMigratedColumn]; }
                set { this[this.tableMigrationHistory.DateMigratedColumn] = value; }
            }

            public string SetupInformation
            {
                get { return (string)GetValue(this.tableMigrationHistory.SetupInformationColumn); }
                set { this[this.tableMigrationHistory.SetupInformationColumn] = value; }
            }

            public string Status
            {
                get { return (string)GetValue(this.tableMigrationHistory.StatusColumn); }
                set { this[this.tableMigrationHistory.StatusColumn] = value; }
            }

            public int NumDocMigrated
            {
                get { return (int)this[this.tableMigrationHistory.NumDocMigratedColumn]; }
                set { this[this.tableMigrationHistory.NumDocMigratedColumn] = value; }
            }

            public int NumDocFail
            {
                get { return (int)this[this.tableMigrationHistory.NumDocFailColumn]; }
                set { this[this.tableMigrationHistory.NumDocFailColumn] = value; }
            }

            public string OtherInformation
            {
                get { return (string)GetValue(this.tableMigrationHistory.OtherInformationColumn); }
                set { this[this.tableMigrationHistory.OtherInformationColumn] = value; }
            }

            public bool IsSetupInformationNull()
            {
                return this.IsNull(this.tableMigrationHistory.SetupInformationColumn);
            }

            public bool IsStatusNull()
            {
                return this.IsNull(this.tableMigrationHistory.StatusColumn);
            }

            public bool IsOtherInformationNull()
            {
                return this.IsNull(this.tableMigrationHistory.OtherInformationColumn);
            }

            /// <summary>
            /// Reads a nullable column; DBNull fails with StrongTypingException.
            /// </summary>
            private object GetValue(DataColumn column)
            {
                // For example, a fill that returned NULL in Status leaves DBNull there, and
                // reading Status then throws with the column name in the message.
                if (this.IsNull(column))
                {
                    throw new StrongTypingException(string.Format("The value for column '{0}' in table '{1}' is DBNull.", column.ColumnName, HISTORY_TABLE_NAME), null);
                }
                return this[column];
            }
        }
        #endregion
    }
}
