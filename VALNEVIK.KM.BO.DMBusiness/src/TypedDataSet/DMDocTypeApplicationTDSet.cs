/*
 * Loads and edits the links between document types and applications through stored procedures, and
 * looks rows up in a loaded set. GetDocTypeApplication runs a query with no parameters into a new
 * one-table set. The static helpers ConvertToDocumentTypeId and ConvertToDocumentTypeName each
 * call it again, so every call reads the database afresh, while GetDocTypeRow and
 * GetDocTypeRowByApplicationId search a set already loaded. UpdateDocTypeApplication and
 * DeleteDocTypeApplication send changes straight to the database and change no loaded set. The
 * nested table declares seven columns, and only the document type id, application id and visible
 * flag are required.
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
    /// The link of each document type to its application, with its visibility in the Document Manager
    /// and the application's default document type.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DMDocTypeApplicationTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// This table name is shared by InitClass, InitVars and GetMapping, so all three must
        /// agree.
        /// </summary>
        public const string APPTYPE_TABLE_NAME = "ApplicationType";

        /// <summary>
        /// These are also the result column names in GetMapping; the order in which InitClass adds
        /// the columns is the order AddApplicationTypeRow fills.
        /// </summary>
        public const string COL_DocumentTypeId = "DocumentTypeId";
        public const string COL_ApplicationID = "ApplicationID";
        public const string COL_DMVisible = "DMVisible";
        public const string COL_DocumentTypeName = "DocumentTypeName";
        public const string COL_Application = "Application";
        public const string COL_DefaultDocumentTypeName = "DefaultDocumentTypeName";
        public const string COL_DefaultDocumentTypeId = "DefaultDocumentTypeId";
        #endregion

        /// <summary>
        /// Cached table returned by ApplicationType; InitVars binds it again after a clone.
        /// </summary>
        private ApplicationTypeDataTable tableApplicationType;

        public DMDocTypeApplicationTDSet()
        {
            // BeginInit and EndInit bracket the table creation as a single initialization of the
            // set.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public ApplicationTypeDataTable ApplicationType
        {
            get { return this.tableApplicationType; }
        }

        /// <summary>
        /// base.Clone creates new tables, so InitVars binds the cached table and its columns to the
        /// copy.
        /// </summary>
        public override DataSet Clone()
        {
            DMDocTypeApplicationTDSet cln = (DMDocTypeApplicationTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Tables[name] gives null when no table has that name, hence the check before the columns
        /// are bound.
        /// </summary>
        internal void InitVars()
        {
            this.tableApplicationType = (ApplicationTypeDataTable)base.Tables[APPTYPE_TABLE_NAME];
            if (this.tableApplicationType != null)
            {
                this.tableApplicationType.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "DMDocTypeApplicationTDSet";
            this.tableApplicationType = new ApplicationTypeDataTable();
            base.Tables.Add(this.tableApplicationType);
        }

        #region Methods
        /// <summary>
        /// Returns every document type linked to an application.
        /// </summary>
        public static DMDocTypeApplicationTDSet GetDocTypeApplication()
        {
            DMDocTypeApplicationTDSet tdSet = new DMDocTypeApplicationTDSet();
            try
            {
                // No parameters are passed, so the whole link list is read.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetDocTypeApplication");
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DMDocTypeApplicationTDSet.GetDocTypeApplication: " + dacEx.Message);
                // Logs and rethrows with a bare throw, which keeps the original stack trace.
                throw;
            }
            return tdSet;
        }

        /// <summary>
        /// Links the document type to the application (replacing any earlier link).
        /// </summary>
        public static void UpdateDocTypeApplication(BePrimaryKey documentTypeId, BePrimaryKey applicationId, bool bDMVisible)
        {
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pUpdateDocTypeApplication");
                // Both keys are converted with ToInt and set by position: document type, then
                // application, then visible flag.
                parameters[0].Value = documentTypeId.ToInt();
                parameters[1].Value = applicationId.ToInt();
                parameters[2].Value = bDMVisible;
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pUpdateDocTypeApplication", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DMDocTypeApplicationTDSet.UpdateDocTypeApplication: " + dacEx.Message);
                throw;
            }
        }

        /// <summary>
        /// Removes the document type's application link.
        /// </summary>
        public static void DeleteDocTypeApplication(BePrimaryKey documentTypeId)
        {
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pDeleteDocTypeApplication");
                // The document type is the only parameter, so whichever link it has is the one
                // removed.
                parameters[0].Value = documentTypeId.ToInt();
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pDeleteDocTypeApplication", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DMDocTypeApplicationTDSet.DeleteDocTypeApplication: " + dacEx.Message);
                throw;
            }
        }

        /// <summary>
        /// Returns the row of the document type with that name, or null when there is none.
        /// </summary>
        public static ApplicationTypeRow ConvertToDocumentTypeId(string sDocumentTypeName)
        {
            // Each call loads the full list from the database and scans it in row order; the first
            // row whose name matches exactly (ordinal, case-sensitive) wins, so looking up many
            // names costs one query each.
            foreach (ApplicationTypeRow row in GetDocTypeApplication().ApplicationType)
            {
                // Names are tested for null first, because reading DocumentTypeName on DBNull
                // throws StrongTypingException.
                if (!row.IsDocumentTypeNameNull() && row.DocumentTypeName == sDocumentTypeName)
                {
                    return row;
                }
            }
            // Null when nothing matches, and also when sDocumentTypeName is null, since rows with
            // a DBNull name are skipped.
            return null;
        }

        /// <summary>
        /// Returns the name of the document type, or an empty string when it is not linked.
        /// </summary>
        public static string ConvertToDocumentTypeName(BePrimaryKey documentTypeId)
        {
            // Loads the full list on each call; an id with no link gives a null row and so
            // string.Empty, and so does a linked row whose name is DBNull.
            ApplicationTypeRow row = GetDocTypeApplication().GetDocTypeRow(documentTypeId);
            if (row == null || row.IsDocumentTypeNameNull())
            {
                return string.Empty;
            }
            return row.DocumentTypeName;
        }

        /// <summary>
        /// Returns the link row of the document type, or null.
        /// </summary>
        public ApplicationTypeRow GetDocTypeRow(BePrimaryKey documentTypeId)
        {
            // Linear scan, with ToInt called again for each row; the table allows a document type
            // to appear more than once, and the first row wins.
            foreach (ApplicationTypeRow row in this.ApplicationType)
            {
                // Deleted rows are tested first, because their current values cannot be read.
                if (row.RowState != DataRowState.Deleted && row.DocumentTypeId == documentTypeId.ToInt())
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the document types linked to the application, in table order.
        /// </summary>
        public ApplicationTypeRow[] GetDocTypeRowByApplicationId(BePrimaryKey applicationId)
        {
            // The filter text is built from the id, so an id of 12 gives "ApplicationID=12".
            // Select takes current rows only, so deleted rows are left out, and it returns an
            // empty array when nothing matches. The cast works because GetRowType makes Select
            // build an ApplicationTypeRow array.
            return (ApplicationTypeRow[])this.ApplicationType.Select(string.Format("{0}={1}", COL_ApplicationID, applicationId.ToInt()));
        }

        /// <summary>
        /// Maps the first result set, named Table, to ApplicationType, with each column under its
        /// own name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            return new DataTableMapping[] {
                new DataTableMapping("Table", APPTYPE_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_DocumentTypeId, COL_DocumentTypeId),
                    new DataColumnMapping(COL_ApplicationID, COL_ApplicationID),
                    new DataColumnMapping(COL_DMVisible, COL_DMVisible),
                    new DataColumnMapping(COL_DocumentTypeName, COL_DocumentTypeName),
                    new DataColumnMapping(COL_Application, COL_Application),
                    new DataColumnMapping(COL_DefaultDocumentTypeName, COL_DefaultDocumentTypeName),
                    new DataColumnMapping(COL_DefaultDocumentTypeId, COL_DefaultDocumentTypeId)
                })
            };
        }
        #endregion

        #region Nested Class
        /// <summary>
        /// Typed table of links; it has no primary key or unique constraint, so one document type
        /// can appear in several rows.
        /// </summary>
        public class ApplicationTypeDataTable : TypedTableBase<ApplicationTypeRow>
        {
            /// <summary>
            /// Column objects for the row properties; InitClass sets them, and InitVars sets them
            /// after a clone.
            /// </summary>
            private DataColumn columnDocumentTypeId;
            private DataColumn columnApplicationID;
            private DataColumn columnDMVisible;
            private DataColumn columnDocumentTypeName;
            private DataColumn columnApplication;
            private DataColumn columnDefaultDocumentTypeName;
            private DataColumn columnDefaultDocumentTypeId;

            public ApplicationTypeDataTable()
            {
                this.TableName = APPTYPE_TABLE_NAME;
                // BeginInit and EndInit bracket the column setup as a single initialization of the
                // table.
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn DocumentTypeIdColumn { get { return this.columnDocumentTypeId; } }
            public DataColumn ApplicationIDColumn { get { return this.columnApplicationID; } }
            public DataColumn DMVisibleColumn { get { return this.columnDMVisible; } }
            public DataColumn DocumentTypeNameColumn { get { return this.columnDocumentTypeName; } }
            public DataColumn ApplicationColumn { get { return this.columnApplication; } }
            public DataColumn DefaultDocumentTypeNameColumn { get { return this.columnDefaultDocumentTypeName; } }
            public DataColumn DefaultDocumentTypeIdColumn { get { return this.columnDefaultDocumentTypeId; } }

            /// <summary>
            /// Counts every row in Rows, including deleted ones.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ApplicationTypeRow this[int index]
            {
                get { return (ApplicationTypeRow)this.Rows[index]; }
            }

            public ApplicationTypeRow AddApplicationTypeRow(int DocumentTypeId, int ApplicationID, bool DMVisible, string DocumentTypeName, string Application, string DefaultDocumentTypeName, int DefaultDocumentTypeId)
            {
                // NewRow returns an ApplicationTypeRow because of NewRowFromBuilder.
                ApplicationTypeRow row = (ApplicationTypeRow)this.NewRow();
                // Values are assigned by column position, so this list must follow the column
                // order in InitClass; the three required columns get value-type arguments and so
                // are never DBNull here.
                row.ItemArray = new object[] { DocumentTypeId, ApplicationID, DMVisible, DocumentTypeName, Application, DefaultDocumentTypeName, DefaultDocumentTypeId };
                this.Rows.Add(row);
                return row;
            }

            public override DataTable Clone()
            {
                // base.Clone builds the copy through CreateInstance, and InitVars binds the copy's
                // columns.
                ApplicationTypeDataTable cln = (ApplicationTypeDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ApplicationTypeDataTable();
            }

            internal void InitVars()
            {
                // Columns[name] gives null for an unknown name, which leaves that field null.
                this.columnDocumentTypeId = base.Columns[COL_DocumentTypeId];
                this.columnApplicationID = base.Columns[COL_ApplicationID];
                this.columnDMVisible = base.Columns[COL_DMVisible];
                this.columnDocumentTypeName = base.Columns[COL_DocumentTypeName];
                this.columnApplication = base.Columns[COL_Application];
                this.columnDefaultDocumentTypeName = base.Columns[COL_DefaultDocumentTypeName];
                this.columnDefaultDocumentTypeId = base.Columns[COL_DefaultDocumentTypeId];
            }

            private void InitClass()
            {
                this.columnDocumentTypeId = new DataColumn(COL_DocumentTypeId, typeof(int));
                base.Columns.Add(this.columnDocumentTypeId);
                this.columnApplicationID = new DataColumn(COL_ApplicationID, typeof(int));
                base.Columns.Add(this.columnApplicationID);
                this.columnDMVisible = new DataColumn(COL_DMVisible, typeof(bool));
                base.Columns.Add(this.columnDMVisible);
                this.columnDocumentTypeName = new DataColumn(COL_DocumentTypeName, typeof(string));
                base.Columns.Add(this.columnDocumentTypeName);
                this.columnApplication = new DataColumn(COL_Application, typeof(string));
                base.Columns.Add(this.columnApplication);
                this.columnDefaultDocumentTypeName = new DataColumn(COL_DefaultDocumentTypeName, typeof(string));
                base.Columns.Add(this.columnDefaultDocumentTypeName);
                this.columnDefaultDocumentTypeId = new DataColumn(COL_DefaultDocumentTypeId, typeof(int));
                base.Columns.Add(this.columnDefaultDocumentTypeId);
                // Only these three columns must be set before a row is added. No column has a
                // default value, so a new row holds DBNull everywhere until the required ones are
                // set. The names and DefaultDocumentTypeId may stay DBNull.
                this.columnDocumentTypeId.AllowDBNull = false;
                this.columnApplicationID.AllowDBNull = false;
                this.columnDMVisible.AllowDBNull = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ApplicationTypeRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ApplicationTypeRow);
            }
        }

        public class ApplicationTypeRow : DataRow
        {
            private ApplicationTypeDataTable tableApplicationType;

            internal ApplicationTypeRow(DataRowBuilder rb)
                : base(rb)
            {
                // Cached once per row, so the row keeps using this table's column objects.
                this.tableApplicationType = (ApplicationTypeDataTable)this.Table;
            }

            public int DocumentTypeId
            {
                // No DBNull wrapper here, because the column is required once a row is in the
                // table.
                get { return (int)this[this.tableApplicationType.DocumentTypeIdColumn]; }
                set { this[this.tableApplicationType.DocumentTypeIdColumn] = value; }
            }

            public int ApplicationID
            {
                get { return (int)this[this.tableApplicationType.ApplicationIDColumn]; }
                set { this[this.tableApplicationType.ApplicationIDColumn] = value; }
            }

            public bool DMVisible
            {
                get { return (bool)this[this.tableApplicationType.DMVisibleColumn]; }
                set { this[this.tableApplicationType.DMVisibleColumn] = value; }
            }

            public string DocumentTypeName
            {
                get
                {
                    try
                    {
                        // A DBNull value fails the cast and is rethrown as StrongTypingException;
                        // IsDocumentTypeNameNull lets callers test first.
                        return (string)this[this.tableApplicationType.DocumentTypeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DocumentTypeName' in table 'ApplicationType' is DBNull.", e);
                    }
                }
                set { this[this.tableApplicationType.DocumentTypeNameColumn] = value; }
            }

            public string Application
            {
                get
                {
                    try
                    {
                        // Application can be DBNull; test IsNull(ApplicationColumn) before reading
                        // when it may be absent.
                        return (string)this[this.tableApplicationType.ApplicationColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'Application' in table 'ApplicationType' is DBNull.", e);
                    }
                }
                set { this[this.tableApplicationType.ApplicationColumn] = value; }
            }

            public string DefaultDocumentTypeName
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableApplicationType.DefaultDocumentTypeNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DefaultDocumentTypeName' in table 'ApplicationType' is DBNull.", e);
                    }
                }
                set { this[this.tableApplicationType.DefaultDocumentTypeNameColumn] = value; }
            }

            public int DefaultDocumentTypeId
            {
                get
                {
                    try
                    {
                        // An int column holding DBNull fails the unboxing cast, which is wrapped
                        // the same way as for the text columns.
                        return (int)this[this.tableApplicationType.DefaultDocumentTypeIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DefaultDocumentTypeId' in table 'ApplicationType' is DBNull.", e);
                    }
                }
                set { this[this.tableApplicationType.DefaultDocumentTypeIdColumn] = value; }
            }

            /// <summary>
            /// ConvertToDocumentTypeId and ConvertToDocumentTypeName use this to skip rows that
            /// have no name.
            /// </summary>
            public bool IsDocumentTypeNameNull()
            {
                return this.IsNull(this.tableApplicationType.DocumentTypeNameColumn);
            }
        }
        #endregion
    }
}
