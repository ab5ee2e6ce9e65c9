/*
 * Loads the whole list of application file extensions from the DM database into one typed table
 * and answers which application owns a given extension. GetAllApplicationExtension creates the
 * set, lets DAC fill it through the mapping from GetMapping, and returns it.
 * GetApplicationIdForExtension then scans the loaded rows in memory. The set, its table and each
 * row keep cached references to the table and its two columns, and Clone rebinds these through
 * InitVars so a copy never points at the source's objects.
 */
using System;
using System.Data;
using System.Data.Common;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The file extensions known to each Document Manager application.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class ApplicationFileExtTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// This name is the target of the fill mapping and the key that InitVars looks the table up
        /// by, so all three stay in step.
        /// </summary>
        public const string APPLICATIONFILEEXT_TABLE_NAME = "ApplicationFileExt";
        public const string COL_ApplicationId = "ApplicationId";
        public const string COL_FileExtension = "FileExtension";
        #endregion

        private ApplicationFileExtDataTable tableApplicationFileExt;

        public ApplicationFileExtTDSet()
        {
            this.DataSetName = "ApplicationFileExtTDSet";
            this.tableApplicationFileExt = new ApplicationFileExtDataTable();
            base.Tables.Add(this.tableApplicationFileExt);
        }

        public ApplicationFileExtDataTable ApplicationFileExt
        {
            get { return this.tableApplicationFileExt; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            ApplicationFileExtTDSet cln = (ApplicationFileExtTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // A missing table leaves the field null, and then the column rebinding is skipped.
            this.tableApplicationFileExt = (ApplicationFileExtDataTable)base.Tables[APPLICATIONFILEEXT_TABLE_NAME];
            if (this.tableApplicationFileExt != null)
            {
                this.tableApplicationFileExt.InitVars();
            }
        }

        /// <summary>
        /// Returns the file extensions of all applications.
        /// </summary>
        public static ApplicationFileExtTDSet GetAllApplicationExtension()
        {
            // The typed set is built first, so the procedure's rows fill the typed table whose
            // columns already exist.
            ApplicationFileExtTDSet tdSet = new ApplicationFileExtTDSet();
            try
            {
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetAllApplicationExtension");
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException ApplicationFileExtTDSet.GetAllApplicationExtension: " + dacEx.Message);
                // The error is logged and rethrown, so a failed load reaches the caller instead of
                // returning an empty set.
                throw dacEx;
            }
            return tdSet;
        }

        /// <summary>
        /// The extension is matched with or without its dot and ignoring case. The null key is returned
        /// when no application owns it.
        /// </summary>
        public BePrimaryKey GetApplicationIdForExtension(string sExt)
        {
            // A null argument becomes an empty string. For example, " .DOCX" becomes "DOCX", which
            // then matches a stored "docx" or ".docx".
            string sFind = (sExt ?? string.Empty).Trim().TrimStart('.');
            // Rows are scanned in table order and the first match wins, so if two applications
            // list the same extension, the earlier row's application is returned.
            foreach (ApplicationFileExtRow row in this.ApplicationFileExt)
            {
                // Stored values get the same trimming, so dotted and undotted forms compare equal.
                // An empty search matches only a stored extension that is blank or made of dots.
                if (string.Equals(row.FileExtension.Trim().TrimStart('.'), sFind, StringComparison.OrdinalIgnoreCase))
                {
                    return new BePrimaryKey(row.ApplicationId);
                }
            }
            return BePrimaryKey.NULL_PRIMARY_KEY;
        }

        /// <summary>
        /// Result set n of the procedure (Table, Table1, ...) goes to the typed table; each result column
        /// is mapped to the column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            // Only the result set the adapter names "Table" is mapped, onto the typed table's two
            // columns by identical names.
            return new DataTableMapping[] {
                new DataTableMapping("Table", APPLICATIONFILEEXT_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_ApplicationId, COL_ApplicationId),
                    new DataColumnMapping(COL_FileExtension, COL_FileExtension)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// CreateInstance and NewRowFromBuilder make DataTable build this type and
        /// ApplicationFileExtRow, which the casts in Clone, the indexer and
        /// NewApplicationFileExtRow rely on.
        /// </summary>
        public class ApplicationFileExtDataTable : TypedTableBase<ApplicationFileExtRow>
        {
            private DataColumn columnApplicationId;
            private DataColumn columnFileExtension;

            public ApplicationFileExtDataTable()
            {
                this.TableName = APPLICATIONFILEEXT_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn ApplicationIdColumn
            {
                get { return this.columnApplicationId; }
            }

            public DataColumn FileExtensionColumn
            {
                get { return this.columnFileExtension; }
            }

            /// <summary>
            /// Same as Rows.Count, so rows marked Deleted are counted until AcceptChanges removes
            /// them.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ApplicationFileExtRow this[int index]
            {
                get { return (ApplicationFileExtRow)this.Rows[index]; }
            }

            /// <summary>
            /// Neither column has a default, so the new detached row holds DBNull in both. Set them
            /// before AddApplicationFileExtRow, because Rows.Add rejects nulls in these columns.
            /// </summary>
            public ApplicationFileExtRow NewApplicationFileExtRow()
            {
                return (ApplicationFileExtRow)this.NewRow();
            }

            public void AddApplicationFileExtRow(ApplicationFileExtRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                ApplicationFileExtDataTable cln = (ApplicationFileExtDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ApplicationFileExtDataTable();
            }

            /// <summary>
            /// Rebinds the column fields by name in the cloned schema. A missing column leaves its
            /// field null.
            /// </summary>
            internal void InitVars()
            {
                this.columnApplicationId = base.Columns[COL_ApplicationId];
                this.columnFileExtension = base.Columns[COL_FileExtension];
            }

            private void InitClass()
            {
                this.columnApplicationId = new DataColumn(COL_ApplicationId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnApplicationId);
                this.columnFileExtension = new DataColumn(COL_FileExtension, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFileExtension);
                // Both columns are required, which is why GetApplicationIdForExtension can call
                // Trim on FileExtension for any row in the table.
                this.columnApplicationId.AllowDBNull = false;
                this.columnFileExtension.AllowDBNull = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ApplicationFileExtRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ApplicationFileExtRow);
            }
        }

        public class ApplicationFileExtRow : DataRow
        {
            private ApplicationFileExtDataTable tableApplicationFileExt;

            internal ApplicationFileExtRow(DataRowBuilder rb) : base(rb)
            {
                // Rows come only from this table's NewRowFromBuilder, so the cast holds, and the
                // properties find their columns through this reference.
                this.tableApplicationFileExt = (ApplicationFileExtDataTable)this.Table;
            }

            public int ApplicationId
            {
                get { return (int)this[this.tableApplicationFileExt.ApplicationIdColumn]; }
                set { this[this.tableApplicationFileExt.ApplicationIdColumn] = value; }
            }

            public string FileExtension
            {
                get { return (string)this[this.tableApplicationFileExt.FileExtensionColumn]; }
                set { this[this.tableApplicationFileExt.FileExtensionColumn] = value; }
            }
        }
        #endregion
    }
}
