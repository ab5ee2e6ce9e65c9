/*
 * Holds filing cabinets in a typed table of id, name and archived and active flags, filled from
 * stored procedures. Each static loader creates an empty set, asks the data layer for the
 * procedure's parameters and fills them by position. It then runs the procedure so that its first
 * result set flows through GetMapping into the typed table. A data layer failure is written to the
 * debug log and rethrown. The employee loader also reads the employee's default cabinet setting
 * after the fill, and lookups go through the table's primary key on FilingCabinetId.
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
    /// The Document Manager filing cabinets (id and name), either all of them or those an employee can
    /// use.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class DMGetFilingCabAllTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// These names tie together the column mapping, the typed columns built in InitClass and
        /// the lookups in InitVars; the procedures must return columns with these exact names for
        /// the mapping to reach them.
        /// </summary>
        public const string FILINGCAB_TABLE_NAME = "dtGetFilingCabAll";
        public const string COL_FilingCabinetId = "FilingCabinetId";
        public const string COL_Name = "Name";
        public const string COL_IsArchived = "IsArchived";
        public const string COL_IsActive = "IsActive";
        #endregion

        /// <summary>
        /// Cached reference to the set's only table; the typed accessor reads it, so it must point
        /// at the table inside this set's Tables.
        /// </summary>
        private dtGetFilingCabAllDataTable tabledtGetFilingCabAll;

        public DMGetFilingCabAllTDSet()
        {
            this.DataSetName = "DMGetFilingCabAllTDSet";
            this.tabledtGetFilingCabAll = new dtGetFilingCabAllDataTable();
            // Adding the table to Tables is what lets InitVars find it again by
            // FILINGCAB_TABLE_NAME after a clone.
            base.Tables.Add(this.tabledtGetFilingCabAll);
        }

        public dtGetFilingCabAllDataTable dtGetFilingCabAll
        {
            get { return this.tabledtGetFilingCabAll; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            DMGetFilingCabAllTDSet cln = (DMGetFilingCabAllTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // The cast yields null when no table of that name exists, which is why the column
            // rebinding below is guarded.
            this.tabledtGetFilingCabAll = (dtGetFilingCabAllDataTable)base.Tables[FILINGCAB_TABLE_NAME];
            if (this.tabledtGetFilingCabAll != null)
            {
                this.tabledtGetFilingCabAll.InitVars();
            }
        }

        /// <summary>
        /// Returns the filing cabinets; archived and inactive ones only when asked for.
        /// </summary>
        public static DMGetFilingCabAllTDSet GetAllDMFilingCabinets(bool bIncludeArchived, bool bIncludeInactive)
        {
            DMGetFilingCabAllTDSet tdSet = new DMGetFilingCabAllTDSet();
            try
            {
                // The parameters are filled by index, so index 0 must be the archived flag and
                // index 1 the inactive flag in the order the parameter set comes back.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetAllFilingCabinets");
                parameters[0].Value = bIncludeArchived;
                parameters[1].Value = bIncludeInactive;
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetAllFilingCabinets", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DMGetFilingCabAllTDSet.GetAllDMFilingCabinets: " + dacEx.Message);
                // Only DACException is caught; it is logged and rethrown, so a failed fetch
                // reaches the caller as an exception rather than as an empty set.
                throw dacEx;
            }
            return tdSet;
        }

        /// <summary>
        /// Returns the filing cabinets the employee's security lets him read; archived and inactive ones
        /// only when asked for. The employee's default filing cabinet setting is given back in
        /// defaultFilingCabinetId (0 when none is set).
        /// </summary>
        public static DMGetFilingCabAllTDSet GetDMFilingCabinetListAll(BePrimaryKey employeeId, bool bIncludeArchived, bool bIncludeInactive, ref int defaultFilingCabinetId)
        {
            DMGetFilingCabAllTDSet tdSet = new DMGetFilingCabAllTDSet();
            try
            {
                // Same pattern as the other loader, with the employee id at index 0 and the two
                // flags moved to indexes 1 and 2.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetEmployeeFilingCabinetList");
                parameters[0].Value = employeeId.ToInt();
                parameters[1].Value = bIncludeArchived;
                parameters[2].Value = bIncludeInactive;
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetEmployeeFilingCabinetList", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DMGetFilingCabAllTDSet.GetDMFilingCabinetListAll: " + dacEx.Message);
                throw dacEx;
            }
            // The setting is read only after the fetch succeeds and outside the try, so its
            // failures are not logged here. It is not checked against the fetched rows, so the id
            // may name a cabinet not in the set, and GetFilingCabinetRow then returns null for it.
            defaultFilingCabinetId = new BePrimaryKey(DMEmployeeSetting.GeKeyValue(employeeId, DMEmployeeSetting.DEFAULT_FILING_CABINET)).ToInt();
            return tdSet;
        }

        /// <summary>
        /// The row of the filing cabinet, or null when it is not in the set.
        /// </summary>
        public dtGetFilingCabAllRow GetFilingCabinetRow(BePrimaryKey filingCabinetId)
        {
            // Find works only because InitClass makes FilingCabinetId the primary key; ToInt turns
            // the key into the int the column holds.
            return this.dtGetFilingCabAll.FindByFilingCabinetId(filingCabinetId.ToInt());
        }

        /// <summary>
        /// The name of the filing cabinet, or an empty string when it is not in the set.
        /// </summary>
        public string GetFilingCabinetName(BePrimaryKey filingCabinetId)
        {
            dtGetFilingCabAllRow row = GetFilingCabinetRow(filingCabinetId);
            return row == null ? string.Empty : row.Name;
        }

        /// <summary>
        /// Result set n of the procedure (Table, Table1, ...) goes to the typed table; each result column
        /// is mapped to the column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            // Only source table Table, the first result set, is mapped; each source column name
            // equals its target name, so a renamed result column would not reach the typed column.
            return new DataTableMapping[] {
                new DataTableMapping("Table", FILINGCAB_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_FilingCabinetId, COL_FilingCabinetId),
                    new DataColumnMapping(COL_Name, COL_Name),
                    new DataColumnMapping(COL_IsArchived, COL_IsArchived),
                    new DataColumnMapping(COL_IsActive, COL_IsActive)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// Typed table with one cached DataColumn field per column: InitClass creates the columns
        /// once in the constructor, and InitVars rebinds the fields by name when a copy is made
        /// through Clone.
        /// </summary>
        public class dtGetFilingCabAllDataTable : TypedTableBase<dtGetFilingCabAllRow>
        {
            private DataColumn columnFilingCabinetId;
            private DataColumn columnName;
            private DataColumn columnIsArchived;
            private DataColumn columnIsActive;

            public dtGetFilingCabAllDataTable()
            {
                this.TableName = FILINGCAB_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn FilingCabinetIdColumn
            {
                get { return this.columnFilingCabinetId; }
            }

            public DataColumn NameColumn
            {
                get { return this.columnName; }
            }

            public DataColumn IsArchivedColumn
            {
                get { return this.columnIsArchived; }
            }

            public DataColumn IsActiveColumn
            {
                get { return this.columnIsActive; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// The cast holds because NewRowFromBuilder makes every row of this table a
            /// dtGetFilingCabAllRow; an index out of range throws from Rows.
            /// </summary>
            public dtGetFilingCabAllRow this[int index]
            {
                get { return (dtGetFilingCabAllRow)this.Rows[index]; }
            }

            public dtGetFilingCabAllRow NewdtGetFilingCabAllRow()
            {
                return (dtGetFilingCabAllRow)this.NewRow();
            }

            public void AdddtGetFilingCabAllRow(dtGetFilingCabAllRow row)
            {
                // Adding enforces the schema: a repeated FilingCabinetId raises a
                // ConstraintException and a missing Name a NoNullAllowedException.
                this.Rows.Add(row);
            }

            public dtGetFilingCabAllRow FindByFilingCabinetId(int FilingCabinetId)
            {
                return (dtGetFilingCabAllRow)this.Rows.Find(new object[] { FilingCabinetId });
            }

            public override DataTable Clone()
            {
                // Without InitVars the copy's column fields would still point at this table's
                // columns, and the copy's row properties would look up columns of the wrong table.
                dtGetFilingCabAllDataTable cln = (dtGetFilingCabAllDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                // The base Clone creates the copy through this method, so the copy is again a
                // typed table.
                return new dtGetFilingCabAllDataTable();
            }

            internal void InitVars()
            {
                this.columnFilingCabinetId = base.Columns[COL_FilingCabinetId];
                this.columnName = base.Columns[COL_Name];
                this.columnIsArchived = base.Columns[COL_IsArchived];
                this.columnIsActive = base.Columns[COL_IsActive];
            }

            private void InitClass()
            {
                this.columnFilingCabinetId = new DataColumn(COL_FilingCabinetId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnFilingCabinetId);
                this.columnName = new DataColumn(COL_Name, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                this.columnIsArchived = new DataColumn(COL_IsArchived, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsArchived);
                this.columnIsActive = new DataColumn(COL_IsActive, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsActive);
                // All four columns reject DBNull, so every row added to the table must carry a
                // value in each. The two flag defaults fill rows built in code: a new row given
                // only id 5 and name A reads IsArchived false and IsActive true.
                this.columnFilingCabinetId.AllowDBNull = false;
                this.columnName.AllowDBNull = false;
                this.columnIsArchived.AllowDBNull = false;
                this.columnIsArchived.DefaultValue = false;
                this.columnIsActive.AllowDBNull = false;
                this.columnIsActive.DefaultValue = true;
                // The second argument makes this the primary key, which Rows.Find needs; without
                // it FindByFilingCabinetId would throw MissingPrimaryKeyException.
                this.Constraints.Add(new UniqueConstraint(new DataColumn[] { this.columnFilingCabinetId }, true));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new dtGetFilingCabAllRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(dtGetFilingCabAllRow);
            }
        }

        /// <summary>
        /// Typed row whose properties read and write through the column fields of its own table.
        /// </summary>
        public class dtGetFilingCabAllRow : DataRow
        {
            private dtGetFilingCabAllDataTable tabledtGetFilingCabAll;

            internal dtGetFilingCabAllRow(DataRowBuilder rb) : base(rb)
            {
                // The builder has already bound the row to its table, so the cast gives the typed
                // table whose column fields the properties use.
                this.tabledtGetFilingCabAll = (dtGetFilingCabAllDataTable)this.Table;
            }

            public int FilingCabinetId
            {
                // The getters cast without a DBNull check, so reading FilingCabinetId or Name of a
                // new row before they are set throws InvalidCastException.
                get { return (int)this[this.tabledtGetFilingCabAll.FilingCabinetIdColumn]; }
                set { this[this.tabledtGetFilingCabAll.FilingCabinetIdColumn] = value; }
            }

            public string Name
            {
                get { return (string)this[this.tabledtGetFilingCabAll.NameColumn]; }
                set { this[this.tabledtGetFilingCabAll.NameColumn] = value; }
            }

            public bool IsArchived
            {
                get { return (bool)this[this.tabledtGetFilingCabAll.IsArchivedColumn]; }
                set { this[this.tabledtGetFilingCabAll.IsArchivedColumn] = value; }
            }

            public bool IsActive
            {
                get { return (bool)this[this.tabledtGetFilingCabAll.IsActiveColumn]; }
                set { this[this.tabledtGetFilingCabAll.IsActiveColumn] = value; }
            }
        }
        #endregion
    }
}
