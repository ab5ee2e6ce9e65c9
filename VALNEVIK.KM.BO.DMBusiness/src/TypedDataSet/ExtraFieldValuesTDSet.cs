/*
 * Loads the list values of one extra field from the Document Manager database into a typed DataSet
 * and finds a value's text by its id. GetAllValues creates an empty set, whose constructor builds
 * the single ExtraFieldValue table with three columns and a primary key. It then fills that table
 * through DAC, using the mapping from GetMapping. GetExtraValue answers lookups through the
 * table's primary-key search. The nested table and row classes reach their columns through cached
 * fields, and InitVars must rebind those fields whenever the set or the table is cloned.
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
    /// The values of a category (list) extra field: id and text of each active value.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class ExtraFieldValuesTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// Name of the only table: the table constructor sets it, GetMapping targets it, and
        /// InitVars finds the table again by it, so all three must agree.
        /// </summary>
        public const string VALUE_TABLE_NAME = "ExtraFieldValue";

        /// <summary>
        /// Each name is used both to create the column and as its source name in GetMapping, so it
        /// must match the column name the procedure returns.
        /// </summary>
        public const string COL_ExtraValueID = "ExtraValueID";
        public const string COL_ExtraFieldID = "ExtraFieldID";
        public const string COL_Value = "Value";
        #endregion

        /// <summary>
        /// Cached reference behind the ExtraFieldValue property, refreshed by InitVars so that a
        /// clone does not keep pointing at the original's table.
        /// </summary>
        private ExtraFieldValueDataTable tableExtraFieldValue;

        public ExtraFieldValuesTDSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public ExtraFieldValueDataTable ExtraFieldValue
        {
            get { return this.tableExtraFieldValue; }
        }

        public override DataSet Clone()
        {
            ExtraFieldValuesTDSet cln = (ExtraFieldValuesTDSet)base.Clone();
            // InitVars reads the table from the clone's own Tables collection, so that the clone's
            // ExtraFieldValue property returns the clone's table.
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // A missing table leaves the field null and skips the column rebinding; a table with
            // this name that is not the typed class makes the cast throw.
            this.tableExtraFieldValue = (ExtraFieldValueDataTable)base.Tables[VALUE_TABLE_NAME];
            if (this.tableExtraFieldValue != null)
            {
                this.tableExtraFieldValue.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ExtraFieldValuesTDSet";
            this.tableExtraFieldValue = new ExtraFieldValueDataTable();
            base.Tables.Add(this.tableExtraFieldValue);
        }

        #region Methods
        /// <summary>
        /// Returns the active values of the extra field, by text.
        /// </summary>
        public static ExtraFieldValuesTDSet GetAllValues(BePrimaryKey extraFieldId)
        {
            // Each call builds a new set that belongs to the caller; on failure nothing is
            // returned, because the exception is rethrown.
            ExtraFieldValuesTDSet tdSet = new ExtraFieldValuesTDSet();
            try
            {
                // The parameter set for the procedure is fetched first, and its first entry
                // receives the field id as an int; ExecSP must be given the same procedure name.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetExtraFieldValues");
                parameters[0].Value = extraFieldId.ToInt();
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetExtraFieldValues", parameters);
            }
            catch (DACException dacEx)
            {
                // Only DACException is logged here; the bare throw keeps the original stack trace,
                // and any other exception passes up unlogged.
                ValnevikLog.Debug("SqlException ExtraFieldValuesTDSet.GetAllValues: " + dacEx.Message);
                throw;
            }
            return tdSet;
        }

        /// <summary>
        /// The text of the value, or an empty string when it is not in the set.
        /// </summary>
        public string GetExtraValue(BePrimaryKey extraValueId)
        {
            // A null key returns an empty string without touching the table.
            if (extraValueId.IsNull())
            {
                return string.Empty;
            }
            // Find uses the primary key created in the table's InitClass; for example, id 7 with
            // no matching row gives null and so an empty string, and row.Value needs no null check
            // because the column rejects DBNull.
            ExtraFieldValueRow row = this.ExtraFieldValue.FindByExtraValueID(extraValueId.ToInt());
            return row == null ? string.Empty : row.Value;
        }
        #endregion

        /// <summary>
        /// The first result set of the procedure goes to the typed table, column by column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            return new DataTableMapping[] {
                new DataTableMapping("Table", VALUE_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_ExtraValueID, COL_ExtraValueID),
                    new DataColumnMapping(COL_ExtraFieldID, COL_ExtraFieldID),
                    new DataColumnMapping(COL_Value, COL_Value)
                })
            };
        }

        #region Nested Class
        public class ExtraFieldValueDataTable : TypedTableBase<ExtraFieldValueRow>
        {
            private DataColumn columnExtraValueID;
            private DataColumn columnExtraFieldID;
            private DataColumn columnValue;

            public ExtraFieldValueDataTable()
            {
                this.TableName = VALUE_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ExtraValueIDColumn { get { return this.columnExtraValueID; } }
            public DataColumn ExtraFieldIDColumn { get { return this.columnExtraFieldID; } }
            public DataColumn ValueColumn { get { return this.columnValue; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ExtraFieldValueRow this[int index]
            {
                get { return (ExtraFieldValueRow)this.Rows[index]; }
            }

            public ExtraFieldValueRow NewExtraFieldValueRow()
            {
                return (ExtraFieldValueRow)this.NewRow();
            }

            public void AddExtraFieldValueRow(ExtraFieldValueRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Builds, fills and adds a row in one step; the add fails when ExtraValueID repeats an
            /// id already in the table, because of the primary key.
            /// </summary>
            public ExtraFieldValueRow AddExtraFieldValueRow(int ExtraValueID, int ExtraFieldID, string Value)
            {
                ExtraFieldValueRow row = (ExtraFieldValueRow)this.NewRow();
                row[this.columnExtraValueID] = ExtraValueID;
                row[this.columnExtraFieldID] = ExtraFieldID;
                row[this.columnValue] = Value;
                this.Rows.Add(row);
                return row;
            }

            public void RemoveExtraFieldValueRow(ExtraFieldValueRow row)
            {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// Rows.Find depends on the primary key set in InitClass and returns null when no row
            /// has the id.
            /// </summary>
            public ExtraFieldValueRow FindByExtraValueID(int ExtraValueID)
            {
                return (ExtraFieldValueRow)this.Rows.Find(new object[] { ExtraValueID });
            }

            public override DataTable Clone()
            {
                // DataTable.Clone creates the copy through CreateInstance, so the cast holds;
                // InitVars then points the column fields at the copy's own columns.
                ExtraFieldValueDataTable cln = (ExtraFieldValueDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ExtraFieldValueDataTable();
            }

            internal void InitVars()
            {
                // Columns are looked up by name, so a column missing from the table leaves its
                // field null.
                this.columnExtraValueID = base.Columns[COL_ExtraValueID];
                this.columnExtraFieldID = base.Columns[COL_ExtraFieldID];
                this.columnValue = base.Columns[COL_Value];
            }

            private void InitClass()
            {
                this.columnExtraValueID = new DataColumn(COL_ExtraValueID, typeof(int));
                base.Columns.Add(this.columnExtraValueID);
                this.columnExtraFieldID = new DataColumn(COL_ExtraFieldID, typeof(int));
                base.Columns.Add(this.columnExtraFieldID);
                this.columnValue = new DataColumn(COL_Value, typeof(string));
                base.Columns.Add(this.columnValue);
                // All three columns reject DBNull, so a row that lacks any of them cannot be added
                // or loaded.
                this.columnExtraValueID.AllowDBNull = false;
                this.columnExtraFieldID.AllowDBNull = false;
                this.columnValue.AllowDBNull = false;
                // The true argument makes this the primary key, which FindByExtraValueID needs and
                // which rejects duplicate value ids.
                this.Constraints.Add(new UniqueConstraint(new DataColumn[] { this.columnExtraValueID }, true));
            }

            /// <summary>
            /// Makes NewRow and loading create ExtraFieldValueRow instances; the casts in
            /// NewExtraFieldValueRow, the indexer and FindByExtraValueID depend on this.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ExtraFieldValueRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ExtraFieldValueRow);
            }
        }

        public class ExtraFieldValueRow : DataRow
        {
            private ExtraFieldValueDataTable tableExtraFieldValue;

            internal ExtraFieldValueRow(DataRowBuilder rb)
                : base(rb)
            {
                // The row caches its owning typed table so that its properties can reach the
                // column fields.
                this.tableExtraFieldValue = (ExtraFieldValueDataTable)this.Table;
            }

            public int ExtraValueID
            {
                // These getters cast directly without a null check, which holds because every
                // column of this table rejects DBNull.
                get { return (int)this[this.tableExtraFieldValue.ExtraValueIDColumn]; }
                set { this[this.tableExtraFieldValue.ExtraValueIDColumn] = value; }
            }

            public int ExtraFieldID
            {
                get { return (int)this[this.tableExtraFieldValue.ExtraFieldIDColumn]; }
                set { this[this.tableExtraFieldValue.ExtraFieldIDColumn] = value; }
            }

            public string Value
            {
                get { return (string)this[this.tableExtraFieldValue.ValueColumn]; }
                set { this[this.tableExtraFieldValue.ValueColumn] = value; }
            }
        }
        #endregion
    }
}
