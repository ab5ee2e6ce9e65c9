/*
 * Loads and saves the custom security of one document, meaning which security groups have which
 * rights on it, through a typed DataSet with a single Security table. GetDocumentSecurity fills a
 * new set from DM_pGetDocumentSecurity by document id. AddCustomDocumentSecurityToDB goes the
 * other way: it walks the rows of a set and calls DM_pLinkSecurityGroupToDocument once per row. As
 * in the other typed sets, the table caches its column references and the rows read through them,
 * so InitVars has to run after cloning.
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
    /// The custom security of one document: the security groups given rights on it.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DocumentSecurityTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// The table name is used as the DataTable name, as the mapping target in GetMapping, and
        /// as the lookup key in InitVars.
        /// </summary>
        public const string SECURITY_TABLE_NAME = "Security";

        /// <summary>
        /// Each column name must equal a column returned by DM_pGetDocumentSecurity, because
        /// GetMapping maps source columns by the same names.
        /// </summary>
        public const string COL_SecurityGroupId = "SecurityGroupId";
        public const string COL_CanRead = "CanRead";
        public const string COL_CanEdit = "CanEdit";
        public const string COL_CanDelete = "CanDelete";
        public const string COL_CanArchive = "CanArchive";
        public const string COL_CanCreate = "CanCreate";
        public const string COL_GroupName = "GroupName";
        #endregion

        /// <summary>
        /// InitClass sets this cached table, and InitVars sets it again after a clone.
        /// </summary>
        private SecurityDataTable tableSecurity;

        public DocumentSecurityTDSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public SecurityDataTable Security
        {
            get { return this.tableSecurity; }
        }

        public override DataSet Clone()
        {
            // base.Clone gives a new set with the copied schema. InitVars then points the typed
            // field at the clone's own Security table.
            DocumentSecurityTDSet cln = (DocumentSecurityTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // If no table has this name, the field becomes null and the column refresh is skipped.
            this.tableSecurity = (SecurityDataTable)base.Tables[SECURITY_TABLE_NAME];
            if (this.tableSecurity != null)
            {
                this.tableSecurity.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "DocumentSecurityTDSet";
            this.tableSecurity = new SecurityDataTable();
            base.Tables.Add(this.tableSecurity);
        }

        #region Methods
        /// <summary>
        /// Returns the custom security groups of the document.
        /// </summary>
        public static DocumentSecurityTDSet GetDocumentSecurity(BePrimaryKey documentId)
        {
            DocumentSecurityTDSet tdSet = new DocumentSecurityTDSet();
            try
            {
                // The first entry of the fetched parameter set is used as the document id.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetDocumentSecurity");
                parameters[0].Value = documentId.ToInt();
                // DAC.ExecSP fills the Security table of the new set through the mapping from
                // GetMapping.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetDocumentSecurity", parameters);
            }
            catch (DACException dacEx)
            {
                // Only DACException is logged before it is rethrown; the caller receives the
                // exception and no set.
                ValnevikLog.Debug("SqlException DocumentSecurityTDSet.GetDocumentSecurity: " + dacEx.Message);
                throw;
            }
            return tdSet;
        }

        /// <summary>
        /// Links every group of this set with its rights to the document.
        /// </summary>
        public void AddCustomDocumentSecurityToDB(BePrimaryKey documentId)
        {
            try
            {
                // The loop makes one procedure call per row, in row order. An empty table makes no
                // calls.
                foreach (SecurityRow row in this.Security)
                {
                    // A deleted row's current values cannot be read and would throw, so such rows
                    // are skipped. Rows that are Added, Modified or Unchanged are all sent.
                    if (row.RowState == DataRowState.Deleted) continue;

                    // The parameter set is fetched again for each row, so values from one row are
                    // not carried into the next call.
                    SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pLinkSecurityGroupToDocument");
                    // Parameters 0 to 6 must follow the procedure's order: document id, group id,
                    // then the five rights flags. GroupName is not sent.
                    parameters[0].Value = documentId.ToInt();
                    parameters[1].Value = row.SecurityGroupId;
                    parameters[2].Value = row.CanRead;
                    parameters[3].Value = row.CanEdit;
                    parameters[4].Value = row.CanDelete;
                    parameters[5].Value = row.CanArchive;
                    parameters[6].Value = row.CanCreate;
                    // If a call fails partway through, this method does not undo the links already
                    // made for earlier rows.
                    DAC.ExecSP(BoInit.DMConnectionString, "DM_pLinkSecurityGroupToDocument", parameters);
                }
            }
            catch (DACException dacEx)
            {
                // The message is logged and the exception rethrown, so the loop stops at the first
                // failing row.
                ValnevikLog.Debug("SqlException DocumentSecurityTDSet.AddCustomDocumentSecurityToDB: " + dacEx.Message);
                throw;
            }
        }

        private static DataTableMapping[] GetMapping()
        {
            // This maps the first result set, named "Table" by a DbDataAdapter, onto the Security
            // table, including the GroupName column that the save path does not use.
            return new DataTableMapping[] {
                new DataTableMapping("Table", SECURITY_TABLE_NAME, new DataColumnMapping[] {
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
        /// <summary>
        /// NewRowFromBuilder makes every row a SecurityRow, which the indexer, the enumeration in
        /// AddCustomDocumentSecurityToDB and the row constructor's cast all rely on.
        /// </summary>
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

            public override DataTable Clone()
            {
                // After base.Clone creates the copy through CreateInstance, InitVars binds the
                // column fields to the copy's own columns by name.
                SecurityDataTable cln = (SecurityDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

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
                // Every column except GroupName rejects DBNull. The group id and the five flags
                // are therefore read with plain casts, and only GroupName has a null-safe wrapper.
                this.columnSecurityGroupId.AllowDBNull = false;
                this.columnCanRead.AllowDBNull = false;
                this.columnCanEdit.AllowDBNull = false;
                this.columnCanDelete.AllowDBNull = false;
                this.columnCanArchive.AllowDBNull = false;
                this.columnCanCreate.AllowDBNull = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SecurityRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(SecurityRow);
            }
        }

        public class SecurityRow : DataRow
        {
            private SecurityDataTable tableSecurity;

            internal SecurityRow(DataRowBuilder rb)
                : base(rb)
            {
                // The owning table is cached so that the properties can use its typed column
                // references.
                this.tableSecurity = (SecurityDataTable)this.Table;
            }

            public int SecurityGroupId
            {
                // The plain cast throws InvalidCastException if the value is DBNull, which can
                // happen on a new row before the value is set.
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

            public string GroupName
            {
                get
                {
                    try
                    {
                        // If GroupName is DBNull, the string cast fails and is rethrown as
                        // StrongTypingException wrapping the original error.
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
