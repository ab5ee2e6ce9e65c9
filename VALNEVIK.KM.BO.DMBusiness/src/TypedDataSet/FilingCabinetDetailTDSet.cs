/*
 * Loads one filing cabinet through the stored procedure DM_pGetFilingCabinetDetail into two typed
 * tables. Detail holds the cabinet's name and flags; Security holds one row per linked security
 * group with five boolean rights and a group name. GetFilingCabinetDetail fills both tables in one
 * call, and GetMapping sends the first result set to Detail and the second to Security.
 * CheckIfAnySecurityGroupHasFullAccessRight inspects the loaded Security rows. DetailTableAdapter
 * reuses the same load but returns only the Detail table. Clone and InitVars find both tables and
 * their columns again by name in a copy.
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
    /// One filing cabinet: its detail row and the security groups linked to it with their rights.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class FilingCabinetDetailTDSet : DataSet
    {
        #region Constants
        public const string DETAIL_TABLE_NAME = "Detail";
        public const string SECURITY_TABLE_NAME = "Security";

        public const string COL_FilingCabinetId = "FilingCabinetId";
        public const string COL_FilingCabinetName = "FilingCabinetName";
        public const string COL_IsArchived = "IsArchived";
        public const string COL_IsActive = "IsActive";
        public const string COL_HasAssignment = "HasAssignment";
        public const string COL_IsAssignmentMandatory = "IsAssignmentMandatory";

        public const string COL_SecurityGroupId = "SecurityGroupId";
        public const string COL_CanRead = "CanRead";
        public const string COL_CanEdit = "CanEdit";
        public const string COL_CanDelete = "CanDelete";
        public const string COL_CanArchive = "CanArchive";
        public const string COL_CanCreate = "CanCreate";
        public const string COL_GroupName = "GroupName";
        #endregion

        /// <summary>
        /// Cached references to the two tables. InitClass sets them and InitVars refreshes both.
        /// </summary>
        private DetailDataTable tableDetail;
        private SecurityDataTable tableSecurity;

        public FilingCabinetDetailTDSet()
        {
            // The two tables are created between BeginInit and EndInit, the DataSet's
            // ISupportInitialize pair.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public DetailDataTable Detail
        {
            get { return this.tableDetail; }
        }

        public SecurityDataTable Security
        {
            get { return this.tableSecurity; }
        }

        public override DataSet Clone()
        {
            // Rebinds both table fields, and through them every column field, to the tables the
            // copy holds.
            FilingCabinetDetailTDSet cln = (FilingCabinetDetailTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // Each table is looked up by its own name constant, so a missing table leaves only its
            // own field null.
            this.tableDetail = (DetailDataTable)base.Tables[DETAIL_TABLE_NAME];
            if (this.tableDetail != null)
            {
                this.tableDetail.InitVars();
            }
            this.tableSecurity = (SecurityDataTable)base.Tables[SECURITY_TABLE_NAME];
            if (this.tableSecurity != null)
            {
                this.tableSecurity.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "FilingCabinetDetailTDSet";
            // Detail is added before Security, but the mapping, not this order, decides which
            // result set fills which table.
            this.tableDetail = new DetailDataTable();
            base.Tables.Add(this.tableDetail);
            this.tableSecurity = new SecurityDataTable();
            base.Tables.Add(this.tableSecurity);
        }

        #region Methods
        /// <summary>
        /// Returns the cabinet's detail row (first result set) and its security groups (second).
        /// </summary>
        public static FilingCabinetDetailTDSet GetFilingCabinetDetail(BePrimaryKey filingCabinetId)
        {
            // A new set is made on each call, so nothing from an earlier cabinet remains.
            FilingCabinetDetailTDSet tdSet = new FilingCabinetDetailTDSet();
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetFilingCabinetDetail");
                // Only the first parameter is set, by position, with the cabinet id.
                parameters[0].Value = filingCabinetId.ToInt();
                // One call fills both tables, because the mapping covers the procedure's first and
                // second result sets.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetFilingCabinetDetail", parameters);
            }
            catch (DACException dacEx)
            {
                // Only a DACException is logged. The bare throw rethrows it with its stack trace,
                // and any other exception passes through without logging.
                ValnevikLog.Debug("SqlException FilingCabinetDetailTDSet.GetFilingCabinetDetail: " + dacEx.Message);
                throw;
            }
            return tdSet;
        }

        /// <summary>
        /// True when at least one linked group holds all five rights.
        /// </summary>
        public bool CheckIfAnySecurityGroupHasFullAccessRight()
        {
            // Each group is judged on its own. One group with read, edit, delete and archive plus
            // another group with create do not add up to full access. An empty Security table
            // gives false.
            foreach (SecurityRow row in this.Security)
            {
                // && stops at the first false right, so a group without read is rejected without
                // reading its other four columns.
                if (row.CanRead && row.CanEdit && row.CanDelete && row.CanArchive && row.CanCreate)
                {
                    return true;
                }
            }
            return false;
        }

        private static DataTableMapping[] GetMapping()
        {
            // "Table" and "Table1" are the names ADO.NET gives a command's first and second result
            // sets. The procedure must therefore return the detail row before the security rows
            // for each to reach the right table.
            return new DataTableMapping[] {
                new DataTableMapping("Table", DETAIL_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_FilingCabinetId, COL_FilingCabinetId),
                    new DataColumnMapping(COL_FilingCabinetName, COL_FilingCabinetName),
                    new DataColumnMapping(COL_IsArchived, COL_IsArchived),
                    new DataColumnMapping(COL_IsActive, COL_IsActive),
                    new DataColumnMapping(COL_HasAssignment, COL_HasAssignment),
                    new DataColumnMapping(COL_IsAssignmentMandatory, COL_IsAssignmentMandatory)
                }),
                new DataTableMapping("Table1", SECURITY_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_SecurityGroupId, COL_SecurityGroupId),
                    new DataColumnMapping(COL_CanRead, COL_CanRead),
                    new DataColumnMapping(COL_CanEdit, COL_CanEdit),
                    new DataColumnMapping(COL_CanDelete, COL_CanDelete),
                    new DataColumnMapping(COL_CanArchive, COL_CanArchive),
                    new DataColumnMapping(COL_CanCreate, COL_CanCreate),
                    new DataColumnMapping(COL_GroupName, COL_GroupName)
                })
            };
        }
        #endregion

        #region Nested Class
        public class DetailDataTable : TypedTableBase<DetailRow>
        {
            private DataColumn columnFilingCabinetId;
            private DataColumn columnFilingCabinetName;
            private DataColumn columnIsArchived;
            private DataColumn columnIsActive;
            private DataColumn columnHasAssignment;
            private DataColumn columnIsAssignmentMandatory;

            public DetailDataTable()
            {
                this.TableName = DETAIL_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn FilingCabinetIdColumn { get { return this.columnFilingCabinetId; } }
            public DataColumn FilingCabinetNameColumn { get { return this.columnFilingCabinetName; } }
            public DataColumn IsArchivedColumn { get { return this.columnIsArchived; } }
            public DataColumn IsActiveColumn { get { return this.columnIsActive; } }
            public DataColumn HasAssignmentColumn { get { return this.columnHasAssignment; } }
            public DataColumn IsAssignmentMandatoryColumn { get { return this.columnIsAssignmentMandatory; } }

            /// <summary>
            /// Includes rows marked Deleted until AcceptChanges, as Rows.Count does.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DetailRow this[int index]
            {
                get { return (DetailRow)this.Rows[index]; }
            }

            /// <summary>
            /// A Detail table cloned on its own gets the same column rebind as the set's Clone.
            /// </summary>
            public override DataTable Clone()
            {
                DetailDataTable cln = (DetailDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes the base Clone produce a DetailDataTable, which the cast in Clone depends on.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new DetailDataTable();
            }

            internal void InitVars()
            {
                this.columnFilingCabinetId = base.Columns[COL_FilingCabinetId];
                this.columnFilingCabinetName = base.Columns[COL_FilingCabinetName];
                this.columnIsArchived = base.Columns[COL_IsArchived];
                this.columnIsActive = base.Columns[COL_IsActive];
                this.columnHasAssignment = base.Columns[COL_HasAssignment];
                this.columnIsAssignmentMandatory = base.Columns[COL_IsAssignmentMandatory];
            }

            private void InitClass()
            {
                // Columns are added in a fixed order, and InitVars later finds them by name.
                this.columnFilingCabinetId = new DataColumn(COL_FilingCabinetId, typeof(int));
                base.Columns.Add(this.columnFilingCabinetId);
                this.columnFilingCabinetName = new DataColumn(COL_FilingCabinetName, typeof(string));
                base.Columns.Add(this.columnFilingCabinetName);
                this.columnIsArchived = new DataColumn(COL_IsArchived, typeof(bool));
                base.Columns.Add(this.columnIsArchived);
                this.columnIsActive = new DataColumn(COL_IsActive, typeof(bool));
                base.Columns.Add(this.columnIsActive);
                this.columnHasAssignment = new DataColumn(COL_HasAssignment, typeof(bool));
                base.Columns.Add(this.columnHasAssignment);
                this.columnIsAssignmentMandatory = new DataColumn(COL_IsAssignmentMandatory, typeof(bool));
                base.Columns.Add(this.columnIsAssignmentMandatory);
                // Only IsActive may be null; it reads as active then.
                this.columnFilingCabinetId.AllowDBNull = false;
                this.columnFilingCabinetName.AllowDBNull = false;
                this.columnIsArchived.AllowDBNull = false;
                this.columnHasAssignment.AllowDBNull = false;
                this.columnIsAssignmentMandatory.AllowDBNull = false;
            }

            /// <summary>
            /// Rows created by this table, including rows added during a fill, are DetailRow
            /// objects, so the casts in the indexer hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DetailRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DetailRow);
            }
        }

        public class SecurityDataTable : TypedTableBase<SecurityRow>
        {
            private DataColumn columnSecurityGroupId;
            private DataColumn columnCanRead;
            private DataColumn columnCanEdit;
            private DataColumn columnCanDelete;
            private DataColumn columnCanArchive;
            private DataColumn columnCanCreate;
            private DataColumn columnGroupName;

            public SecurityDataTable()
            {
                this.TableName = SECURITY_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn SecurityGroupIdColumn { get { return this.columnSecurityGroupId; } }
            public DataColumn CanReadColumn { get { return this.columnCanRead; } }
            public DataColumn CanEditColumn { get { return this.columnCanEdit; } }
            public DataColumn CanDeleteColumn { get { return this.columnCanDelete; } }
            public DataColumn CanArchiveColumn { get { return this.columnCanArchive; } }
            public DataColumn CanCreateColumn { get { return this.columnCanCreate; } }
            public DataColumn GroupNameColumn { get { return this.columnGroupName; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public SecurityRow this[int index]
            {
                get { return (SecurityRow)this.Rows[index]; }
            }

            /// <summary>
            /// ItemArray fills the values by position, so their order must match the order
            /// InitClass adds the columns: the id, then CanRead, CanEdit, CanDelete, CanArchive,
            /// CanCreate, then the name.
            /// </summary>
            public SecurityRow AddSecurityRow(int SecurityGroupId, bool CanRead, bool CanEdit, bool CanDelete, bool CanArchive, bool CanCreate, string GroupName)
            {
                SecurityRow row = (SecurityRow)this.NewRow();
                row.ItemArray = new object[] { SecurityGroupId, CanRead, CanEdit, CanDelete, CanArchive, CanCreate, GroupName };
                this.Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Rows.Remove drops the row outright instead of marking it Deleted, so no pending
            /// change is left for AcceptChanges or an update to see.
            /// </summary>
            public void RemoveSecurityRow(SecurityRow row)
            {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// A Security table cloned on its own rebinds its seven column fields through InitVars.
            /// </summary>
            public override DataTable Clone()
            {
                SecurityDataTable cln = (SecurityDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes the base Clone produce a SecurityDataTable, which the cast in Clone depends
            /// on.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new SecurityDataTable();
            }

            internal void InitVars()
            {
                this.columnSecurityGroupId = base.Columns[COL_SecurityGroupId];
                this.columnCanRead = base.Columns[COL_CanRead];
                this.columnCanEdit = base.Columns[COL_CanEdit];
                this.columnCanDelete = base.Columns[COL_CanDelete];
                this.columnCanArchive = base.Columns[COL_CanArchive];
                this.columnCanCreate = base.Columns[COL_CanCreate];
                this.columnGroupName = base.Columns[COL_GroupName];
            }

            private void InitClass()
            {
                this.columnSecurityGroupId = new DataColumn(COL_SecurityGroupId, typeof(int));
                base.Columns.Add(this.columnSecurityGroupId);
                this.columnCanRead = new DataColumn(COL_CanRead, typeof(bool));
                base.Columns.Add(this.columnCanRead);
                this.columnCanEdit = new DataColumn(COL_CanEdit, typeof(bool));
                base.Columns.Add(this.columnCanEdit);
                this.columnCanDelete = new DataColumn(COL_CanDelete, typeof(bool));
                base.Columns.Add(this.columnCanDelete);
                this.columnCanArchive = new DataColumn(COL_CanArchive, typeof(bool));
                base.Columns.Add(this.columnCanArchive);
                this.columnCanCreate = new DataColumn(COL_CanCreate, typeof(bool));
                base.Columns.Add(this.columnCanCreate);
                this.columnGroupName = new DataColumn(COL_GroupName, typeof(string));
                base.Columns.Add(this.columnGroupName);
                // Every Security column except GroupName refuses DBNull, so the rights getters can
                // cast directly, and only GroupName guards its cast.
                this.columnSecurityGroupId.AllowDBNull = false;
                this.columnCanRead.AllowDBNull = false;
                this.columnCanEdit.AllowDBNull = false;
                this.columnCanDelete.AllowDBNull = false;
                this.columnCanArchive.AllowDBNull = false;
                this.columnCanCreate.AllowDBNull = false;
            }

            /// <summary>
            /// Makes every row this table creates a SecurityRow, which the casts in the indexer, in
            /// AddSecurityRow and in the rights check depend on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SecurityRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(SecurityRow);
            }
        }

        public class DetailRow : DataRow
        {
            private DetailDataTable tableDetail;

            internal DetailRow(DataRowBuilder rb)
                : base(rb)
            {
                // Caches the owning typed table, so each property reaches its column without a
                // lookup by name.
                this.tableDetail = (DetailDataTable)this.Table;
            }

            /// <summary>
            /// This and the other columns that refuse DBNull are cast directly; the AllowDBNull
            /// settings in InitClass keep DBNull out of them.
            /// </summary>
            public int FilingCabinetId
            {
                get { return (int)this[this.tableDetail.FilingCabinetIdColumn]; }
                set { this[this.tableDetail.FilingCabinetIdColumn] = value; }
            }

            public string FilingCabinetName
            {
                get { return (string)this[this.tableDetail.FilingCabinetNameColumn]; }
                set { this[this.tableDetail.FilingCabinetNameColumn] = value; }
            }

            public bool IsArchived
            {
                get { return (bool)this[this.tableDetail.IsArchivedColumn]; }
                set { this[this.tableDetail.IsArchivedColumn] = value; }
            }

            /// <summary>
            /// IsActive is the one Detail column that accepts DBNull. Casting DBNull to bool raises
            /// InvalidCastException, which the getter rethrows as StrongTypingException with the
            /// original as its inner exception. Call IsIsActiveNull before reading.
            /// </summary>
            public bool IsActive
            {
                get
                {
                    try
                    {
                        return (bool)this[this.tableDetail.IsActiveColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'IsActive' in table 'Detail' is DBNull.", e);
                    }
                }
                set { this[this.tableDetail.IsActiveColumn] = value; }
            }

            public bool HasAssignment
            {
                get { return (bool)this[this.tableDetail.HasAssignmentColumn]; }
                set { this[this.tableDetail.HasAssignmentColumn] = value; }
            }

            public bool IsAssignmentMandatory
            {
                get { return (bool)this[this.tableDetail.IsAssignmentMandatoryColumn]; }
                set { this[this.tableDetail.IsAssignmentMandatoryColumn] = value; }
            }

            /// <summary>
            /// The only null test on DetailRow, matching its one nullable column.
            /// </summary>
            public bool IsIsActiveNull()
            {
                return this.IsNull(this.tableDetail.IsActiveColumn);
            }
        }

        public class SecurityRow : DataRow
        {
            private SecurityDataTable tableSecurity;

            internal SecurityRow(DataRowBuilder rb)
                : base(rb)
            {
                // Caches the owning Security table for the property accessors.
                this.tableSecurity = (SecurityDataTable)this.Table;
            }

            public int SecurityGroupId
            {
                get { return (int)this[this.tableSecurity.SecurityGroupIdColumn]; }
                set { this[this.tableSecurity.SecurityGroupIdColumn] = value; }
            }

            public bool CanRead
            {
                get { return (bool)this[this.tableSecurity.CanReadColumn]; }
                set { this[this.tableSecurity.CanReadColumn] = value; }
            }

            public bool CanEdit
            {
                get { return (bool)this[this.tableSecurity.CanEditColumn]; }
                set { this[this.tableSecurity.CanEditColumn] = value; }
            }

            public bool CanDelete
            {
                get { return (bool)this[this.tableSecurity.CanDeleteColumn]; }
                set { this[this.tableSecurity.CanDeleteColumn] = value; }
            }

            public bool CanArchive
            {
                get { return (bool)this[this.tableSecurity.CanArchiveColumn]; }
                set { this[this.tableSecurity.CanArchiveColumn] = value; }
            }

            public bool CanCreate
            {
                get { return (bool)this[this.tableSecurity.CanCreateColumn]; }
                set { this[this.tableSecurity.CanCreateColumn] = value; }
            }

            /// <summary>
            /// Casting DBNull to string fails the same way, so reading a group with no name throws
            /// StrongTypingException.
            /// </summary>
            public string GroupName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableSecurity.GroupNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'GroupName' in table 'Security' is DBNull.", e);
                    }
                }
                set { this[this.tableSecurity.GroupNameColumn] = value; }
            }
        }
        #endregion
    }
}

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet.FilingCabinetDetailTDSetTableAdapters
{
    /// <summary>
    /// Reads the Detail table of one filing cabinet.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class DetailTableAdapter : System.ComponentModel.Component
    {
        /// <summary>
        /// Runs the whole procedure on every call, so the Security rows are loaded as well. They
        /// remain reachable through the DataSet property of the returned table.
        /// </summary>
        public FilingCabinetDetailTDSet.DetailDataTable GetData(VALNEVIK.KM.Lib.Core.BePrimaryKey filingCabinetId)
        {
            return FilingCabinetDetailTDSet.GetFilingCabinetDetail(filingCabinetId).Detail;
        }
    }
}
