/*
 * Loads, for one document id, the documents that link to it into a typed set with a single
 * Document table. GetDocuments creates an empty set, whose constructor builds the table and its
 * four columns. It then sets the first parameter of DM_pGetDocLinkedBy to the id and lets
 * DAC.ExecSP fill the table through the mapping from GetMapping. The fill creates DocumentRow
 * objects because the table overrides NewRowFromBuilder. Each row reads its values through column
 * fields cached on its table, so both Clone overrides rebind those fields by name with InitVars.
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
    /// The documents that link to a given document (e.g. file notes or e-mails carrying it as an attachment).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DocLinkedByTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// Name of the single typed table. InitVars finds the table again by this name after a
        /// clone, and GetMapping sends the first result set here, so these uses must agree.
        /// </summary>
        public const string DOC_TABLE_NAME = "Document";

        /// <summary>
        /// Each column name is used both to build the column and as source and target name in
        /// GetMapping, so it must match a column name returned by DM_pGetDocLinkedBy.
        /// </summary>
        public const string COL_DocumentId = "DocumentId";
        public const string COL_Title = "Title";
        public const string COL_DocumentTypeName = "DocumentTypeName";
        public const string COL_DateCreated = "DateCreated";
        #endregion

        /// <summary>
        /// Cached reference to the table held in Tables. The Document property returns it, and
        /// Clone points it at the copy's own table.
        /// </summary>
        private DocumentDataTable tableDocument;

        public DocLinkedByTDSet()
        {
            // BeginInit and EndInit bracket InitClass, so the table and its columns are added as
            // one initialization step.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public DocumentDataTable Document
        {
            get { return this.tableDocument; }
        }

        public override DataSet Clone()
        {
            // The base Clone copies the schema but no rows and builds new table objects. Without
            // InitVars the copy's Document property would hand out this set's table instead of its
            // own.
            DocLinkedByTDSet cln = (DocLinkedByTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // The Tables indexer yields null when no table has this name. The check below lets
            // that pass without touching any columns.
            this.tableDocument = (DocumentDataTable)base.Tables[DOC_TABLE_NAME];
            if (this.tableDocument != null)
            {
                this.tableDocument.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "DocLinkedByTDSet";
            this.tableDocument = new DocumentDataTable();
            base.Tables.Add(this.tableDocument);
        }

        #region Methods
        /// <summary>
        /// Returns the documents linking to the given document.
        /// </summary>
        public static DocLinkedByTDSet GetDocuments(BePrimaryKey documentId)
        {
            // The set starts empty with its schema in place, so a call that finds no linking
            // documents returns an empty Document table rather than null.
            DocLinkedByTDSet tdSet = new DocLinkedByTDSet();
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetDocLinkedBy");
                // The first entry of the parameter set returned for the procedure receives the
                // document id, converted with ToInt.
                parameters[0].Value = documentId.ToInt();
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetDocLinkedBy", parameters);
            }
            catch (DACException dacEx)
            {
                // Only DACException is logged, at debug level with its message. The bare throw
                // passes it on with its stack trace, and any other exception leaves without
                // logging.
                ValnevikLog.Debug("SqlException DocLinkedByTDSet.GetDocuments: " + dacEx.Message);
                throw;
            }
            return tdSet;
        }

        private static DataTableMapping[] GetMapping()
        {
            // The source table named Table, the name a data adapter gives the first result set,
            // goes to the Document table. Each of the four columns maps to the column of the same
            // name.
            return new DataTableMapping[] {
                new DataTableMapping("Table", DOC_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_DocumentId, COL_DocumentId),
                    new DataColumnMapping(COL_Title, COL_Title),
                    new DataColumnMapping(COL_DocumentTypeName, COL_DocumentTypeName),
                    new DataColumnMapping(COL_DateCreated, COL_DateCreated)
                })
            };
        }
        #endregion

        #region Nested Class
        /// <summary>
        /// Typed table whose constructor builds the four columns. The enumeration inherited from
        /// TypedTableBase yields DocumentRow objects.
        /// </summary>
        public class DocumentDataTable : TypedTableBase<DocumentRow>
        {
            private DataColumn columnDocumentId;
            private DataColumn columnTitle;
            private DataColumn columnDocumentTypeName;
            private DataColumn columnDateCreated;

            public DocumentDataTable()
            {
                this.TableName = DOC_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn DocumentIdColumn { get { return this.columnDocumentId; } }
            public DataColumn TitleColumn { get { return this.columnTitle; } }
            public DataColumn DocumentTypeNameColumn { get { return this.columnDocumentTypeName; } }
            public DataColumn DateCreatedColumn { get { return this.columnDateCreated; } }

            public int Count
            {
                // Number of rows in the table; an empty result gives 0.
                get { return this.Rows.Count; }
            }

            public DocumentRow this[int index]
            {
                // The cast holds because NewRowFromBuilder makes each row of this table a
                // DocumentRow. An index outside 0 to Count-1 throws from Rows.
                get { return (DocumentRow)this.Rows[index]; }
            }

            public override DataTable Clone()
            {
                DocumentDataTable cln = (DocumentDataTable)base.Clone();
                // The base Clone builds the copy through CreateInstance with new column objects,
                // so the cached column fields are looked up again by name.
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                // The base Clone calls this to get a new instance, which is why its result can be
                // cast back to DocumentDataTable.
                return new DocumentDataTable();
            }

            internal void InitVars()
            {
                this.columnDocumentId = base.Columns[COL_DocumentId];
                this.columnTitle = base.Columns[COL_Title];
                this.columnDocumentTypeName = base.Columns[COL_DocumentTypeName];
                this.columnDateCreated = base.Columns[COL_DateCreated];
            }

            private void InitClass()
            {
                this.columnDocumentId = new DataColumn(COL_DocumentId, typeof(int));
                base.Columns.Add(this.columnDocumentId);
                this.columnTitle = new DataColumn(COL_Title, typeof(string));
                base.Columns.Add(this.columnTitle);
                this.columnDocumentTypeName = new DataColumn(COL_DocumentTypeName, typeof(string));
                base.Columns.Add(this.columnDocumentTypeName);
                this.columnDateCreated = new DataColumn(COL_DateCreated, typeof(DateTime));
                base.Columns.Add(this.columnDateCreated);
                // Only DocumentId and Title reject DBNull, so their row getters cast without a
                // guard. DocumentTypeName and DateCreated may hold DBNull, and their getters catch
                // the failed cast.
                this.columnDocumentId.AllowDBNull = false;
                this.columnTitle.AllowDBNull = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Makes the fill, and any new row, a DocumentRow, which the indexer and the row
                // properties rely on.
                return new DocumentRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DocumentRow);
            }
        }

        public class DocumentRow : DataRow
        {
            private DocumentDataTable tableDocument;

            internal DocumentRow(DataRowBuilder rb)
                : base(rb)
            {
                // Caches the owning table, so each property reaches its column through the table's
                // cached column fields.
                this.tableDocument = (DocumentDataTable)this.Table;
            }

            public int DocumentId
            {
                get { return (int)this[this.tableDocument.DocumentIdColumn]; }
                set { this[this.tableDocument.DocumentIdColumn] = value; }
            }

            public string Title
            {
                get { return (string)this[this.tableDocument.TitleColumn]; }
                set { this[this.tableDocument.TitleColumn] = value; }
            }

            public string DocumentTypeName
            {
                get
                {
                    // A DBNull value fails the string cast with InvalidCastException, which is
                    // rethrown as StrongTypingException naming the column. Testing IsNull with
                    // DocumentTypeNameColumn first avoids the exception.
                    try
                    {
                        return (string)this[this.tableDocument.DocumentTypeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DocumentTypeName' in table 'Document' is DBNull.", e);
                    }
                }
                set { this[this.tableDocument.DocumentTypeNameColumn] = value; }
            }

            public DateTime DateCreated
            {
                get
                {
                    // Unboxing DBNull to DateTime throws InvalidCastException, which is turned
                    // into StrongTypingException. A row returned with no creation date throws
                    // here.
                    try
                    {
                        return (DateTime)this[this.tableDocument.DateCreatedColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DateCreated' in table 'Document' is DBNull.", e);
                    }
                }
                set { this[this.tableDocument.DateCreatedColumn] = value; }
            }
        }
        #endregion
    }
}
