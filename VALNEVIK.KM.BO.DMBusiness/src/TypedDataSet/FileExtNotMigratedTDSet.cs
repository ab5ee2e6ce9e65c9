/*
 * Keeps an in-memory list of file extensions, one per row in a single string column, and answers
 * whether a given extension is on that list. The set owns one typed table whose rows expose the
 * value through a typed property. The constructor creates that table, and Clone and InitVars find
 * it again by name in a copy. MakeValidNotMigratedFileExtensionList cleans up and commits the
 * edited list, and IsFileExtensionNotMigrate then compares a caller's extension against the stored
 * values without regard to case. Nothing here reads or writes a database.
 */
using System;
using System.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The file extensions (without the dot) the user excludes from document migration. It is edited in
    /// the migration wizard and kept in memory only.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class FileExtNotMigratedTDSet : DataSet
    {
        #region Constants
        public const string FILEEXTNOTMIGRATED_TABLE_NAME = "FileExtNotMigrated";
        public const string COL_Extension = "Extension";
        #endregion

        /// <summary>
        /// Cached reference to the only table, so the typed property needs no lookup by name.
        /// InitVars refreshes it whenever the set's tables are replaced.
        /// </summary>
        private FileExtNotMigratedDataTable tableFileExtNotMigrated;

        public FileExtNotMigratedTDSet()
        {
            this.DataSetName = "FileExtNotMigratedTDSet";
            this.tableFileExtNotMigrated = new FileExtNotMigratedDataTable();
            base.Tables.Add(this.tableFileExtNotMigrated);
        }

        public FileExtNotMigratedDataTable FileExtNotMigrated
        {
            get { return this.tableFileExtNotMigrated; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            FileExtNotMigratedTDSet cln = (FileExtNotMigratedTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // The lookup uses the table-name constant, so the constant and the constructor must
            // stay in step. If the table is missing, the field is left null and the column rebind
            // is skipped.
            this.tableFileExtNotMigrated = (FileExtNotMigratedDataTable)base.Tables[FILEEXTNOTMIGRATED_TABLE_NAME];
            if (this.tableFileExtNotMigrated != null)
            {
                this.tableFileExtNotMigrated.InitVars();
            }
        }

        /// <summary>
        /// Trims the entered extensions, drops leading dots, and removes blank and repeated entries.
        /// </summary>
        public void MakeValidNotMigratedFileExtensionList()
        {
            System.Collections.Generic.List<string> extensions = new System.Collections.Generic.List<string>();
            // Select gives a copy of the current rows, so rows can be deleted while going through it.
            foreach (FileExtNotMigratedRow row in this.FileExtNotMigrated.Select())
            {
                // Example: " .PDF " becomes "PDF". "..txt" becomes "txt" because TrimStart removes
                // every leading dot. "  " and "." both become empty.
                string sExt = row.Extension.Trim().TrimStart('.').Trim();
                // The duplicate test ignores case. Of "PDF" and "pdf", the row met first keeps its
                // own spelling and the later row is deleted. An empty result is deleted in the
                // same way.
                if (sExt == string.Empty || extensions.Exists(e => string.Equals(e, sExt, StringComparison.OrdinalIgnoreCase)))
                {
                    row.Delete();
                }
                else
                {
                    extensions.Add(sExt);
                    // Writing the cleaned value back marks the row Modified until the
                    // AcceptChanges call below.
                    row.Extension = sExt;
                }
            }
            // AcceptChanges removes the deleted rows from the collection and marks the remaining
            // rows Unchanged. After this, Count reflects only the cleaned list.
            this.FileExtNotMigrated.AcceptChanges();
        }

        /// <summary>
        /// The extension may come with or without its dot (as from Path.GetExtension); case is ignored.
        /// </summary>
        public bool IsFileExtensionNotMigrate(string sExt)
        {
            // A null argument is treated as empty. It can then only match a row that is blank or
            // made only of dots, and such rows are gone once the list has been made valid.
            string sFind = (sExt ?? string.Empty).Trim().TrimStart('.');
            foreach (FileExtNotMigratedRow row in this.FileExtNotMigrated)
            {
                // Deleted rows stay in the collection until AcceptChanges, and reading the value
                // of a deleted row throws. The state is therefore tested first, and && skips the
                // read for deleted rows.
                if (row.RowState != DataRowState.Deleted
                    && string.Equals(row.Extension.Trim().TrimStart('.'), sFind, StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        #region Nested Class
        public class FileExtNotMigratedDataTable : TypedTableBase<FileExtNotMigratedRow>
        {
            private DataColumn columnExtension;

            public FileExtNotMigratedDataTable()
            {
                this.TableName = FILEEXTNOTMIGRATED_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn ExtensionColumn
            {
                get { return this.columnExtension; }
            }

            /// <summary>
            /// Counts every row in the collection, including rows marked Deleted that AcceptChanges
            /// has not yet removed.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public FileExtNotMigratedRow this[int index]
            {
                get { return (FileExtNotMigratedRow)this.Rows[index]; }
            }

            public FileExtNotMigratedRow NewFileExtNotMigratedRow()
            {
                return (FileExtNotMigratedRow)this.NewRow();
            }

            public void AddFileExtNotMigratedRow(FileExtNotMigratedRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FileExtNotMigratedDataTable cln = (FileExtNotMigratedDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets the base Clone create this typed table instead of a plain DataTable, which the
            /// cast in Clone depends on.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new FileExtNotMigratedDataTable();
            }

            internal void InitVars()
            {
                this.columnExtension = base.Columns[COL_Extension];
            }

            private void InitClass()
            {
                this.columnExtension = new DataColumn(COL_Extension, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtension);
                // Nulls are refused and the default is an empty string, so a new row always reads
                // back as a string. A new row left untouched counts as blank and is removed by
                // MakeValidNotMigratedFileExtensionList.
                this.columnExtension.AllowDBNull = false;
                this.columnExtension.DefaultValue = "";
            }

            /// <summary>
            /// Makes every row this table creates a FileExtNotMigratedRow, so the casts in the
            /// indexer and in NewFileExtNotMigratedRow hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FileExtNotMigratedRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FileExtNotMigratedRow);
            }
        }

        public class FileExtNotMigratedRow : DataRow
        {
            private FileExtNotMigratedDataTable tableFileExtNotMigrated;

            internal FileExtNotMigratedRow(DataRowBuilder rb) : base(rb)
            {
                // Caches the owning table once, so the Extension property reaches its column field
                // directly.
                this.tableFileExtNotMigrated = (FileExtNotMigratedDataTable)this.Table;
            }

            public string Extension
            {
                get { return (string)this[this.tableFileExtNotMigrated.ExtensionColumn]; }
                set { this[this.tableFileExtNotMigrated.ExtensionColumn] = value; }
            }
        }
        #endregion
    }
}
