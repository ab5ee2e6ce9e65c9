/*
 * Holds audit activity types in a typed DataSet with one table, and moves them to and from the
 * Document Manager database through stored procedures. GetAuditTypeSettings builds an empty set,
 * passes it to DAC.ExecSP together with the table mapping from GetMapping, and returns it. Callers
 * can then look up ids with GetAuditTypeId, change CustomEnabled on rows, and call
 * SaveCustomSettings to write every row's flag back. The nested table defines the columns and the
 * primary key. Each row reads and writes through column objects cached by its table, so after a
 * Clone those caches are bound again by InitVars before use.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The audit trail activity types with their default and custom (currently used) enabled flags.
    /// The setting mode picks which activities are loaded.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class DMAuditTypeSettingTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// This table name is used by the constructor, by the InitVars lookup and by the result-set
        /// mapping; if they differ, InitVars finds no table.
        /// </summary>
        public const string AUDITTYPE_TABLE_NAME = "AuditType";
        /// <summary>
        /// These names are both the DataColumn names and the result column names in GetMapping, so
        /// renaming one here renames both sides.
        /// </summary>
        public const string COL_AuditTypeId = "AuditTypeId";
        public const string COL_ActivityName = "ActivityName";
        public const string COL_ActivityType = "ActivityType";
        public const string COL_DefaultEnabled = "DefaultEnabled";
        public const string COL_CustomEnabled = "CustomEnabled";
        #endregion

        /// <summary>
        /// Cached table reference returned by AuditType; it must point at the table inside Tables,
        /// and InitVars restores that after a clone.
        /// </summary>
        private AuditTypeDataTable tableAuditType;

        public DMAuditTypeSettingTDSet()
        {
            this.DataSetName = "DMAuditTypeSettingTDSet";
            this.tableAuditType = new AuditTypeDataTable();
            // Adding the table to Tables makes it part of the set, so Clone, Clear and
            // AcceptChanges on the set reach it.
            base.Tables.Add(this.tableAuditType);
        }

        public AuditTypeDataTable AuditType
        {
            get { return this.tableAuditType; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            DMAuditTypeSettingTDSet cln = (DMAuditTypeSettingTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Binds the cached table again by name, then its cached columns; Tables[name] yields null
        /// when no table has that name, hence the check.
        /// </summary>
        internal void InitVars()
        {
            this.tableAuditType = (AuditTypeDataTable)base.Tables[AUDITTYPE_TABLE_NAME];
            if (this.tableAuditType != null)
            {
                this.tableAuditType.InitVars();
            }
        }

        /// <summary>
        /// Loads the activity types for the mode: All gives every type, Default the types enabled by
        /// default, CurrentEnabled the types whose custom flag is set.
        /// </summary>
        public static DMAuditTypeSettingTDSet GetAuditTypeSettings(DMAuditTrail.SettingMode mode)
        {
            DMAuditTypeSettingTDSet tdSet = new DMAuditTypeSettingTDSet();
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetAuditTypeSettings");
                // The enum is sent as its integer value and set at index 0, so it follows the
                // parameter order that DAC.GetSpParameterSet returns.
                parameters[0].Value = (int)mode;
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetAuditTypeSettings", parameters);
            }
            catch (DACException dacEx)
            {
                // Logs the message at debug level and rethrows it, so callers still see the
                // failure and no set is returned.
                ValnevikLog.Debug("SqlException DMAuditTypeSettingTDSet.GetAuditTypeSettings: " + dacEx.Message);
                throw dacEx;
            }
            return tdSet;
        }

        /// <summary>
        /// Returns the id of the loaded activity type of that name, or the null key when it is not loaded.
        /// </summary>
        public BePrimaryKey GetAuditTypeId(string sActivityName)
        {
            // Linear scan in row order; the first match wins, so if two rows share a name the
            // earlier row's id is returned.
            foreach (AuditTypeRow row in this.AuditType)
            {
                // Deleted rows are tested first because reading a current value of a deleted row
                // throws DeletedRowInaccessibleException. The == compare is ordinal and
                // case-sensitive, and a null sActivityName never matches because ActivityName does
                // not allow DBNull.
                if (row.RowState != DataRowState.Deleted && row.ActivityName == sActivityName)
                {
                    return new BePrimaryKey(row.AuditTypeId);
                }
            }
            // The null key is also the result for an empty table.
            return BePrimaryKey.NULL_PRIMARY_KEY;
        }

        /// <summary>
        /// Writes the custom enabled flag of every loaded activity type.
        /// </summary>
        public void SaveCustomSettings()
        {
            try
            {
                // Every non-deleted row is written, changed or not, with one procedure call per
                // row; an empty table makes no call.
                foreach (AuditTypeRow row in this.AuditType)
                {
                    if (row.RowState == DataRowState.Deleted)
                    {
                        continue;
                    }
                    // The parameter set is fetched again for each row, so no values carry over
                    // from the previous row.
                    SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pUpdateAuditTypeSetting");
                    parameters[0].Value = row.AuditTypeId;
                    parameters[1].Value = row.CustomEnabled;
                    // If a call fails, the calls before it have already run, and the exception
                    // skips AcceptChanges below, so the row states still show the edits.
                    DAC.ExecSP(BoInit.DMConnectionString, "DM_pUpdateAuditTypeSetting", parameters);
                }
                // Runs only after every row was written; it marks the rows Unchanged and drops
                // deleted rows for good.
                this.AcceptChanges();
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DMAuditTypeSettingTDSet.SaveCustomSettings: " + dacEx.Message);
                throw dacEx;
            }
        }

        /// <summary>
        /// Result set n of the procedure (Table, Table1, ...) goes to the typed table; each result column
        /// is mapped to the column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            return new DataTableMapping[] {
                new DataTableMapping("Table", AUDITTYPE_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_AuditTypeId, COL_AuditTypeId),
                    new DataColumnMapping(COL_ActivityName, COL_ActivityName),
                    new DataColumnMapping(COL_ActivityType, COL_ActivityType),
                    new DataColumnMapping(COL_DefaultEnabled, COL_DefaultEnabled),
                    new DataColumnMapping(COL_CustomEnabled, COL_CustomEnabled)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// Typed table of activity types whose primary key is AuditTypeId; the rows it creates are
        /// AuditTypeRow instances.
        /// </summary>
        public class AuditTypeDataTable : TypedTableBase<AuditTypeRow>
        {
            /// <summary>
            /// Column objects used by the typed row properties; InitClass sets them on construction
            /// and InitVars sets them after a clone.
            /// </summary>
            private DataColumn columnAuditTypeId;
            private DataColumn columnActivityName;
            private DataColumn columnActivityType;
            private DataColumn columnDefaultEnabled;
            private DataColumn columnCustomEnabled;

            public AuditTypeDataTable()
            {
                this.TableName = AUDITTYPE_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn AuditTypeIdColumn
            {
                get { return this.columnAuditTypeId; }
            }

            public DataColumn ActivityNameColumn
            {
                get { return this.columnActivityName; }
            }

            public DataColumn ActivityTypeColumn
            {
                get { return this.columnActivityType; }
            }

            public DataColumn DefaultEnabledColumn
            {
                get { return this.columnDefaultEnabled; }
            }

            public DataColumn CustomEnabledColumn
            {
                get { return this.columnCustomEnabled; }
            }

            /// <summary>
            /// Counts every row in Rows, including rows marked Deleted.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// Indexes into Rows, so a row marked Deleted can be returned, and reading its fields
            /// then throws.
            /// </summary>
            public AuditTypeRow this[int index]
            {
                get { return (AuditTypeRow)this.Rows[index]; }
            }

            public AuditTypeRow NewAuditTypeRow()
            {
                // The cast holds because NewRowFromBuilder makes NewRow build an AuditTypeRow; the
                // row stays detached until AddAuditTypeRow.
                return (AuditTypeRow)this.NewRow();
            }

            public void AddAuditTypeRow(AuditTypeRow row)
            {
                // Adding throws ConstraintException when the id is already in the table, and
                // NoNullAllowedException while AuditTypeId or ActivityName is still DBNull.
                this.Rows.Add(row);
            }

            public AuditTypeRow FindByAuditTypeId(int AuditTypeId)
            {
                // Works only because InitClass makes AuditTypeId the primary key; it returns null
                // when no row has the id.
                return (AuditTypeRow)this.Rows.Find(new object[] { AuditTypeId });
            }

            public override DataTable Clone()
            {
                // base.Clone creates the copy through CreateInstance, so the cast holds; InitVars
                // then points the cached columns at the copy's columns.
                AuditTypeDataTable cln = (AuditTypeDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new AuditTypeDataTable();
            }

            internal void InitVars()
            {
                // Columns[name] yields null for an unknown name, which leaves that field null.
                this.columnAuditTypeId = base.Columns[COL_AuditTypeId];
                this.columnActivityName = base.Columns[COL_ActivityName];
                this.columnActivityType = base.Columns[COL_ActivityType];
                this.columnDefaultEnabled = base.Columns[COL_DefaultEnabled];
                this.columnCustomEnabled = base.Columns[COL_CustomEnabled];
            }

            private void InitClass()
            {
                this.columnAuditTypeId = new DataColumn(COL_AuditTypeId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAuditTypeId);
                this.columnActivityName = new DataColumn(COL_ActivityName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnActivityName);
                this.columnActivityType = new DataColumn(COL_ActivityType, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnActivityType);
                this.columnDefaultEnabled = new DataColumn(COL_DefaultEnabled, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnDefaultEnabled);
                this.columnCustomEnabled = new DataColumn(COL_CustomEnabled, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnCustomEnabled);
                // AuditTypeId and ActivityName must be set before a row is added; ActivityType may
                // stay DBNull.
                this.columnAuditTypeId.AllowDBNull = false;
                this.columnActivityName.AllowDBNull = false;
                this.columnDefaultEnabled.AllowDBNull = false;
                // New rows start with both flags false, so the flags need no explicit value before
                // adding.
                this.columnDefaultEnabled.DefaultValue = false;
                this.columnCustomEnabled.AllowDBNull = false;
                this.columnCustomEnabled.DefaultValue = false;
                // The true argument makes this constraint the primary key, which Rows.Find in
                // FindByAuditTypeId requires.
                this.Constraints.Add(new UniqueConstraint(new DataColumn[] { this.columnAuditTypeId }, true));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Makes every row the table creates an AuditTypeRow.
                return new AuditTypeRow(builder);
            }

            protected override Type GetRowType()
            {
                // DataTable uses this type when it builds row arrays, such as the result of
                // Select.
                return typeof(AuditTypeRow);
            }
        }

        /// <summary>
        /// Typed row whose properties read and write through the column objects of its table.
        /// </summary>
        public class AuditTypeRow : DataRow
        {
            private AuditTypeDataTable tableAuditType;

            internal AuditTypeRow(DataRowBuilder rb) : base(rb)
            {
                // Cached once, since a row stays bound to the table that built it.
                this.tableAuditType = (AuditTypeDataTable)this.Table;
            }

            public int AuditTypeId
            {
                // Casts straight to int; a new detached row without an id still holds DBNull, and
                // the cast then throws InvalidCastException.
                get { return (int)this[this.tableAuditType.AuditTypeIdColumn]; }
                set { this[this.tableAuditType.AuditTypeIdColumn] = value; }
            }

            public string ActivityName
            {
                get { return (string)this[this.tableAuditType.ActivityNameColumn]; }
                set { this[this.tableAuditType.ActivityNameColumn] = value; }
            }

            public string ActivityType
            {
                get
                {
                    try
                    {
                        // ActivityType is the only nullable column here; a DBNull value fails the
                        // cast and is rethrown as StrongTypingException with the cause kept.
                        return (string)this[this.tableAuditType.ActivityTypeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ActivityType' in table 'AuditType' is DBNull.", e);
                    }
                }
                set { this[this.tableAuditType.ActivityTypeColumn] = value; }
            }

            public bool DefaultEnabled
            {
                get { return (bool)this[this.tableAuditType.DefaultEnabledColumn]; }
                set { this[this.tableAuditType.DefaultEnabledColumn] = value; }
            }

            public bool CustomEnabled
            {
                get { return (bool)this[this.tableAuditType.CustomEnabledColumn]; }
                set { this[this.tableAuditType.CustomEnabledColumn] = value; }
            }
        }
        #endregion
    }
}
