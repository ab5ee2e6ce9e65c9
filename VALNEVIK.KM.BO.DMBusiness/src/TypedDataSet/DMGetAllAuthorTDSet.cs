/*
 * Lists Document Manager authors, each an employee id and a name, in a typed DataSet with one
 * table keyed by EmployeeID. GetGetAllAuthor creates an empty set and has DAC.ExecSP fill it from
 * a parameterless stored procedure, using the mapping from GetMapping. The typed table creates its
 * two non-null columns in InitClass and makes EmployeeID the primary key. FindByEmployeeID depends
 * on that key, and the add methods are checked against it. Rows read their values through column
 * fields cached in the table, which the Clone overrides rebind through InitVars.
 */
using System;
using System.Data;
using System.Data.Common;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The employees who are authors of Document Manager documents (id and name), for the author filter of
    /// the search.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DMGetAllAuthorTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// Table and column names shared by the table, the result-set mapping and InitVars, which
        /// looks them up by these strings.
        /// </summary>
        public const string AUTHOR_TABLE_NAME = "dtGetAllAuthor";

        public const string COL_EmployeeID = "EmployeeID";
        public const string COL_Author = "Author";
        #endregion

        private dtGetAllAuthorDataTable tabledtGetAllAuthor;

        public DMGetAllAuthorTDSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public dtGetAllAuthorDataTable dtGetAllAuthor
        {
            get { return this.tabledtGetAllAuthor; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so InitVars binds the cached table and column
            // fields to the copy.
            DMGetAllAuthorTDSet cln = (DMGetAllAuthorTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // Looks the table up by name; when it is absent, the field stays null and the column
            // rebinding is skipped.
            this.tabledtGetAllAuthor = (dtGetAllAuthorDataTable)base.Tables[AUTHOR_TABLE_NAME];
            if (this.tabledtGetAllAuthor != null)
            {
                this.tabledtGetAllAuthor.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "DMGetAllAuthorTDSet";
            this.tabledtGetAllAuthor = new dtGetAllAuthorDataTable();
            base.Tables.Add(this.tabledtGetAllAuthor);
        }

        #region Methods
        /// <summary>
        /// Returns every author, by name.
        /// </summary>
        public static DMGetAllAuthorTDSet GetGetAllAuthor()
        {
            DMGetAllAuthorTDSet tdSet = new DMGetAllAuthorTDSet();
            try
            {
                // Nothing here sorts the rows, so they keep the order in which the procedure
                // returns them.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetAllAuthor");
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DMGetAllAuthorTDSet.GetGetAllAuthor: " + dacEx.Message);
                // A bare throw passes the same DACException on with its stack trace kept.
                throw;
            }
            return tdSet;
        }
        #endregion

        /// <summary>
        /// The first result set of the procedure goes to the typed table, column by column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            // The source name "Table" is what a data adapter gives the first result set, so that
            // set fills dtGetAllAuthor.
            return new DataTableMapping[] {
                new DataTableMapping("Table", AUTHOR_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_EmployeeID, COL_EmployeeID),
                    new DataColumnMapping(COL_Author, COL_Author)
                })
            };
        }

        #region Nested Class
        public class dtGetAllAuthorDataTable : TypedTableBase<dtGetAllAuthorRow>
        {
            private DataColumn columnEmployeeID;
            private DataColumn columnAuthor;

            public dtGetAllAuthorDataTable()
            {
                this.TableName = AUTHOR_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn EmployeeIDColumn { get { return this.columnEmployeeID; } }
            public DataColumn AuthorColumn { get { return this.columnAuthor; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public dtGetAllAuthorRow this[int index]
            {
                get { return (dtGetAllAuthorRow)this.Rows[index]; }
            }

            public dtGetAllAuthorRow NewdtGetAllAuthorRow()
            {
                // The row is detached and must get an EmployeeID and an Author before it is added.
                return (dtGetAllAuthorRow)this.NewRow();
            }

            public void AdddtGetAllAuthorRow(dtGetAllAuthorRow row)
            {
                // Rows.Add enforces the primary key on EmployeeID, so adding a second row with the
                // same id throws ConstraintException.
                this.Rows.Add(row);
            }

            public dtGetAllAuthorRow AdddtGetAllAuthorRow(int EmployeeID, string Author)
            {
                // Builds the row from the two values and adds it in one step, under the same key
                // and non-null checks as the other overload.
                dtGetAllAuthorRow row = (dtGetAllAuthorRow)this.NewRow();
                row[this.columnEmployeeID] = EmployeeID;
                row[this.columnAuthor] = Author;
                this.Rows.Add(row);
                return row;
            }

            public void RemovedtGetAllAuthorRow(dtGetAllAuthorRow row)
            {
                this.Rows.Remove(row);
            }

            public dtGetAllAuthorRow FindByEmployeeID(int EmployeeID)
            {
                // Find searches on the primary key set up in InitClass and returns null when no
                // row has the id; for example, FindByEmployeeID(42) returns null on a table
                // without id 42.
                return (dtGetAllAuthorRow)this.Rows.Find(new object[] { EmployeeID });
            }

            public override DataTable Clone()
            {
                // Rebinds the copy's column fields, which its rows and FindByEmployeeID's key
                // lookup depend on.
                dtGetAllAuthorDataTable cln = (dtGetAllAuthorDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                // Base Clone creates its copy through this method, which makes the cast in Clone
                // valid.
                return new dtGetAllAuthorDataTable();
            }

            internal void InitVars()
            {
                // Columns are found by name; a missing name leaves the field null and the row
                // accessor using it fails.
                this.columnEmployeeID = base.Columns[COL_EmployeeID];
                this.columnAuthor = base.Columns[COL_Author];
            }

            private void InitClass()
            {
                this.columnEmployeeID = new DataColumn(COL_EmployeeID, typeof(int));
                base.Columns.Add(this.columnEmployeeID);
                this.columnAuthor = new DataColumn(COL_Author, typeof(string));
                base.Columns.Add(this.columnAuthor);
                // Both columns are non-null, so a row lacking either value is refused on add.
                this.columnEmployeeID.AllowDBNull = false;
                this.columnAuthor.AllowDBNull = false;
                // The unique constraint with isPrimaryKey true makes EmployeeID the table's
                // primary key, which Rows.Find needs; without a primary key, Find throws
                // MissingPrimaryKeyException.
                this.Constraints.Add(new UniqueConstraint(new DataColumn[] { this.columnEmployeeID }, true));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Every row of the table is a dtGetAllAuthorRow, which the casts in the indexer,
                // the add methods and FindByEmployeeID rely on.
                return new dtGetAllAuthorRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(dtGetAllAuthorRow);
            }
        }

        /// <summary>
        /// A row caches its table when it is built and reads its values through that table's column
        /// fields.
        /// </summary>
        public class dtGetAllAuthorRow : DataRow
        {
            private dtGetAllAuthorDataTable tabledtGetAllAuthor;

            internal dtGetAllAuthorRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tabledtGetAllAuthor = (dtGetAllAuthorDataTable)this.Table;
            }

            public int EmployeeID
            {
                // EmployeeID is non-null, so the int cast holds for any row the table accepted.
                get { return (int)this[this.tabledtGetAllAuthor.EmployeeIDColumn]; }
                set { this[this.tabledtGetAllAuthor.EmployeeIDColumn] = value; }
            }

            public string Author
            {
                get { return (string)this[this.tabledtGetAllAuthor.AuthorColumn]; }
                set { this[this.tabledtGetAllAuthor.AuthorColumn] = value; }
            }
        }
        #endregion
    }
}
