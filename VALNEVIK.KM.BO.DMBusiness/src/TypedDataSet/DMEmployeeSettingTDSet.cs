/*
 * Holds one employee's Document Manager settings in a typed DataSet with a single five-column
 * table, and reads and writes those settings through stored procedures. GetEmployeeSetting creates
 * an empty set and has DAC.ExecSP fill it, using the table mapping from GetMapping.
 * SetEmployeeSettingValue sends its values straight to the database without building a set. The
 * typed table creates its columns in InitClass and caches them in fields, and every row property
 * reads through those fields. After a clone, the Clone overrides call InitVars at both levels, so
 * the cached fields point at the clone's own table and columns.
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
    /// The Document Manager settings of one employee (key name, text value, comment, hidden flag).
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class DMEmployeeSettingTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// Table and column names shared by the typed table, the result-set mapping and InitVars,
        /// which looks tables and columns up by these strings, so a rename must change all of them
        /// together.
        /// </summary>
        public const string DMEMPLOYEESETTING_TABLE_NAME = "DMEmployeeSetting";
        public const string COL_EmployeeId = "EmployeeId";
        public const string COL_KeyName = "KeyName";
        public const string COL_KeyValue = "KeyValue";
        public const string COL_KeyComment = "KeyComment";
        public const string COL_KeyHidden = "KeyHidden";
        #endregion

        /// <summary>
        /// Cached reference to the single table; InitVars re-reads it by name after a clone.
        /// </summary>
        private DMEmployeeSettingDataTable tableDMEmployeeSetting;

        /// <summary>
        /// A new set starts with one empty settings table, which the stored-procedure fill then
        /// writes into.
        /// </summary>
        public DMEmployeeSettingTDSet()
        {
            this.DataSetName = "DMEmployeeSettingTDSet";
            this.tableDMEmployeeSetting = new DMEmployeeSettingDataTable();
            base.Tables.Add(this.tableDMEmployeeSetting);
        }

        public DMEmployeeSettingDataTable DMEmployeeSetting
        {
            get { return this.tableDMEmployeeSetting; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            DMEmployeeSettingTDSet cln = (DMEmployeeSettingTDSet)base.Clone();
            // InitVars also rebinds the table's own column fields, which the typed rows of the
            // clone read through.
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // Looks the table up by name; when no table of that name exists, the field stays null
            // and the column rebinding is skipped instead of throwing.
            this.tableDMEmployeeSetting = (DMEmployeeSettingDataTable)base.Tables[DMEMPLOYEESETTING_TABLE_NAME];
            if (this.tableDMEmployeeSetting != null)
            {
                this.tableDMEmployeeSetting.InitVars();
            }
        }

        /// <summary>
        /// Returns the employee's setting row of the key; the table is empty when it is not stored.
        /// </summary>
        public static DMEmployeeSettingTDSet GetEmployeeSetting(BePrimaryKey employeeId, string sKeyName)
        {
            DMEmployeeSettingTDSet tdSet = new DMEmployeeSettingTDSet();
            try
            {
                // The values below are assigned by position, so they rely on the order of the
                // parameter set returned for this procedure.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetEmployeeSettingValue");
                // The key object is sent in its int form, the same type as the EmployeeId column.
                parameters[0].Value = employeeId.ToInt();
                parameters[1].Value = sKeyName;
                // Fills tdSet through GetMapping, so the procedure's first result set lands in the
                // typed table.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetEmployeeSettingValue", parameters);
            }
            catch (DACException dacEx)
            {
                // Only DACException is logged here, at debug level, before being passed on; any
                // other exception reaches the caller unlogged.
                ValnevikLog.Debug("SqlException DMEmployeeSettingTDSet.GetEmployeeSetting: " + dacEx.Message);
                throw dacEx;
            }
            return tdSet;
        }

        /// <summary>
        /// Adds the employee's setting, or updates it when the key is already stored for the employee.
        /// </summary>
        public static void SetEmployeeSettingValue(BePrimaryKey employeeId, string sKeyName, string sKeyValue, string sKeyComment, bool bKeyHidden)
        {
            try
            {
                // Positional as in GetEmployeeSetting: indexes 0 to 4 take the id, key name,
                // value, comment and hidden flag in that order.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pSetEmployeeSettingValue");
                parameters[0].Value = employeeId.ToInt();
                parameters[1].Value = sKeyName;
                parameters[2].Value = sKeyValue;
                parameters[3].Value = sKeyComment;
                parameters[4].Value = bKeyHidden;
                // This overload passes no DataSet, so nothing the procedure returns is read, and
                // nothing in this method chooses between insert and update.
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pSetEmployeeSettingValue", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DMEmployeeSettingTDSet.SetEmployeeSettingValue: " + dacEx.Message);
                throw dacEx;
            }
        }

        /// <summary>
        /// Result set n of the procedure (Table, Table1, ...) goes to the typed table; each result column
        /// is mapped to the column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            // "Table" is the name a data adapter gives the first result set, so that set is the
            // one sent to DMEmployeeSetting.
            return new DataTableMapping[] {
                new DataTableMapping("Table", DMEMPLOYEESETTING_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_EmployeeId, COL_EmployeeId),
                    new DataColumnMapping(COL_KeyName, COL_KeyName),
                    new DataColumnMapping(COL_KeyValue, COL_KeyValue),
                    new DataColumnMapping(COL_KeyComment, COL_KeyComment),
                    new DataColumnMapping(COL_KeyHidden, COL_KeyHidden)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// Typed table whose column fields must point at its own columns, because each row property
        /// reads through them.
        /// </summary>
        public class DMEmployeeSettingDataTable : TypedTableBase<DMEmployeeSettingRow>
        {
            private DataColumn columnEmployeeId;
            private DataColumn columnKeyName;
            private DataColumn columnKeyValue;
            private DataColumn columnKeyComment;
            private DataColumn columnKeyHidden;

            public DMEmployeeSettingDataTable()
            {
                this.TableName = DMEMPLOYEESETTING_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn EmployeeIdColumn
            {
                get { return this.columnEmployeeId; }
            }

            public DataColumn KeyNameColumn
            {
                get { return this.columnKeyName; }
            }

            public DataColumn KeyValueColumn
            {
                get { return this.columnKeyValue; }
            }

            public DataColumn KeyCommentColumn
            {
                get { return this.columnKeyComment; }
            }

            public DataColumn KeyHiddenColumn
            {
                get { return this.columnKeyHidden; }
            }

            /// <summary>
            /// Same as Rows.Count, so rows marked deleted but not yet accepted are counted too.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DMEmployeeSettingRow this[int index]
            {
                // An index outside 0 to Count-1 throws from Rows rather than returning null.
                get { return (DMEmployeeSettingRow)this.Rows[index]; }
            }

            public DMEmployeeSettingRow NewDMEmployeeSettingRow()
            {
                // NewRow goes through NewRowFromBuilder, so the cast holds; the row stays detached
                // until it is added.
                return (DMEmployeeSettingRow)this.NewRow();
            }

            public void AddDMEmployeeSettingRow(DMEmployeeSettingRow row)
            {
                // Rows.Add checks the column rules from InitClass, so a row without EmployeeId or
                // KeyName is refused.
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                DMEmployeeSettingDataTable cln = (DMEmployeeSettingDataTable)base.Clone();
                // Rebinds the column fields to the cloned columns, so rows of the clone do not
                // read through the source table's columns.
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                // Base Clone creates its copy through this method; it yields the typed class, so
                // the cast in Clone succeeds.
                return new DMEmployeeSettingDataTable();
            }

            internal void InitVars()
            {
                // Columns are found by name, so a renamed or missing column leaves its field null
                // and the matching row accessor fails.
                this.columnEmployeeId = base.Columns[COL_EmployeeId];
                this.columnKeyName = base.Columns[COL_KeyName];
                this.columnKeyValue = base.Columns[COL_KeyValue];
                this.columnKeyComment = base.Columns[COL_KeyComment];
                this.columnKeyHidden = base.Columns[COL_KeyHidden];
            }

            private void InitClass()
            {
                this.columnEmployeeId = new DataColumn(COL_EmployeeId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnEmployeeId);
                this.columnKeyName = new DataColumn(COL_KeyName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnKeyName);
                this.columnKeyValue = new DataColumn(COL_KeyValue, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnKeyValue);
                this.columnKeyComment = new DataColumn(COL_KeyComment, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnKeyComment);
                this.columnKeyHidden = new DataColumn(COL_KeyHidden, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnKeyHidden);
                // EmployeeId, KeyName and KeyHidden must hold values, while KeyValue and
                // KeyComment may be DBNull.
                this.columnEmployeeId.AllowDBNull = false;
                this.columnKeyName.AllowDBNull = false;
                this.columnKeyHidden.AllowDBNull = false;
                // The default lets a new row pass the non-null rule on KeyHidden: a row with only
                // id 7 and a key name set is added with KeyHidden false.
                this.columnKeyHidden.DefaultValue = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Makes every row of this table the typed row class, which the casts in the
                // indexer and NewDMEmployeeSettingRow rely on.
                return new DMEmployeeSettingRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DMEmployeeSettingRow);
            }
        }

        /// <summary>
        /// A row caches its table when it is built and reads each value through that table's column
        /// fields.
        /// </summary>
        public class DMEmployeeSettingRow : DataRow
        {
            private DMEmployeeSettingDataTable tableDMEmployeeSetting;

            internal DMEmployeeSettingRow(DataRowBuilder rb) : base(rb)
            {
                this.tableDMEmployeeSetting = (DMEmployeeSettingDataTable)this.Table;
            }

            public int EmployeeId
            {
                // EmployeeId is non-null, so the int cast holds for any row that Rows.Add
                // accepted.
                get { return (int)this[this.tableDMEmployeeSetting.EmployeeIdColumn]; }
                set { this[this.tableDMEmployeeSetting.EmployeeIdColumn] = value; }
            }

            public string KeyName
            {
                get { return (string)this[this.tableDMEmployeeSetting.KeyNameColumn]; }
                set { this[this.tableDMEmployeeSetting.KeyNameColumn] = value; }
            }

            public string KeyValue
            {
                get
                {
                    try
                    {
                        // A DBNull value fails the string cast, and the catch turns that into a
                        // StrongTypingException, so callers test IsKeyValueNull first.
                        return (string)this[this.tableDMEmployeeSetting.KeyValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'KeyValue' in table 'DMEmployeeSetting' is DBNull.", e);
                    }
                }
                set { this[this.tableDMEmployeeSetting.KeyValueColumn] = value; }
            }

            public string KeyComment
            {
                get
                {
                    try
                    {
                        // As with KeyValue, reading a DBNull comment throws StrongTypingException.
                        return (string)this[this.tableDMEmployeeSetting.KeyCommentColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'KeyComment' in table 'DMEmployeeSetting' is DBNull.", e);
                    }
                }
                set { this[this.tableDMEmployeeSetting.KeyCommentColumn] = value; }
            }

            public bool KeyHidden
            {
                get { return (bool)this[this.tableDMEmployeeSetting.KeyHiddenColumn]; }
                set { this[this.tableDMEmployeeSetting.KeyHiddenColumn] = value; }
            }

            public bool IsKeyValueNull()
            {
                return this.IsNull(this.tableDMEmployeeSetting.KeyValueColumn);
            }

            public void SetKeyValueNull()
            {
                // Convert.DBNull is DBNull.Value, which IsKeyValueNull then reports as null.
                this[this.tableDMEmployeeSetting.KeyValueColumn] = Convert.DBNull;
            }
        }
        #endregion
    }
}
