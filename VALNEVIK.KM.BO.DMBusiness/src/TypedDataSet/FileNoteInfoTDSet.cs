/*
 * Loads a file note through the stored procedure DM_pGetFileNote into a single typed table and
 * exposes its columns as typed properties that check for null. GetFileNote creates an empty set,
 * fills the procedure's parameters by position and has DAC.ExecSP fill the table, using the name
 * mapping from GetMapping. A DACException is logged and rethrown. The table is keyed on
 * FileNoteHeaderId, and the DocumentStatus property reads only the first row to resolve the
 * status. Clone and InitVars point the cached table and column fields at the copy's own objects.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// A file note: its header (subject, body, the reference numbers of the documents it links), its
    /// document and the status of the document.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class FileNoteInfoTDSet : DataSet
    {
        #region Constants
        public const string FILENOTE_TABLE_NAME = "FileNote";

        public const string COL_FileNoteHeaderId = "FileNoteHeaderId";
        public const string COL_DocumentId = "DocumentId";
        public const string COL_VersionId = "VersionId";
        public const string COL_Subject = "Subject";
        public const string COL_Details = "Details";
        public const string COL_RtfDetails = "RtfDetails";
        public const string COL_AttachmentList = "AttachmentList";
        public const string COL_CreatedBy = "CreatedBy";
        public const string COL_CreatedByName = "CreatedByName";
        public const string COL_DateCreated = "DateCreated";
        public const string COL_DocumentStatusId = "DocumentStatusId";
        #endregion

        /// <summary>
        /// Cached reference to the one table. InitClass sets it and InitVars reads it again by
        /// name.
        /// </summary>
        private FileNoteDataTable tableFileNote;

        public FileNoteInfoTDSet()
        {
            // BeginInit and EndInit wrap the creation of the table as the DataSet's
            // ISupportInitialize pair.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public FileNoteDataTable FileNote
        {
            get { return this.tableFileNote; }
        }

        public override DataSet Clone()
        {
            // After base.Clone, InitVars reads the table by name again, so the typed FileNote
            // property returns the table the copy actually holds.
            FileNoteInfoTDSet cln = (FileNoteInfoTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // If the cast fails, the table with that name is not a FileNoteDataTable. A missing
            // table only leaves the field null.
            this.tableFileNote = (FileNoteDataTable)base.Tables[FILENOTE_TABLE_NAME];
            if (this.tableFileNote != null)
            {
                this.tableFileNote.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "FileNoteInfoTDSet";
            this.tableFileNote = new FileNoteDataTable();
            base.Tables.Add(this.tableFileNote);
        }

        #region Methods
        /// <summary>
        /// Returns the file note. With bIncludeDetails false the body (Details, RtfDetails) is not read.
        /// </summary>
        public static FileNoteInfoTDSet GetFileNote(BePrimaryKey fileNoteHeaderId, bool bIncludeDetails)
        {
            // A new set is made on each call, so rows from a note loaded earlier never mix into
            // the result.
            FileNoteInfoTDSet tdSet = new FileNoteInfoTDSet();
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetFileNote");
                // Parameters are filled by position in the order the parameter set comes back: the
                // header id first, then the flag that selects whether the body is read.
                parameters[0].Value = fileNoteHeaderId.ToInt();
                parameters[1].Value = bIncludeDetails;
                // GetMapping sends the procedure's first result set into the FileNote table, which
                // is keyed on FileNoteHeaderId.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetFileNote", parameters);
            }
            catch (DACException dacEx)
            {
                // Only a DACException is logged; any other exception leaves without this log line.
                // The bare throw keeps the original stack trace.
                ValnevikLog.Debug("SqlException FileNoteInfoTDSet.GetFileNote: " + dacEx.Message);
                throw;
            }
            // When no note matches, the set comes back with an empty table, not null.
            return tdSet;
        }

        /// <summary>
        /// The status of the file note's document; NULL_DOC_STATUS when the note is not loaded or its
        /// document has no status.
        /// </summary>
        public DocumentStatus DocumentStatus
        {
            get
            {
                // Count is checked first, so an empty result is never indexed past its end. The
                // null check avoids the StrongTypingException that DocumentStatusId throws on
                // DBNull.
                if (this.FileNote.Count == 0 || this.FileNote[0].IsDocumentStatusIdNull())
                {
                    return DocumentStatus.NULL_DOC_STATUS;
                }
                // Only the first row is consulted; any further rows are ignored.
                return DocumentStatus.GetStatus(new BePrimaryKey(this.FileNote[0].DocumentStatusId));
            }
        }
        #endregion

        /// <summary>
        /// The first result set of the procedure goes to the typed table, column by column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            // "Table" is the name ADO.NET gives a command's first result set. Each column maps to
            // the same name on both sides, so the procedure must return its columns under these
            // constants.
            return new DataTableMapping[] {
                new DataTableMapping("Table", FILENOTE_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_FileNoteHeaderId, COL_FileNoteHeaderId),
                    new DataColumnMapping(COL_DocumentId, COL_DocumentId),
                    new DataColumnMapping(COL_VersionId, COL_VersionId),
                    new DataColumnMapping(COL_Subject, COL_Subject),
                    new DataColumnMapping(COL_Details, COL_Details),
                    new DataColumnMapping(COL_RtfDetails, COL_RtfDetails),
                    new DataColumnMapping(COL_AttachmentList, COL_AttachmentList),
                    new DataColumnMapping(COL_CreatedBy, COL_CreatedBy),
                    new DataColumnMapping(COL_CreatedByName, COL_CreatedByName),
                    new DataColumnMapping(COL_DateCreated, COL_DateCreated),
                    new DataColumnMapping(COL_DocumentStatusId, COL_DocumentStatusId)
                })
            };
        }

        #region Nested Class
        public class FileNoteDataTable : TypedTableBase<FileNoteRow>
        {
            private DataColumn columnFileNoteHeaderId;
            private DataColumn columnDocumentId;
            private DataColumn columnVersionId;
            private DataColumn columnSubject;
            private DataColumn columnDetails;
            private DataColumn columnRtfDetails;
            private DataColumn columnAttachmentList;
            private DataColumn columnCreatedBy;
            private DataColumn columnCreatedByName;
            private DataColumn columnDateCreated;
            private DataColumn columnDocumentStatusId;

            public FileNoteDataTable()
            {
                this.TableName = FILENOTE_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn FileNoteHeaderIdColumn { get { return this.columnFileNoteHeaderId; } }
            public DataColumn DocumentIdColumn { get { return this.columnDocumentId; } }
            public DataColumn VersionIdColumn { get { return this.columnVersionId; } }
            public DataColumn SubjectColumn { get { return this.columnSubject; } }
            public DataColumn DetailsColumn { get { return this.columnDetails; } }
            public DataColumn RtfDetailsColumn { get { return this.columnRtfDetails; } }
            public DataColumn AttachmentListColumn { get { return this.columnAttachmentList; } }
            public DataColumn CreatedByColumn { get { return this.columnCreatedBy; } }
            public DataColumn CreatedByNameColumn { get { return this.columnCreatedByName; } }
            public DataColumn DateCreatedColumn { get { return this.columnDateCreated; } }
            public DataColumn DocumentStatusIdColumn { get { return this.columnDocumentStatusId; } }

            /// <summary>
            /// Counts all rows in the collection, including rows marked Deleted until
            /// AcceptChanges.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public FileNoteRow this[int index]
            {
                get { return (FileNoteRow)this.Rows[index]; }
            }

            public FileNoteRow NewFileNoteRow()
            {
                return (FileNoteRow)this.NewRow();
            }

            public void AddFileNoteRow(FileNoteRow row)
            {
                this.Rows.Add(row);
            }

            public void RemoveFileNoteRow(FileNoteRow row)
            {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// Rows.Find depends on the primary key set by the UniqueConstraint in InitClass. It
            /// returns null when no row has that id.
            /// </summary>
            public FileNoteRow FindByFileNoteHeaderId(int FileNoteHeaderId)
            {
                return (FileNoteRow)this.Rows.Find(new object[] { FileNoteHeaderId });
            }

            /// <summary>
            /// Does the same rebind as the set's Clone, for a table that is cloned on its own.
            /// </summary>
            public override DataTable Clone()
            {
                FileNoteDataTable cln = (FileNoteDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes the base Clone produce a FileNoteDataTable, which the cast in Clone depends
            /// on.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new FileNoteDataTable();
            }

            /// <summary>
            /// Looks up each column by its name constant. A column the table lacks leaves its field
            /// null.
            /// </summary>
            internal void InitVars()
            {
                this.columnFileNoteHeaderId = base.Columns[COL_FileNoteHeaderId];
                this.columnDocumentId = base.Columns[COL_DocumentId];
                this.columnVersionId = base.Columns[COL_VersionId];
                this.columnSubject = base.Columns[COL_Subject];
                this.columnDetails = base.Columns[COL_Details];
                this.columnRtfDetails = base.Columns[COL_RtfDetails];
                this.columnAttachmentList = base.Columns[COL_AttachmentList];
                this.columnCreatedBy = base.Columns[COL_CreatedBy];
                this.columnCreatedByName = base.Columns[COL_CreatedByName];
                this.columnDateCreated = base.Columns[COL_DateCreated];
                this.columnDocumentStatusId = base.Columns[COL_DocumentStatusId];
            }

            private void InitClass()
            {
                this.columnFileNoteHeaderId = new DataColumn(COL_FileNoteHeaderId, typeof(int));
                base.Columns.Add(this.columnFileNoteHeaderId);
                this.columnDocumentId = new DataColumn(COL_DocumentId, typeof(int));
                base.Columns.Add(this.columnDocumentId);
                this.columnVersionId = new DataColumn(COL_VersionId, typeof(int));
                base.Columns.Add(this.columnVersionId);
                this.columnSubject = new DataColumn(COL_Subject, typeof(string));
                base.Columns.Add(this.columnSubject);
                this.columnDetails = new DataColumn(COL_Details, typeof(string));
                base.Columns.Add(this.columnDetails);
                this.columnRtfDetails = new DataColumn(COL_RtfDetails, typeof(string));
                base.Columns.Add(this.columnRtfDetails);
                this.columnAttachmentList = new DataColumn(COL_AttachmentList, typeof(string));
                base.Columns.Add(this.columnAttachmentList);
                this.columnCreatedBy = new DataColumn(COL_CreatedBy, typeof(int));
                base.Columns.Add(this.columnCreatedBy);
                this.columnCreatedByName = new DataColumn(COL_CreatedByName, typeof(string));
                base.Columns.Add(this.columnCreatedByName);
                this.columnDateCreated = new DataColumn(COL_DateCreated, typeof(DateTime));
                base.Columns.Add(this.columnDateCreated);
                this.columnDocumentStatusId = new DataColumn(COL_DocumentStatusId, typeof(int));
                base.Columns.Add(this.columnDocumentStatusId);
                // Only the key column refuses DBNull. Every other column may be null, which is why
                // their getters go through GetValue and each has an Is...Null helper.
                this.columnFileNoteHeaderId.AllowDBNull = false;
                // The true argument makes this constraint the table's primary key.
                // FindByFileNoteHeaderId and any fill that matches rows by key depend on it.
                this.Constraints.Add(new UniqueConstraint(new DataColumn[] { this.columnFileNoteHeaderId }, true));
            }

            /// <summary>
            /// Every row this table creates, including rows added during a fill, is a FileNoteRow,
            /// so the casts in the indexer and in NewFileNoteRow hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FileNoteRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FileNoteRow);
            }
        }

        public class FileNoteRow : DataRow
        {
            private FileNoteDataTable tableFileNote;

            internal FileNoteRow(DataRowBuilder rb)
                : base(rb)
            {
                // Caches the owning typed table, so each property reaches its column without a
                // lookup by name.
                this.tableFileNote = (FileNoteDataTable)this.Table;
            }

            public int FileNoteHeaderId
            {
                // Read without GetValue because the key column refuses DBNull.
                get { return (int)this[this.tableFileNote.FileNoteHeaderIdColumn]; }
                set { this[this.tableFileNote.FileNoteHeaderIdColumn] = value; }
            }

            public int DocumentId
            {
                get { return (int)GetValue(this.tableFileNote.DocumentIdColumn); }
                set { this[this.tableFileNote.DocumentIdColumn] = value; }
            }

            public int VersionId
            {
                get { return (int)GetValue(this.tableFileNote.VersionIdColumn); }
                set { this[this.tableFileNote.VersionIdColumn] = value; }
            }

            public string Subject
            {
                get { return (string)GetValue(this.tableFileNote.SubjectColumn); }
                set { this[this.tableFileNote.SubjectColumn] = value; }
            }

            public string Details
            {
                // If the body was not loaded and this column holds DBNull, the getter throws
                // StrongTypingException. Call IsDetailsNull first; the same applies to RtfDetails.
                get { return (string)GetValue(this.tableFileNote.DetailsColumn); }
                set { this[this.tableFileNote.DetailsColumn] = value; }
            }

            public string RtfDetails
            {
                get { return (string)GetValue(this.tableFileNote.RtfDetailsColumn); }
                set { this[this.tableFileNote.RtfDetailsColumn] = value; }
            }

            public string AttachmentList
            {
                get { return (string)GetValue(this.tableFileNote.AttachmentListColumn); }
                set { this[this.tableFileNote.AttachmentListColumn] = value; }
            }

            public int CreatedBy
            {
                get { return (int)GetValue(this.tableFileNote.CreatedByColumn); }
                set { this[this.tableFileNote.CreatedByColumn] = value; }
            }

            public string CreatedByName
            {
                get { return (string)GetValue(this.tableFileNote.CreatedByNameColumn); }
                set { this[this.tableFileNote.CreatedByNameColumn] = value; }
            }

            /// <summary>
            /// A DBNull date throws StrongTypingException instead of returning a default DateTime.
            /// </summary>
            public DateTime DateCreated
            {
                get { return (DateTime)GetValue(this.tableFileNote.DateCreatedColumn); }
                set { this[this.tableFileNote.DateCreatedColumn] = value; }
            }

            public int DocumentStatusId
            {
                get { return (int)GetValue(this.tableFileNote.DocumentStatusIdColumn); }
                set { this[this.tableFileNote.DocumentStatusIdColumn] = value; }
            }

            public bool IsDocumentIdNull()
            {
                return this.IsNull(this.tableFileNote.DocumentIdColumn);
            }

            public bool IsVersionIdNull()
            {
                return this.IsNull(this.tableFileNote.VersionIdColumn);
            }

            public bool IsSubjectNull()
            {
                return this.IsNull(this.tableFileNote.SubjectColumn);
            }

            public bool IsDetailsNull()
            {
                return this.IsNull(this.tableFileNote.DetailsColumn);
            }

            public bool IsRtfDetailsNull()
            {
                return this.IsNull(this.tableFileNote.RtfDetailsColumn);
            }

            public bool IsAttachmentListNull()
            {
                return this.IsNull(this.tableFileNote.AttachmentListColumn);
            }

            public bool IsCreatedByNull()
            {
                return this.IsNull(this.tableFileNote.CreatedByColumn);
            }

            public bool IsCreatedByNameNull()
            {
                return this.IsNull(this.tableFileNote.CreatedByNameColumn);
            }

            public bool IsDateCreatedNull()
            {
                return this.IsNull(this.tableFileNote.DateCreatedColumn);
            }

            /// <summary>
            /// The DocumentStatus property calls this before it reads DocumentStatusId.
            /// </summary>
            public bool IsDocumentStatusIdNull()
            {
                return this.IsNull(this.tableFileNote.DocumentStatusIdColumn);
            }

            /// <summary>
            /// Reads a nullable column; DBNull fails with StrongTypingException.
            /// </summary>
            private object GetValue(DataColumn column)
            {
                // Null is tested before the caller casts the value, so a missing value surfaces as
                // StrongTypingException naming the column and table, not as an
                // InvalidCastException.
                if (this.IsNull(column))
                {
                    // The message uses the table-name constant and attaches no inner exception.
                    throw new StrongTypingException(string.Format("The value for column '{0}' in table '{1}' is DBNull.", column.ColumnName, FILENOTE_TABLE_NAME), null);
                }
                return this[column];
            }
        }
        #endregion
    }
}
