/*
 * Holds a list of documents, each with an id, a title and an application type name, in a strongly
 * typed DataSet with a single table. Unlike the security group set, it has no loading method, so
 * its rows come only from callers through the Add methods. The constructor builds the table
 * between BeginInit and EndInit, and the nested table caches its three DataColumn objects, which
 * each row reads through its owning table. Clone calls InitVars so the typed fields are looked up
 * again by name on the copy. DocumentId is the primary key, while Title and ApplicationTypeName
 * may be DBNull.
 */
using System;
using System.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The documents chosen to be moved to the trash (soft deleted), with their title and application. Kept
    /// in memory only.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class SoftDeleteDocTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// Used as the table's name and as the InitVars lookup key, which keeps the two in step.
        /// </summary>
        public const string DOCUMENTS_TABLE_NAME = "Documents";

        public const string COL_DocumentId = "DocumentId";
        public const string COL_Title = "Title";
        public const string COL_ApplicationTypeName = "ApplicationTypeName";
        #endregion

        /// <summary>
        /// Set by InitClass at construction and reset by InitVars after a clone; it is null if the
        /// set holds no table of that name.
        /// </summary>
        private DocumentsDataTable tableDocuments;

        public SoftDeleteDocTDSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public DocumentsDataTable Documents
        {
            get { return this.tableDocuments; }
        }

        public override DataSet Clone()
        {
            SoftDeleteDocTDSet cln = (SoftDeleteDocTDSet)base.Clone();
            // Re-reads the table and columns from the copy, so its Documents property points at
            // the copy's own table.
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // A missing table gives null, handled by the check below. A table of another type
            // under this name fails the cast instead.
            this.tableDocuments = (DocumentsDataTable)base.Tables[DOCUMENTS_TABLE_NAME];
            if (this.tableDocuments != null)
            {
                this.tableDocuments.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "SoftDeleteDocTDSet";
            this.tableDocuments = new DocumentsDataTable();
            base.Tables.Add(this.tableDocuments);
        }

        #region Nested Class
        public class DocumentsDataTable : TypedTableBase<DocumentsRow>
        {
            private DataColumn columnDocumentId;
            private DataColumn columnTitle;
            private DataColumn columnApplicationTypeName;

            public DocumentsDataTable()
            {
                this.TableName = DOCUMENTS_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn DocumentIdColumn { get { return this.columnDocumentId; } }
            public DataColumn TitleColumn { get { return this.columnTitle; } }
            public DataColumn ApplicationTypeNameColumn { get { return this.columnApplicationTypeName; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DocumentsRow this[int index]
            {
                get { return (DocumentsRow)this.Rows[index]; }
            }

            public DocumentsRow NewDocumentsRow()
            {
                // The row is detached until passed to AddDocumentsRow.
                return (DocumentsRow)this.NewRow();
            }

            public void AddDocumentsRow(DocumentsRow row)
            {
                this.Rows.Add(row);
            }

            public DocumentsRow AddDocumentsRow(int DocumentId, string Title, string ApplicationTypeName)
            {
                DocumentsRow row = (DocumentsRow)this.NewRow();
                row[this.columnDocumentId] = DocumentId;
                row[this.columnTitle] = Title;
                row[this.columnApplicationTypeName] = ApplicationTypeName;
                // Adding checks the primary key: a DocumentId already in the table is rejected, so
                // the same document cannot be listed twice.
                this.Rows.Add(row);
                return row;
            }

            public void RemoveDocumentsRow(DocumentsRow row)
            {
                this.Rows.Remove(row);
            }

            public DocumentsRow FindByDocumentId(int DocumentId)
            {
                // Relies on the primary key set in InitClass. It returns null when the id is not
                // in the table.
                return (DocumentsRow)this.Rows.Find(new object[] { DocumentId });
            }

            public override DataTable Clone()
            {
                DocumentsDataTable cln = (DocumentsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                // Lets base-class copies such as Clone produce this typed table.
                return new DocumentsDataTable();
            }

            internal void InitVars()
            {
                // Lookups by name; a column that is missing leaves its field null, and the row
                // properties then fail.
                this.columnDocumentId = base.Columns[COL_DocumentId];
                this.columnTitle = base.Columns[COL_Title];
                this.columnApplicationTypeName = base.Columns[COL_ApplicationTypeName];
            }

            private void InitClass()
            {
                this.columnDocumentId = new DataColumn(COL_DocumentId, typeof(int));
                base.Columns.Add(this.columnDocumentId);
                this.columnTitle = new DataColumn(COL_Title, typeof(string));
                base.Columns.Add(this.columnTitle);
                this.columnApplicationTypeName = new DataColumn(COL_ApplicationTypeName, typeof(string));
                base.Columns.Add(this.columnApplicationTypeName);
                // Only DocumentId rejects DBNull. Title and ApplicationTypeName can stay empty,
                // which is why their getters go through GetValue.
                this.columnDocumentId.AllowDBNull = false;
                // The true argument makes DocumentId the primary key, which FindByDocumentId
                // needs.
                this.Constraints.Add(new UniqueConstraint(new DataColumn[] { this.columnDocumentId }, true));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // NewRow calls this, so every row in the table is a DocumentsRow and the casts in
                // the indexer and NewDocumentsRow hold.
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

            internal DocumentsRow(DataRowBuilder rb)
                : base(rb)
            {
                // Cached so the properties can reach the typed column fields directly.
                this.tableDocuments = (DocumentsDataTable)this.Table;
            }

            public int DocumentId
            {
                get { return (int)this[this.tableDocuments.DocumentIdColumn]; }
                set { this[this.tableDocuments.DocumentIdColumn] = value; }
            }

            public string Title
            {
                // A DBNull title throws StrongTypingException rather than returning null; check
                // IsTitleNull first.
                get { return (string)GetValue(this.tableDocuments.TitleColumn); }
                set { this[this.tableDocuments.TitleColumn] = value; }
            }

            public string ApplicationTypeName
            {
                // Same rule as Title: check IsApplicationTypeNameNull before reading.
                get { return (string)GetValue(this.tableDocuments.ApplicationTypeNameColumn); }
                set { this[this.tableDocuments.ApplicationTypeNameColumn] = value; }
            }

            public bool IsTitleNull()
            {
                return this.IsNull(this.tableDocuments.TitleColumn);
            }

            public bool IsApplicationTypeNameNull()
            {
                return this.IsNull(this.tableDocuments.ApplicationTypeNameColumn);
            }

            /// <summary>
            /// Reads a nullable column; DBNull fails with StrongTypingException.
            /// </summary>
            private object GetValue(DataColumn column)
            {
                if (this.IsNull(column))
                {
                    // For example, a DBNull Title gives "The value for column 'Title' in table
                    // 'Documents' is DBNull."
                    throw new StrongTypingException(string.Format("The value for column '{0}' in table '{1}' is DBNull.", column.ColumnName, DOCUMENTS_TABLE_NAME), null);
                }
                return this[column];
            }
        }
        #endregion
    }
}
