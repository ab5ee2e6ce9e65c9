/*
 * Reads the id and name of each extra field that is defined for a Central group type, through the
 * stored procedure GN_GetExtraFieldNames. GetExtraFieldNames creates an empty set, puts the group
 * type id in the first procedure parameter and passes the set and a table mapping to DAC.ExecSP,
 * which sends the first result set into the ExtraFields table. The nested table and row classes
 * give typed access to the two columns. The set, the table and each row cache references to their
 * table or columns, so both Clone overrides call InitVars to point those caches at the copy's own
 * objects.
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
    /// The names of the Central extra fields of one group type (assignment, contact, ...).
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class CentralExtraFieldsTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// The table constructor, InitVars and GetMapping all use this name, so result rows reach
        /// the typed table only while all three read the same constant.
        /// </summary>
        public const string EXTRAFIELDS_TABLE_NAME = "ExtraFields";
        public const string COL_ExtraFieldId = "ExtraFieldId";
        public const string COL_FieldName = "FieldName";
        #endregion

        /// <summary>
        /// Cached reference to the set's single table. The constructor sets it, and InitVars resets
        /// it after cloning.
        /// </summary>
        private ExtraFieldsDataTable tableExtraFields;

        public CentralExtraFieldsTDSet()
        {
            this.DataSetName = "CentralExtraFieldsTDSet";
            this.tableExtraFields = new ExtraFieldsDataTable();
            base.Tables.Add(this.tableExtraFields);
        }

        public ExtraFieldsDataTable ExtraFields
        {
            get { return this.tableExtraFields; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            CentralExtraFieldsTDSet cln = (CentralExtraFieldsTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Finds the table by name and casts it, so a table under that name must be an
        /// ExtraFieldsDataTable. When no such table exists, the field becomes null and the column
        /// refresh is skipped.
        /// </summary>
        internal void InitVars()
        {
            this.tableExtraFields = (ExtraFieldsDataTable)base.Tables[EXTRAFIELDS_TABLE_NAME];
            if (this.tableExtraFields != null)
            {
                this.tableExtraFields.InitVars();
            }
        }

        /// <summary>
        /// Returns the extra fields defined for the Central group type.
        /// </summary>
        public static CentralExtraFieldsTDSet GetExtraFieldNames(BePrimaryKey groupTypeId)
        {
            CentralExtraFieldsTDSet tdSet = new CentralExtraFieldsTDSet();
            try
            {
                // The procedure's definition fixes the parameter order, and the code takes the
                // first entry to be the group type id.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "GN_GetExtraFieldNames");
                parameters[0].Value = groupTypeId.ToInt();
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "GN_GetExtraFieldNames", parameters);
            }
            catch (DACException dacEx)
            {
                // The error is logged at debug level and then thrown again, so the caller still
                // sees the failure and receives no set.
                ValnevikLog.Debug("SqlException CentralExtraFieldsTDSet.GetExtraFieldNames: " + dacEx.Message);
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
            // A data adapter names the first result set "Table", and only that name is mapped
            // here, so any further result set has no entry.
            return new DataTableMapping[] {
                new DataTableMapping("Table", EXTRAFIELDS_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_ExtraFieldId, COL_ExtraFieldId),
                    new DataColumnMapping(COL_FieldName, COL_FieldName)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// A typed table with two required columns. Because it derives from TypedTableBase,
        /// enumerating it yields ExtraFieldsRow values without a cast.
        /// </summary>
        public class ExtraFieldsDataTable : TypedTableBase<ExtraFieldsRow>
        {
            private DataColumn columnExtraFieldId;
            private DataColumn columnFieldName;

            public ExtraFieldsDataTable()
            {
                this.TableName = EXTRAFIELDS_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn ExtraFieldIdColumn
            {
                get { return this.columnExtraFieldId; }
            }

            public DataColumn FieldNameColumn
            {
                get { return this.columnFieldName; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// The index runs over Rows in their current order, and an index outside 0 to Count - 1
            /// makes Rows throw.
            /// </summary>
            public ExtraFieldsRow this[int index]
            {
                get { return (ExtraFieldsRow)this.Rows[index]; }
            }

            public ExtraFieldsRow NewExtraFieldsRow()
            {
                return (ExtraFieldsRow)this.NewRow();
            }

            public void AddExtraFieldsRow(ExtraFieldsRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ExtraFieldsDataTable cln = (ExtraFieldsDataTable)base.Clone();
                // The copy's columns are not the objects held in this table's fields, so InitVars
                // looks them up on the copy by name.
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// DataTable.Clone builds the copy through this method, so the copy is an
            /// ExtraFieldsDataTable and the cast in Clone succeeds.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new ExtraFieldsDataTable();
            }

            internal void InitVars()
            {
                this.columnExtraFieldId = base.Columns[COL_ExtraFieldId];
                this.columnFieldName = base.Columns[COL_FieldName];
            }

            private void InitClass()
            {
                // The row properties cast to int and string, so these column types must match
                // them. Both columns refuse DBNull, and adding a row that lacks an id or a name
                // throws NoNullAllowedException.
                this.columnExtraFieldId = new DataColumn(COL_ExtraFieldId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId);
                this.columnFieldName = new DataColumn(COL_FieldName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFieldName);
                this.columnExtraFieldId.AllowDBNull = false;
                this.columnFieldName.AllowDBNull = false;
            }

            /// <summary>
            /// The table calls this for every row it creates, including rows loaded from a result
            /// set, so each row in it is an ExtraFieldsRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ExtraFieldsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ExtraFieldsRow);
            }
        }

        public class ExtraFieldsRow : DataRow
        {
            private ExtraFieldsDataTable tableExtraFields;

            internal ExtraFieldsRow(DataRowBuilder rb) : base(rb)
            {
                // The owning table is cast once here so that the properties can reach its typed
                // column accessors.
                this.tableExtraFields = (ExtraFieldsDataTable)this.Table;
            }

            public int ExtraFieldId
            {
                // On a new row whose id has not yet been set, the cell holds DBNull and this
                // unboxing cast throws InvalidCastException.
                get { return (int)this[this.tableExtraFields.ExtraFieldIdColumn]; }
                set { this[this.tableExtraFields.ExtraFieldIdColumn] = value; }
            }

            public string FieldName
            {
                // The string cast also fails on DBNull, so read the name only after it has been
                // set or loaded.
                get { return (string)this[this.tableExtraFields.FieldNameColumn]; }
                set { this[this.tableExtraFields.FieldNameColumn] = value; }
            }
        }
        #endregion
    }
}
