/*
 * Holds a list of extra fields, each an id and a name, in a typed DataSet that is either filled
 * from a stored procedure or built up in memory. GetAllDMExtraField fills a new set through
 * DAC.ExecSP, using the mapping from GetMapping. SetExtraField, RemoveExtraField and
 * RemoveAllExtraField edit the rows of the single ExtraField table in memory only. The typed table
 * creates its two non-null columns in InitClass and caches them in fields that the rows read
 * through. Clone calls InitVars to rebind those fields to the copy.
 */
using System;
using System.Data;
using System.Data.Common;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// A list of extra fields (id and name): all Document Manager extra fields, or those chosen for a view.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DMExtraFieldTDSet : DataSet
    {
        #region Constants
        public const string EXTRAFIELD_TABLE_NAME = "ExtraField";

        public const string COL_ExtraFieldId = "ExtraFieldId";
        public const string COL_FieldName = "FieldName";
        #endregion

        private ExtraFieldDataTable tableExtraField;

        public DMExtraFieldTDSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public ExtraFieldDataTable ExtraField
        {
            get { return this.tableExtraField; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so InitVars binds the cached table and column
            // fields to them.
            DMExtraFieldTDSet cln = (DMExtraFieldTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // Looks the table up by name; when it is absent, the field stays null and the column
            // rebinding is skipped.
            this.tableExtraField = (ExtraFieldDataTable)base.Tables[EXTRAFIELD_TABLE_NAME];
            if (this.tableExtraField != null)
            {
                this.tableExtraField.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "DMExtraFieldTDSet";
            this.tableExtraField = new ExtraFieldDataTable();
            base.Tables.Add(this.tableExtraField);
        }

        #region Methods
        /// <summary>
        /// Returns every Document Manager extra field.
        /// </summary>
        public static DMExtraFieldTDSet GetAllDMExtraField()
        {
            DMExtraFieldTDSet tdSet = new DMExtraFieldTDSet();
            try
            {
                // The procedure takes no parameters; its first result set is mapped into
                // ExtraField.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetAllExtraField");
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DMExtraFieldTDSet.GetAllDMExtraField: " + dacEx.Message);
                // A bare throw passes the same DACException on with its stack trace kept.
                throw;
            }
            return tdSet;
        }

        /// <summary>
        /// Adds the field unless it is already in the list.
        /// </summary>
        public void SetExtraField(BePrimaryKey extraFieldId, string sFieldName)
        {
            // Linear scan by id. When the id is already present, the method returns without
            // changing the stored name: a call with id 5 and "B", when row 5 holds "A", leaves
            // "A".
            foreach (ExtraFieldRow row in this.ExtraField)
            {
                if (row.ExtraFieldId == extraFieldId.ToInt()) return;
            }
            // Only the in-memory table changes; nothing is written to the database here.
            this.ExtraField.AddExtraFieldRow(extraFieldId.ToInt(), sFieldName);
        }

        public void RemoveExtraField(BePrimaryKey extraFieldId)
        {
            // Select returns an array of the matching rows, so rows can be removed inside the
            // loop. For id 5 the filter is "ExtraFieldId=5", and no match leaves the table
            // unchanged.
            foreach (ExtraFieldRow row in this.ExtraField.Select(string.Format("{0}={1}", COL_ExtraFieldId, extraFieldId.ToInt())))
            {
                // Rows.Remove takes the row out at once instead of marking it deleted.
                this.ExtraField.RemoveExtraFieldRow(row);
            }
        }

        public void RemoveAllExtraField()
        {
            // Drops every row in memory; the database is not touched.
            this.ExtraField.Clear();
        }

        private static DataTableMapping[] GetMapping()
        {
            // The first result set, named "Table" by the adapter, fills ExtraField column by
            // column of the same name.
            return new DataTableMapping[] {
                new DataTableMapping("Table", EXTRAFIELD_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_ExtraFieldId, COL_ExtraFieldId),
                    new DataColumnMapping(COL_FieldName, COL_FieldName)
                })
            };
        }
        #endregion

        #region Nested Class
        public class ExtraFieldDataTable : TypedTableBase<ExtraFieldRow>
        {
            private DataColumn columnExtraFieldId;
            private DataColumn columnFieldName;

            public ExtraFieldDataTable()
            {
                this.TableName = EXTRAFIELD_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ExtraFieldIdColumn { get { return this.columnExtraFieldId; } }
            public DataColumn FieldNameColumn { get { return this.columnFieldName; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ExtraFieldRow this[int index]
            {
                get { return (ExtraFieldRow)this.Rows[index]; }
            }

            public ExtraFieldRow AddExtraFieldRow(int ExtraFieldId, string FieldName)
            {
                ExtraFieldRow row = (ExtraFieldRow)this.NewRow();
                // ItemArray fills the columns in their order, ExtraFieldId then FieldName, so the
                // array order must follow InitClass.
                row.ItemArray = new object[] { ExtraFieldId, FieldName };
                // The table has no unique constraint, so duplicate ids are kept out only where
                // callers check first, as SetExtraField does.
                this.Rows.Add(row);
                return row;
            }

            public void RemoveExtraFieldRow(ExtraFieldRow row)
            {
                this.Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                ExtraFieldDataTable cln = (ExtraFieldDataTable)base.Clone();
                // Rebinds the column fields to the copy's columns, so the copy's rows read their
                // own values.
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                // Base Clone creates its copy through this method, which makes the cast in Clone
                // valid.
                return new ExtraFieldDataTable();
            }

            internal void InitVars()
            {
                // Columns are found by name; a missing name leaves the field null and the row
                // accessor using it fails.
                this.columnExtraFieldId = base.Columns[COL_ExtraFieldId];
                this.columnFieldName = base.Columns[COL_FieldName];
            }

            private void InitClass()
            {
                this.columnExtraFieldId = new DataColumn(COL_ExtraFieldId, typeof(int));
                base.Columns.Add(this.columnExtraFieldId);
                this.columnFieldName = new DataColumn(COL_FieldName, typeof(string));
                base.Columns.Add(this.columnFieldName);
                // Both columns are non-null, so Rows.Add refuses a row without an id or a name.
                this.columnExtraFieldId.AllowDBNull = false;
                this.columnFieldName.AllowDBNull = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Every row of the table is an ExtraFieldRow, which the casts in the indexer and
                // AddExtraFieldRow rely on.
                return new ExtraFieldRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ExtraFieldRow);
            }
        }

        /// <summary>
        /// A row caches its table when it is built and reads its two values through that table's
        /// column fields.
        /// </summary>
        public class ExtraFieldRow : DataRow
        {
            private ExtraFieldDataTable tableExtraField;

            internal ExtraFieldRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableExtraField = (ExtraFieldDataTable)this.Table;
            }

            public int ExtraFieldId
            {
                // ExtraFieldId is non-null, so the int cast holds for any row the table accepted.
                get { return (int)this[this.tableExtraField.ExtraFieldIdColumn]; }
                set { this[this.tableExtraField.ExtraFieldIdColumn] = value; }
            }

            public string FieldName
            {
                get { return (string)this[this.tableExtraField.FieldNameColumn]; }
                set { this[this.tableExtraField.FieldNameColumn] = value; }
            }
        }
        #endregion
    }
}
