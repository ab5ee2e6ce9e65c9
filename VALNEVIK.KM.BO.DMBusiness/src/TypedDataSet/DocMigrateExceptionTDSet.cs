/*
 * Reads the files that failed one migration run, each with its error text, into a typed set with a
 * single FileList table. GetExceptionList creates the empty set and passes the run's time as the
 * first parameter of DM_pGetDocMigratedExceptionList. DAC.ExecSP fills the table through the
 * mapping from GetMapping, and NewRowFromBuilder makes each row a FileListRow. Rows reach their
 * values through column fields cached on the table. For that reason Clone on the set and on the
 * table rebinds those fields by name with InitVars.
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
    /// The files that could not be migrated in one migration run, with the error of each.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class DocMigrateExceptionTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// Table name shared by the constructor of the table, InitVars and GetMapping. A clone
        /// finds its table only if these agree.
        /// </summary>
        public const string FILELIST_TABLE_NAME = "FileList";
        /// <summary>
        /// Column names, used both to build the columns and as source and target names in
        /// GetMapping.
        /// </summary>
        public const string COL_FileName = "FileName";
        public const string COL_ErrorText = "ErrorText";
        #endregion

        /// <summary>
        /// Cached reference to the FileList table, returned by the FileList property and reset by
        /// Clone.
        /// </summary>
        private FileListDataTable tableFileList;

        public DocMigrateExceptionTDSet()
        {
            // A new set already holds the empty FileList table with both columns, ready for the
            // fill.
            this.DataSetName = "DocMigrateExceptionTDSet";
            this.tableFileList = new FileListDataTable();
            base.Tables.Add(this.tableFileList);
        }

        public FileListDataTable FileList
        {
            get { return this.tableFileList; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            DocMigrateExceptionTDSet cln = (DocMigrateExceptionTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // The Tables indexer yields null for a missing name, and the check below then skips
            // binding the columns.
            this.tableFileList = (FileListDataTable)base.Tables[FILELIST_TABLE_NAME];
            if (this.tableFileList != null)
            {
                this.tableFileList.InitVars();
            }
        }

        /// <summary>
        /// Returns the migration exceptions recorded for the run started at the given time.
        /// </summary>
        public static DocMigrateExceptionTDSet GetExceptionList(DateTime dtMigrated)
        {
            // Created before the call, so a run with no exceptions gives an empty FileList table
            // rather than null.
            DocMigrateExceptionTDSet tdSet = new DocMigrateExceptionTDSet();
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetDocMigratedExceptionList");
                // The time is passed unchanged as the first entry of the procedure's parameter
                // set, with no rounding or time zone conversion here.
                parameters[0].Value = dtMigrated;
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetDocMigratedExceptionList", parameters);
            }
            catch (DACException dacEx)
            {
                // Only DACException is logged, at debug level, and then thrown on; other
                // exceptions pass through unlogged.
                ValnevikLog.Debug("SqlException DocMigrateExceptionTDSet.GetExceptionList: " + dacEx.Message);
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
            return new DataTableMapping[] {
                new DataTableMapping("Table", FILELIST_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_FileName, COL_FileName),
                    new DataColumnMapping(COL_ErrorText, COL_ErrorText)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// Typed table whose constructor builds the FileName and ErrorText columns. FileName
        /// rejects DBNull, and ErrorText may hold it.
        /// </summary>
        public class FileListDataTable : TypedTableBase<FileListRow>
        {
            private DataColumn columnFileName;
            private DataColumn columnErrorText;

            public FileListDataTable()
            {
                this.TableName = FILELIST_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn FileNameColumn
            {
                get { return this.columnFileName; }
            }

            public DataColumn ErrorTextColumn
            {
                get { return this.columnErrorText; }
            }

            public int Count
            {
                // Number of failed files; 0 when the run recorded none.
                get { return this.Rows.Count; }
            }

            public FileListRow this[int index]
            {
                // The cast holds because NewRowFromBuilder makes each row a FileListRow. An index
                // outside 0 to Count-1 throws from Rows.
                get { return (FileListRow)this.Rows[index]; }
            }

            public FileListRow NewFileListRow()
            {
                // Returns a detached FileListRow with both columns DBNull. FileName has no
                // default, so it must be set before AddFileListRow.
                return (FileListRow)this.NewRow();
            }

            public void AddFileListRow(FileListRow row)
            {
                // Adding a row whose FileName is still DBNull throws NoNullAllowedException.
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                FileListDataTable cln = (FileListDataTable)base.Clone();
                // The base Clone creates new column objects, so the cached column fields are found
                // again by name.
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                // The base Clone calls this for the new instance, so the copy casts back to
                // FileListDataTable.
                return new FileListDataTable();
            }

            internal void InitVars()
            {
                this.columnFileName = base.Columns[COL_FileName];
                this.columnErrorText = base.Columns[COL_ErrorText];
            }

            private void InitClass()
            {
                // MappingType.Element makes each column an XML child element when the set is
                // written as XML.
                this.columnFileName = new DataColumn(COL_FileName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFileName);
                this.columnErrorText = new DataColumn(COL_ErrorText, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnErrorText);
                this.columnFileName.AllowDBNull = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Each row created by the fill or by NewFileListRow is a FileListRow.
                return new FileListRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FileListRow);
            }
        }

        public class FileListRow : DataRow
        {
            private FileListDataTable tableFileList;

            internal FileListRow(DataRowBuilder rb) : base(rb)
            {
                // Caches the owning table, whose column fields both properties use.
                this.tableFileList = (FileListDataTable)this.Table;
            }

            public string FileName
            {
                // FileName rejects DBNull, so this getter casts directly.
                get { return (string)this[this.tableFileList.FileNameColumn]; }
                set { this[this.tableFileList.FileNameColumn] = value; }
            }

            public string ErrorText
            {
                get
                {
                    // A row with no error text holds DBNull, which fails the cast. The
                    // InvalidCastException is rethrown as StrongTypingException naming the column.
                    try
                    {
                        return (string)this[this.tableFileList.ErrorTextColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ErrorText' in table 'FileList' is DBNull.", e);
                    }
                }
                set { this[this.tableFileList.ErrorTextColumn] = value; }
            }
        }
        #endregion
    }
}
