/*
 * Reads the contact documents to migrate from one stored procedure into a typed set with a single
 * Documents table. The table holds the FileName, ContactId and Description columns. GetDocuments
 * creates the empty set and passes the caller's flag as the procedure's first parameter.
 * DAC.ExecSP then fills the table through GetMapping, and NewRowFromBuilder makes each row a
 * DocumentsRow. Rows read and write their values through the column fields cached on the table, so
 * Clone on the set and on the table rebinds them by name with InitVars.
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
    /// The contact documents recorded in the Central database that document migration copies into the
    /// Document Manager: the file (or folder) path with its contact.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class DocMigrateCentralDBDocTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// Table name shared by the constructor of the table, InitVars and GetMapping, which must
        /// all agree for a clone to find its table.
        /// </summary>
        public const string DOCUMENTS_TABLE_NAME = "Documents";
        /// <summary>
        /// Column names, used both to build the columns and as source and target names in
        /// GetMapping.
        /// </summary>
        public const string COL_FileName = "FileName";
        public const string COL_ContactId = "ContactId";
        public const string COL_Description = "Description";
        #endregion

        /// <summary>
        /// Cached reference to the Documents table, returned by the Documents property and reset by
        /// Clone.
        /// </summary>
        private DocumentsDataTable tableDocuments;

        public DocMigrateCentralDBDocTDSet()
        {
            // A new set already holds the empty Documents table with its three columns, ready for
            // the fill.
            this.DataSetName = "DocMigrateCentralDBDocTDSet";
            this.tableDocuments = new DocumentsDataTable();
            base.Tables.Add(this.tableDocuments);
        }

        public DocumentsDataTable Documents
        {
            get { return this.tableDocuments; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            DocMigrateCentralDBDocTDSet cln = (DocMigrateCentralDBDocTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // The Tables indexer yields null when the name is absent, and the check below then
            // skips binding the columns.
            this.tableDocuments = (DocumentsDataTable)base.Tables[DOCUMENTS_TABLE_NAME];
            if (this.tableDocuments != null)
            {
                this.tableDocuments.InitVars();
            }
        }

        /// <summary>
        /// Returns the contact documents to migrate; those of closed clients only when asked for.
        /// </summary>
        public static DocMigrateCentralDBDocTDSet GetDocuments(bool bIncludeClosedContacts)
        {
            // Created before the call, so a result with no documents gives an empty table rather
            // than null.
            DocMigrateCentralDBDocTDSet tdSet = new DocMigrateCentralDBDocTDSet();
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pDocMigrateGetCentralDBDocs");
                // The flag goes to the first entry of the procedure's parameter set. For example,
                // false passes false and, per the summary above, leaves out the documents of
                // closed clients.
                parameters[0].Value = bIncludeClosedContacts;
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pDocMigrateGetCentralDBDocs", parameters);
            }
            catch (DACException dacEx)
            {
                // Only DACException is logged, at debug level, and then thrown on; other
                // exceptions pass through unlogged.
                ValnevikLog.Debug("SqlException DocMigrateCentralDBDocTDSet.GetDocuments: " + dacEx.Message);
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
                new DataTableMapping("Table", DOCUMENTS_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_FileName, COL_FileName),
                    new DataColumnMapping(COL_ContactId, COL_ContactId),
                    new DataColumnMapping(COL_Description, COL_Description)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// Typed table whose constructor builds the three columns. FileName and ContactId reject
        /// DBNull, and Description may hold it.
        /// </summary>
        public class DocumentsDataTable : TypedTableBase<DocumentsRow>
        {
            private DataColumn columnFileName;
            private DataColumn columnContactId;
            private DataColumn columnDescription;

            public DocumentsDataTable()
            {
                this.TableName = DOCUMENTS_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn FileNameColumn
            {
                get { return this.columnFileName; }
            }

            public DataColumn ContactIdColumn
            {
                get { return this.columnContactId; }
            }

            public DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            public int Count
            {
                // Number of rows; 0 when nothing is returned.
                get { return this.Rows.Count; }
            }

            public DocumentsRow this[int index]
            {
                // The cast holds because NewRowFromBuilder makes each row a DocumentsRow. An index
                // outside 0 to Count-1 throws from Rows.
                get { return (DocumentsRow)this.Rows[index]; }
            }

            public DocumentsRow NewDocumentsRow()
            {
                // Returns a detached DocumentsRow with FileName set to the empty default and
                // ContactId and Description DBNull.
                return (DocumentsRow)this.NewRow();
            }

            public void AddDocumentsRow(DocumentsRow row)
            {
                // Adding a row whose ContactId is still DBNull throws NoNullAllowedException, so
                // set ContactId first.
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                DocumentsDataTable cln = (DocumentsDataTable)base.Clone();
                // The base Clone creates new column objects, so the cached column fields are found
                // again by name.
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                // The base Clone calls this for the new instance, so the copy casts back to
                // DocumentsDataTable.
                return new DocumentsDataTable();
            }

            internal void InitVars()
            {
                this.columnFileName = base.Columns[COL_FileName];
                this.columnContactId = base.Columns[COL_ContactId];
                this.columnDescription = base.Columns[COL_Description];
            }

            private void InitClass()
            {
                // MappingType.Element makes each column an XML child element when the set is
                // written as XML.
                this.columnFileName = new DataColumn(COL_FileName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFileName);
                this.columnContactId = new DataColumn(COL_ContactId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnContactId);
                this.columnDescription = new DataColumn(COL_Description, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                // The empty-string default lets a new row meet the non-null rule on FileName.
                // ContactId has no default and must be set before the row is added.
                this.columnFileName.AllowDBNull = false;
                this.columnFileName.DefaultValue = "";
                this.columnContactId.AllowDBNull = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Each row created by the fill or by NewDocumentsRow is a DocumentsRow.
                return new DocumentsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DocumentsRow);
            }
        }

        public class DocumentsRow : DataRow
        {
            private DocumentsDataTable tableDocuments;

            internal DocumentsRow(DataRowBuilder rb) : base(rb)
            {
                // Caches the owning table, whose column fields each property uses.
                this.tableDocuments = (DocumentsDataTable)this.Table;
            }

            public string FileName
            {
                // FileName and ContactId reject DBNull, so these getters cast directly.
                get { return (string)this[this.tableDocuments.FileNameColumn]; }
                set { this[this.tableDocuments.FileNameColumn] = value; }
            }

            public int ContactId
            {
                get { return (int)this[this.tableDocuments.ContactIdColumn]; }
                set { this[this.tableDocuments.ContactIdColumn] = value; }
            }

            public string Description
            {
                get
                {
                    // A DBNull description fails the cast. The InvalidCastException is rethrown as
                    // StrongTypingException naming the column.
                    try
                    {
                        return (string)this[this.tableDocuments.DescriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Description' in table 'Documents' is DBNull.", e);
                    }
                }
                set { this[this.tableDocuments.DescriptionColumn] = value; }
            }

            public bool IsDescriptionNull()
            {
                // Returns true for a row with no description; check it before reading Description,
                // which would throw in that case.
                return this.IsNull(this.tableDocuments.DescriptionColumn);
            }

            public void SetDescriptionNull()
            {
                // Stores DBNull, which the string Description property cannot set.
                this[this.tableDocuments.DescriptionColumn] = Convert.DBNull;
            }
        }
        #endregion
    }
}
