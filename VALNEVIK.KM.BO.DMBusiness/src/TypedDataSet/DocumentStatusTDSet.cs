/*
 * Loads the full list of document statuses into a typed DataSet with one Status table of two
 * columns, id and description. GetAllStatus runs DM_pGetAllDocStatus without parameters and maps
 * its first result set onto that table. The table caches its column references for the rows to
 * use, and InitVars refreshes them after a clone.
 */
using System;
using System.Data;
using System.Data.Common;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The document statuses (id and description) as configured in the Document Manager database.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DocumentStatusTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// The table name is shared by the DataTable, the mapping in GetMapping and the lookup in
        /// InitVars.
        /// </summary>
        public const string STATUS_TABLE_NAME = "Status";

        public const string COL_DocumentStatusId = "DocumentStatusId";
        public const string COL_Description = "Description";
        #endregion

        /// <summary>
        /// InitClass sets this cached table, and InitVars sets it again after cloning.
        /// </summary>
        private StatusDataTable tableStatus;

        public DocumentStatusTDSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public StatusDataTable Status
        {
            get { return this.tableStatus; }
        }

        public override DataSet Clone()
        {
            // InitVars points the typed field at the clone's Status table rather than the
            // original's.
            DocumentStatusTDSet cln = (DocumentStatusTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            this.tableStatus = (StatusDataTable)base.Tables[STATUS_TABLE_NAME];
            if (this.tableStatus != null)
            {
                this.tableStatus.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "DocumentStatusTDSet";
            this.tableStatus = new StatusDataTable();
            base.Tables.Add(this.tableStatus);
        }

        #region Load
        /// <summary>
        /// Returns every document status.
        /// </summary>
        public static DocumentStatusTDSet GetAllStatus()
        {
            DocumentStatusTDSet tdSet = new DocumentStatusTDSet();
            try
            {
                // The procedure takes no parameters, so this overload of ExecSP is called without
                // a parameter array.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetAllDocStatus");
            }
            catch (DACException dacEx)
            {
                // Only DACException is logged; it is rethrown so the caller does not get an empty
                // set in place of an error.
                ValnevikLog.Debug("SqlException DocumentStatusTDSet.GetAllStatus: " + dacEx.Message);
                throw;
            }
            return tdSet;
        }

        private static DataTableMapping[] GetMapping()
        {
            // The first result set, named "Table" by a DbDataAdapter, is mapped onto Status with
            // both columns under the same names.
            return new DataTableMapping[] {
                new DataTableMapping("Table", STATUS_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_DocumentStatusId, COL_DocumentStatusId),
                    new DataColumnMapping(COL_Description, COL_Description)
                })
            };
        }
        #endregion

        #region Nested Class
        public class StatusDataTable : TypedTableBase<StatusRow>
        {
            private DataColumn columnDocumentStatusId;
            private DataColumn columnDescription;

            public StatusDataTable()
            {
                this.TableName = STATUS_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn DocumentStatusIdColumn
            {
                get { return this.columnDocumentStatusId; }
            }

            public DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public StatusRow this[int index]
            {
                get { return (StatusRow)this.Rows[index]; }
            }

            public override DataTable Clone()
            {
                // InitVars binds the column fields of the copy by name after base.Clone has built
                // it through CreateInstance.
                StatusDataTable cln = (StatusDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new StatusDataTable();
            }

            internal void InitVars()
            {
                this.columnDocumentStatusId = base.Columns[COL_DocumentStatusId];
                this.columnDescription = base.Columns[COL_Description];
            }

            private void InitClass()
            {
                this.columnDocumentStatusId = new DataColumn(COL_DocumentStatusId, typeof(int));
                base.Columns.Add(this.columnDocumentStatusId);
                this.columnDescription = new DataColumn(COL_Description, typeof(string));
                base.Columns.Add(this.columnDescription);
                // Both columns reject DBNull, so neither getter wraps its cast. A DBNull can only
                // show up on a new row whose values are not set yet.
                this.columnDocumentStatusId.AllowDBNull = false;
                this.columnDescription.AllowDBNull = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new StatusRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(StatusRow);
            }
        }

        public class StatusRow : DataRow
        {
            private StatusDataTable tableStatus;

            internal StatusRow(DataRowBuilder rb)
                : base(rb)
            {
                // The cast holds because NewRowFromBuilder creates every row of this table as a
                // StatusRow.
                this.tableStatus = (StatusDataTable)this.Table;
            }

            public int DocumentStatusId
            {
                get { return (int)this[this.tableStatus.DocumentStatusIdColumn]; }
                set { this[this.tableStatus.DocumentStatusIdColumn] = value; }
            }

            public string Description
            {
                get { return (string)this[this.tableStatus.DescriptionColumn]; }
                set { this[this.tableStatus.DescriptionColumn] = value; }
            }
        }
        #endregion
    }
}
