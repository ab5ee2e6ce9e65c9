/*
 * Loads every Central responsibility type as an id and a description, using the stored procedure
 * GN_GetResponsibilityTypes, which takes no parameters. GetResponsibilityTypeSet creates an empty
 * set and gives it to DAC.ExecSP with a mapping that sends the first result set to the
 * ResponsibiltyTypes table. The nested table declares two required columns, and the nested row
 * reads and writes them through the table's cached column references. Cloning the set or the table
 * builds new column and table objects, so both Clone overrides follow the base call with InitVars
 * to refresh those references.
 */
using System;
using System.Data;
using System.Data.Common;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The Central responsibility types (partner, manager, ...) offered as mail merge fields.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class CentralResponsibilityTypesTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// The spelling of this name must be the same wherever it is used. The constructor,
        /// InitVars and the mapping target all read this constant, so the loaded rows end up in the
        /// typed table.
        /// </summary>
        public const string RESPONSIBILTYTYPES_TABLE_NAME = "ResponsibiltyTypes";
        public const string COL_ResponsibilityTypeId = "ResponsibilityTypeId";
        public const string COL_Description = "Description";
        #endregion

        /// <summary>
        /// Reference to the only table in the set. The constructor assigns it and InitVars assigns
        /// it again on a clone.
        /// </summary>
        private ResponsibiltyTypesDataTable tableResponsibiltyTypes;

        public CentralResponsibilityTypesTDSet()
        {
            this.DataSetName = "CentralResponsibilityTypesTDSet";
            this.tableResponsibiltyTypes = new ResponsibiltyTypesDataTable();
            base.Tables.Add(this.tableResponsibiltyTypes);
        }

        public ResponsibiltyTypesDataTable ResponsibiltyTypes
        {
            get { return this.tableResponsibiltyTypes; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            CentralResponsibilityTypesTDSet cln = (CentralResponsibilityTypesTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// The lookup is by name, followed by a cast to the typed table. A missing table leaves the
        /// field null and the column references unchanged.
        /// </summary>
        internal void InitVars()
        {
            this.tableResponsibiltyTypes = (ResponsibiltyTypesDataTable)base.Tables[RESPONSIBILTYTYPES_TABLE_NAME];
            if (this.tableResponsibiltyTypes != null)
            {
                this.tableResponsibiltyTypes.InitVars();
            }
        }

        /// <summary>
        /// Returns every Central responsibility type.
        /// </summary>
        public static CentralResponsibilityTypesTDSet GetResponsibilityTypeSet()
        {
            CentralResponsibilityTypesTDSet tdSet = new CentralResponsibilityTypesTDSet();
            try
            {
                // This overload passes no parameter array, since the procedure is called without
                // arguments.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "GN_GetResponsibilityTypes");
            }
            catch (DACException dacEx)
            {
                // The failure is logged at debug level and then rethrown, so the caller sees the
                // exception and never receives a partly loaded set.
                ValnevikLog.Debug("SqlException CentralResponsibilityTypesTDSet.GetResponsibilityTypeSet: " + dacEx.Message);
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
            // "Table" is the name a data adapter gives the first result set. The column mappings
            // keep each result column under its own name.
            return new DataTableMapping[] {
                new DataTableMapping("Table", RESPONSIBILTYTYPES_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_ResponsibilityTypeId, COL_ResponsibilityTypeId),
                    new DataColumnMapping(COL_Description, COL_Description)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// A typed table whose two columns both refuse DBNull. Enumerating it through
        /// TypedTableBase yields ResponsibiltyTypesRow items directly.
        /// </summary>
        public class ResponsibiltyTypesDataTable : TypedTableBase<ResponsibiltyTypesRow>
        {
            private DataColumn columnResponsibilityTypeId;
            private DataColumn columnDescription;

            public ResponsibiltyTypesDataTable()
            {
                this.TableName = RESPONSIBILTYTYPES_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn ResponsibilityTypeIdColumn
            {
                get { return this.columnResponsibilityTypeId; }
            }

            public DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// Indexes into Rows in their current order. An index below 0 or at or above Count
            /// makes Rows throw.
            /// </summary>
            public ResponsibiltyTypesRow this[int index]
            {
                get { return (ResponsibiltyTypesRow)this.Rows[index]; }
            }

            /// <summary>
            /// NewRow goes through NewRowFromBuilder, so the cast always succeeds. The new row
            /// stays detached until AddResponsibiltyTypesRow adds it.
            /// </summary>
            public ResponsibiltyTypesRow NewResponsibiltyTypesRow()
            {
                return (ResponsibiltyTypesRow)this.NewRow();
            }

            public void AddResponsibiltyTypesRow(ResponsibiltyTypesRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ResponsibiltyTypesDataTable cln = (ResponsibiltyTypesDataTable)base.Clone();
                // The copy's column objects differ from the ones held in this table's fields, so
                // InitVars fetches them from the copy by name.
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                // Base DataTable.Clone creates the copy with this method, so the copy keeps this
                // type and the cast in Clone holds.
                return new ResponsibiltyTypesDataTable();
            }

            internal void InitVars()
            {
                this.columnResponsibilityTypeId = base.Columns[COL_ResponsibilityTypeId];
                this.columnDescription = base.Columns[COL_Description];
            }

            private void InitClass()
            {
                // The row properties unbox to int and cast to string, so the column types must
                // stay in step with them. Because DBNull is refused, adding a row that lacks
                // either value throws NoNullAllowedException.
                this.columnResponsibilityTypeId = new DataColumn(COL_ResponsibilityTypeId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnResponsibilityTypeId);
                this.columnDescription = new DataColumn(COL_Description, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                this.columnResponsibilityTypeId.AllowDBNull = false;
                this.columnDescription.AllowDBNull = false;
            }

            /// <summary>
            /// Each row the table creates, including each row loaded from the procedure, comes from
            /// here, so every row has the typed class.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ResponsibiltyTypesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ResponsibiltyTypesRow);
            }
        }

        public class ResponsibiltyTypesRow : DataRow
        {
            private ResponsibiltyTypesDataTable tableResponsibiltyTypes;

            internal ResponsibiltyTypesRow(DataRowBuilder rb) : base(rb)
            {
                // The owning table is stored once so that each property can use its column
                // accessors without casting again.
                this.tableResponsibiltyTypes = (ResponsibiltyTypesDataTable)this.Table;
            }

            public int ResponsibilityTypeId
            {
                // A row whose id has not been set yet holds DBNull, and this unboxing cast then
                // throws InvalidCastException.
                get { return (int)this[this.tableResponsibiltyTypes.ResponsibilityTypeIdColumn]; }
                set { this[this.tableResponsibiltyTypes.ResponsibilityTypeIdColumn] = value; }
            }

            public string Description
            {
                // Reading a description that was never set fails the same way, because DBNull
                // cannot be cast to string.
                get { return (string)this[this.tableResponsibiltyTypes.DescriptionColumn]; }
                set { this[this.tableResponsibiltyTypes.DescriptionColumn] = value; }
            }
        }
        #endregion
    }
}
