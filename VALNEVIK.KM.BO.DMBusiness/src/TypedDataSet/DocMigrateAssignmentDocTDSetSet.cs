/*
 * Reads, with no arguments, every assignment document listed for migration into a typed set with
 * one Documents table. The five columns are FileName, AssignmentId, ContactId, AssignmentTypeId
 * and Description. GetDocuments creates the empty set and runs DM_pDocMigrateGetAssignmentDocs
 * through DAC.ExecSP. GetMapping routes the result into the table, and NewRowFromBuilder turns
 * each result row into a DocumentsRow. Rows can also be built by hand with NewDocumentsRow and
 * AddDocumentsRow, but the three id columns must be set before adding. Clone on the set and on the
 * table rebinds the cached table and column fields by name through InitVars.
 */
using System;
using System.Data;
using System.Data.Common;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The assignment documents recorded in the practice database that document migration copies into
    /// the Document Manager: the file (or folder) path with its assignment, contact and assignment type.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class DocMigrateAssignmentDocTDSetSet : DataSet
    {
        #region Constants
        /// <summary>
        /// Table name shared by the constructor of the table, InitVars and GetMapping. Changing it
        /// in one place alone would leave the cloned set without a Documents table reference.
        /// </summary>
        public const string DOCUMENTS_TABLE_NAME = "Documents";
        /// <summary>
        /// Column names, used both to build the columns and as source and target names in
        /// GetMapping. Each must match a column returned by the procedure.
        /// </summary>
        public const string COL_FileName = "FileName";
        public const string COL_AssignmentId = "AssignmentId";
        public const string COL_ContactId = "ContactId";
        public const string COL_AssignmentTypeId = "AssignmentTypeId";
        public const string COL_Description = "Description";
        #endregion

        /// <summary>
        /// Cached reference to the Documents table in Tables, returned by the Documents property
        /// and reset by Clone.
        /// </summary>
        private DocumentsDataTable tableDocuments;

        public DocMigrateAssignmentDocTDSetSet()
        {
            // A new set already holds the empty Documents table with its five columns, which the
            // fill writes into.
            this.DataSetName = "DocMigrateAssignmentDocTDSetSet";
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
            DocMigrateAssignmentDocTDSetSet cln = (DocMigrateAssignmentDocTDSetSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // The Tables indexer yields null when no table has this name, and the check below then
            // skips the column binding.
            this.tableDocuments = (DocumentsDataTable)base.Tables[DOCUMENTS_TABLE_NAME];
            if (this.tableDocuments != null)
            {
                this.tableDocuments.InitVars();
            }
        }

        /// <summary>
        /// Returns every assignment document to migrate.
        /// </summary>
        public static DocMigrateAssignmentDocTDSetSet GetDocuments()
        {
            // Created before the call, so a run with no documents to migrate returns an empty
            // table rather than null.
            DocMigrateAssignmentDocTDSetSet tdSet = new DocMigrateAssignmentDocTDSetSet();
            try
            {
                // The procedure takes no parameters, so the overload without a parameter set is
                // used. The set is filled in place and returned as it stands.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pDocMigrateGetAssignmentDocs");
            }
            catch (DACException dacEx)
            {
                // Only DACException is logged, at debug level, before being thrown on; any other
                // exception leaves unlogged.
                ValnevikLog.Debug("SqlException DocMigrateAssignmentDocTDSetSet.GetDocuments: " + dacEx.Message);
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
                    new DataColumnMapping(COL_AssignmentId, COL_AssignmentId),
                    new DataColumnMapping(COL_ContactId, COL_ContactId),
                    new DataColumnMapping(COL_AssignmentTypeId, COL_AssignmentTypeId),
                    new DataColumnMapping(COL_Description, COL_Description)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// Typed table whose constructor builds the five columns and their null rules. Its rows are
        /// DocumentsRow objects.
        /// </summary>
        public class DocumentsDataTable : TypedTableBase<DocumentsRow>
        {
            private DataColumn columnFileName;
            private DataColumn columnAssignmentId;
            private DataColumn columnContactId;
            private DataColumn columnAssignmentTypeId;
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

            public DataColumn AssignmentIdColumn
            {
                get { return this.columnAssignmentId; }
            }

            public DataColumn ContactIdColumn
            {
                get { return this.columnContactId; }
            }

            public DataColumn AssignmentTypeIdColumn
            {
                get { return this.columnAssignmentTypeId; }
            }

            public DataColumn DescriptionColumn
            {
                get { return this.columnDescription; }
            }

            public int Count
            {
                // Number of rows; 0 when the procedure returns no documents.
                get { return this.Rows.Count; }
            }

            public DocumentsRow this[int index]
            {
                // The cast holds because NewRowFromBuilder creates each row of this table as a
                // DocumentsRow. An index outside 0 to Count-1 throws from Rows.
                get { return (DocumentsRow)this.Rows[index]; }
            }

            public DocumentsRow NewDocumentsRow()
            {
                // NewRow goes through NewRowFromBuilder, so the result is a DocumentsRow. It stays
                // detached until passed to AddDocumentsRow, with FileName holding the empty
                // default and the other columns DBNull.
                return (DocumentsRow)this.NewRow();
            }

            public void AddDocumentsRow(DocumentsRow row)
            {
                // Adding a row whose AssignmentId, ContactId or AssignmentTypeId is still DBNull
                // throws NoNullAllowedException, since those columns reject DBNull. Set all three
                // before this call.
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                DocumentsDataTable cln = (DocumentsDataTable)base.Clone();
                // The copy gets new column objects from the base Clone, so the cached column
                // fields are looked up again by name.
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                // The base Clone calls this for the new instance, so the copy is a
                // DocumentsDataTable and the cast in Clone holds.
                return new DocumentsDataTable();
            }

            internal void InitVars()
            {
                // The Columns indexer gives null for a name it does not hold. A row property using
                // that field would then fail when read.
                this.columnFileName = base.Columns[COL_FileName];
                this.columnAssignmentId = base.Columns[COL_AssignmentId];
                this.columnContactId = base.Columns[COL_ContactId];
                this.columnAssignmentTypeId = base.Columns[COL_AssignmentTypeId];
                this.columnDescription = base.Columns[COL_Description];
            }

            private void InitClass()
            {
                // MappingType.Element makes each column an XML child element when the set is
                // written as XML.
                this.columnFileName = new DataColumn(COL_FileName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFileName);
                this.columnAssignmentId = new DataColumn(COL_AssignmentId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAssignmentId);
                this.columnContactId = new DataColumn(COL_ContactId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnContactId);
                this.columnAssignmentTypeId = new DataColumn(COL_AssignmentTypeId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnAssignmentTypeId);
                this.columnDescription = new DataColumn(COL_Description, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDescription);
                // FileName rejects DBNull but defaults to an empty string, so a fresh row already
                // meets that rule. The three id columns reject DBNull with no default, and
                // Description is the one nullable column.
                this.columnFileName.AllowDBNull = false;
                this.columnFileName.DefaultValue = "";
                this.columnAssignmentId.AllowDBNull = false;
                this.columnContactId.AllowDBNull = false;
                this.columnAssignmentTypeId.AllowDBNull = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Every row the table creates, by fill or by NewDocumentsRow, is a DocumentsRow.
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
                // Caches the owning table, so each property reaches its column through the table's
                // cached column fields.
                this.tableDocuments = (DocumentsDataTable)this.Table;
            }

            public string FileName
            {
                // FileName, AssignmentId, ContactId and AssignmentTypeId reject DBNull, so their
                // getters cast directly without a guard.
                get { return (string)this[this.tableDocuments.FileNameColumn]; }
                set { this[this.tableDocuments.FileNameColumn] = value; }
            }

            public int AssignmentId
            {
                get { return (int)this[this.tableDocuments.AssignmentIdColumn]; }
                set { this[this.tableDocuments.AssignmentIdColumn] = value; }
            }

            public int ContactId
            {
                get { return (int)this[this.tableDocuments.ContactIdColumn]; }
                set { this[this.tableDocuments.ContactIdColumn] = value; }
            }

            public int AssignmentTypeId
            {
                get { return (int)this[this.tableDocuments.AssignmentTypeIdColumn]; }
                set { this[this.tableDocuments.AssignmentTypeIdColumn] = value; }
            }

            public string Description
            {
                get
                {
                    // A DBNull description fails the string cast. The InvalidCastException is
                    // rethrown as StrongTypingException naming the column.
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
                // Test this before reading Description. For a row whose Description is DBNull it
                // returns true, and the getter would throw.
                return this.IsNull(this.tableDocuments.DescriptionColumn);
            }

            public void SetDescriptionNull()
            {
                // Stores DBNull, the value this nullable column uses for no description, which the
                // string property cannot set.
                this[this.tableDocuments.DescriptionColumn] = Convert.DBNull;
            }
        }
        #endregion
    }
}
