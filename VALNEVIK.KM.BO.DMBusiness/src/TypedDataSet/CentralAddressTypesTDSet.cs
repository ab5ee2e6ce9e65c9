/*
 * Loads every Central address type from the DM database into one typed table, which has an extra
 * Sort column that only the caller fills. GetAddressTypesSet builds the set, has DAC fill it
 * through the table and column mapping from GetMapping, and returns it. Any data-access error is
 * logged and rethrown. Sort has no entry in the mapping, so each loaded row keeps its default of 0
 * until the user's ordering is written into it. The set, the table and each row cache table and
 * column references, and Clone rebinds these through InitVars so a copy uses its own objects.
 */
using System;
using System.Data;
using System.Data.Common;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The Central address types offered for the mail merge address precedence. Sort is the
    /// position the user gives a type; it is not read from the database.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class CentralAddressTypesTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// The table constructor, the fill mapping and InitVars all use this name, so they always
        /// refer to the same table.
        /// </summary>
        public const string ADDRESSTYPES_TABLE_NAME = "AddressTypes";
        public const string COL_AddressTypeID = "AddressTypeID";
        public const string COL_AddressTypeDesc = "AddressTypeDesc";
        public const string COL_PrimaryAddressType = "PrimaryAddressType";
        public const string COL_Sort = "Sort";
        #endregion

        /// <summary>
        /// The set's only table, returned by AddressTypes. After a clone it is rebound by InitVars.
        /// </summary>
        private AddressTypesDataTable tableAddressTypes;

        public CentralAddressTypesTDSet()
        {
            this.DataSetName = "CentralAddressTypesTDSet";
            this.tableAddressTypes = new AddressTypesDataTable();
            base.Tables.Add(this.tableAddressTypes);
        }

        public AddressTypesDataTable AddressTypes
        {
            get { return this.tableAddressTypes; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            CentralAddressTypesTDSet cln = (CentralAddressTypesTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Rebinds the table by name. If the table is missing, the field becomes null and the
        /// column rebinding is skipped. A table of that name of another type makes the cast throw.
        /// </summary>
        internal void InitVars()
        {
            this.tableAddressTypes = (AddressTypesDataTable)base.Tables[ADDRESSTYPES_TABLE_NAME];
            if (this.tableAddressTypes != null)
            {
                this.tableAddressTypes.InitVars();
            }
        }

        /// <summary>
        /// Returns every Central address type.
        /// </summary>
        public static CentralAddressTypesTDSet GetAddressTypesSet()
        {
            // The set is created first so that the fill lands in the typed table, where Sort and
            // the defaults already exist.
            CentralAddressTypesTDSet tdSet = new CentralAddressTypesTDSet();
            try
            {
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "GN_GetAddressTypes");
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException CentralAddressTypesTDSet.GetAddressTypesSet: " + dacEx.Message);
                // The error is logged and rethrown, so a failed load reaches the caller instead of
                // returning an empty set.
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
            // The three database columns are mapped by identical names. PrimaryAddressType lands
            // in a bool column, so the procedure's value must be one that DataTable can store as
            // bool.
            return new DataTableMapping[] {
                new DataTableMapping("Table", ADDRESSTYPES_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_AddressTypeID, COL_AddressTypeID),
                    new DataColumnMapping(COL_AddressTypeDesc, COL_AddressTypeDesc),
                    new DataColumnMapping(COL_PrimaryAddressType, COL_PrimaryAddressType)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// CreateInstance and NewRowFromBuilder make DataTable build this type and AddressTypesRow,
        /// which the casts in Clone, the indexer and NewAddressTypesRow rely on.
        /// </summary>
        public class AddressTypesDataTable : TypedTableBase<AddressTypesRow>
        {
            private DataColumn columnAddressTypeID;
            private DataColumn columnAddressTypeDesc;
            private DataColumn columnPrimaryAddressType;
            private DataColumn columnSort;

            public AddressTypesDataTable()
            {
                this.TableName = ADDRESSTYPES_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn AddressTypeIDColumn
            {
                get { return this.columnAddressTypeID; }
            }

            public DataColumn AddressTypeDescColumn
            {
                get { return this.columnAddressTypeDesc; }
            }

            public DataColumn PrimaryAddressTypeColumn
            {
                get { return this.columnPrimaryAddressType; }
            }

            public DataColumn SortColumn
            {
                get { return this.columnSort; }
            }

            /// <summary>
            /// Same as Rows.Count, so rows marked Deleted are counted until AcceptChanges removes
            /// them.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public AddressTypesRow this[int index]
            {
                get { return (AddressTypesRow)this.Rows[index]; }
            }

            /// <summary>
            /// The new row is detached. PrimaryAddressType starts as false and Sort as 0, but the
            /// id and description are DBNull and must be set before AddAddressTypesRow, or the add
            /// throws.
            /// </summary>
            public AddressTypesRow NewAddressTypesRow()
            {
                return (AddressTypesRow)this.NewRow();
            }

            /// <summary>
            /// Rows.Add checks AllowDBNull, so a row with a missing id or description is rejected
            /// here.
            /// </summary>
            public void AddAddressTypesRow(AddressTypesRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                AddressTypesDataTable cln = (AddressTypesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new AddressTypesDataTable();
            }

            /// <summary>
            /// Fetches all four columns by name from the cloned schema, including Sort, which the
            /// fill mapping never names.
            /// </summary>
            internal void InitVars()
            {
                this.columnAddressTypeID = base.Columns[COL_AddressTypeID];
                this.columnAddressTypeDesc = base.Columns[COL_AddressTypeDesc];
                this.columnPrimaryAddressType = base.Columns[COL_PrimaryAddressType];
                this.columnSort = base.Columns[COL_Sort];
            }

            private void InitClass()
            {
                this.columnAddressTypeID = new DataColumn(COL_AddressTypeID, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAddressTypeID);
                this.columnAddressTypeDesc = new DataColumn(COL_AddressTypeDesc, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnAddressTypeDesc);
                this.columnPrimaryAddressType = new DataColumn(COL_PrimaryAddressType, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnPrimaryAddressType);
                this.columnSort = new DataColumn(COL_Sort, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnSort);
                // Every column rejects DBNull. The two columns with defaults can be left unset on
                // a new row, but the id and description cannot.
                this.columnAddressTypeID.AllowDBNull = false;
                this.columnAddressTypeDesc.AllowDBNull = false;
                this.columnPrimaryAddressType.AllowDBNull = false;
                this.columnPrimaryAddressType.DefaultValue = false;
                this.columnSort.AllowDBNull = false;
                // Zero is the Sort of any type the user has not yet positioned, so all such rows
                // tie at 0.
                this.columnSort.DefaultValue = 0;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AddressTypesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(AddressTypesRow);
            }
        }

        public class AddressTypesRow : DataRow
        {
            private AddressTypesDataTable tableAddressTypes;

            internal AddressTypesRow(DataRowBuilder rb) : base(rb)
            {
                // Rows come only from this table's NewRowFromBuilder, so the cast holds, and each
                // property finds its column through this reference.
                this.tableAddressTypes = (AddressTypesDataTable)this.Table;
            }

            public int AddressTypeID
            {
                get { return (int)this[this.tableAddressTypes.AddressTypeIDColumn]; }
                set { this[this.tableAddressTypes.AddressTypeIDColumn] = value; }
            }

            public string AddressTypeDesc
            {
                get { return (string)this[this.tableAddressTypes.AddressTypeDescColumn]; }
                set { this[this.tableAddressTypes.AddressTypeDescColumn] = value; }
            }

            public bool PrimaryAddressType
            {
                // The value comes from the procedure on fill, or is false on a row built in code.
                get { return (bool)this[this.tableAddressTypes.PrimaryAddressTypeColumn]; }
                set { this[this.tableAddressTypes.PrimaryAddressTypeColumn] = value; }
            }

            /// <summary>
            /// The caller writes the user's position for the type here. GetAddressTypesSet never
            /// sets it, so loaded rows read 0 until then.
            /// </summary>
            public int Sort
            {
                get { return (int)this[this.tableAddressTypes.SortColumn]; }
                set { this[this.tableAddressTypes.SortColumn] = value; }
            }
        }
        #endregion
    }
}
