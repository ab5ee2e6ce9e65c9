/*
 * Reads and edits the document types. GetDocumentTypes fills a typed DataSet with one
 * DocumentTypes table from the database. Separate static methods add, update and delete single
 * types by calling stored procedures directly, without going through a set.
 * ConfirmDeleteDocumentType asks the database whether a type is still in use by the Document
 * Manager or by the intranet before a delete. In memory, rows can be added with a locally
 * generated id, and GetDocTypeRow finds a loaded row by id. As in the other typed sets, cached
 * column references must be refreshed by InitVars after cloning.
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
    /// The document types. New rows get a local id that counts on from the highest loaded id.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DocumentTypesTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// The table name is used as the DataTable name, the mapping target and the InitVars lookup
        /// key.
        /// </summary>
        public const string DOCTYPES_TABLE_NAME = "DocumentTypes";

        /// <summary>
        /// These names must match the columns returned by DM_pGetDocumentTypes, because GetMapping
        /// maps each source column to the column of the same name.
        /// </summary>
        public const string COL_id = "id";
        public const string COL_vc_description = "vc_description";
        public const string COL_vc_name = "vc_name";
        public const string COL_vc_code = "vc_code";
        public const string COL_b_active = "b_active";
        public const string COL_i_order = "i_order";
        public const string COL_i_source = "i_source";
        #endregion

        /// <summary>
        /// InitClass sets this cached table at construction, and InitVars sets it again after
        /// cloning.
        /// </summary>
        private DocumentTypesDataTable tableDocumentTypes;

        public DocumentTypesTDSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public DocumentTypesDataTable DocumentTypes
        {
            get { return this.tableDocumentTypes; }
        }

        public override DataSet Clone()
        {
            // InitVars points the typed field at the clone's own DocumentTypes table after
            // base.Clone copies the schema.
            DocumentTypesTDSet cln = (DocumentTypesTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // If no table has this name, the field is null and the column refresh is skipped.
            this.tableDocumentTypes = (DocumentTypesDataTable)base.Tables[DOCTYPES_TABLE_NAME];
            if (this.tableDocumentTypes != null)
            {
                this.tableDocumentTypes.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "DocumentTypesTDSet";
            this.tableDocumentTypes = new DocumentTypesDataTable();
            base.Tables.Add(this.tableDocumentTypes);
        }

        #region Methods
        /// <summary>
        /// Returns every document type.
        /// </summary>
        public static DocumentTypesTDSet GetDocumentTypes()
        {
            DocumentTypesTDSet tdSet = new DocumentTypesTDSet();
            try
            {
                // The procedure takes no parameters; its first result set fills DocumentTypes
                // through the mapping.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetDocumentTypes");
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DocumentTypesTDSet.GetDocumentTypes: " + dacEx.Message);
                throw;
            }
            return tdSet;
        }

        /// <summary>
        /// Adds a document type and returns the id the database gave it.
        /// </summary>
        public static BePrimaryKey CreateDocumentType(string sDescription, string sName, bool bActive)
        {
            BePrimaryKey documentTypeId = BePrimaryKey.NULL_PRIMARY_KEY;
            try
            {
                // Parameters are set by position: description, name, active flag, then the output
                // id. No code is passed when a type is created.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pAddDocumentType");
                parameters[0].Value = sDescription;
                parameters[1].Value = sName;
                parameters[2].Value = bActive;
                // The fourth parameter is the output that receives the new id.
                parameters[3].Value = DBNull.Value;
                // The procedure writes the new id into the output parameter during this call.
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pAddDocumentType", parameters);
                // The output value is cast straight to int. If the procedure returns DBNull, the
                // cast throws InvalidCastException, which is not a DACException and so passes up
                // unlogged.
                documentTypeId = new BePrimaryKey((int)parameters[3].Value);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DocumentTypesTDSet.CreateDocumentType: " + dacEx.Message);
                throw;
            }
            return documentTypeId;
        }

        public static void UpdateDocumentType(int documentTypeId, string sDescription, string sName, string sCode, bool bActive)
        {
            try
            {
                // The positional order is id, description, name, code, active flag; unlike
                // CreateDocumentType, this call also sets the code.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pUpdateDocumentType");
                parameters[0].Value = documentTypeId;
                parameters[1].Value = sDescription;
                parameters[2].Value = sName;
                parameters[3].Value = sCode;
                parameters[4].Value = bActive;
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pUpdateDocumentType", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DocumentTypesTDSet.UpdateDocumentType: " + dacEx.Message);
                throw;
            }
        }

        public static void DeleteDocumentType(int documentTypeId)
        {
            try
            {
                // The only parameter is the type id. Whether the type is still in use is checked
                // by ConfirmDeleteDocumentType, not here.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pDeleteDocumentType");
                parameters[0].Value = documentTypeId;
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pDeleteDocumentType", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DocumentTypesTDSet.DeleteDocumentType: " + dacEx.Message);
                throw;
            }
        }

        /// <summary>
        /// True when the document type is used nowhere and may be deleted. When it is in use,
        /// bInUseByIntranet tells whether the intranet is (one of) the users.
        /// </summary>
        public static bool ConfirmDeleteDocumentType(int documentTypeId, ref bool bInUseByIntranet)
        {
            // This stays false unless the procedure returns a value for @InUseByDM.
            bool bInUseByDM = false;
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pConfirmDeleteDocumentType");
                parameters[0].Value = documentTypeId;
                // @InUseByDM and @InUseByIntranet are output parameters.
                parameters[1].Value = false;
                // Both outputs are preset to false before the call.
                parameters[2].Value = false;
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pConfirmDeleteDocumentType", parameters);
                // A null or DBNull output leaves bInUseByDM at false.
                if (parameters[1].Value != null && parameters[1].Value != DBNull.Value) bInUseByDM = (bool)parameters[1].Value;
                // A null or DBNull output leaves bInUseByIntranet at whatever value the caller
                // passed in, not the false preset above. So a caller who passes true with no
                // answer from the database gets false back.
                if (parameters[2].Value != null && parameters[2].Value != DBNull.Value) bInUseByIntranet = (bool)parameters[2].Value;
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DocumentTypesTDSet.ConfirmDeleteDocumentType: " + dacEx.Message);
                throw;
            }
            // Deletion is allowed only when neither flag is set. For example, DM false and
            // intranet true returns false, with bInUseByIntranet true telling the caller which one
            // blocked it.
            return !bInUseByDM && !bInUseByIntranet;
        }

        /// <summary>
        /// Returns the row of the document type, or null.
        /// </summary>
        public DocumentTypesRow GetDocTypeRow(BePrimaryKey documentTypeId)
        {
            // This is a linear scan in row order. If two rows have the same id, the first one
            // found is returned.
            foreach (DocumentTypesRow row in this.DocumentTypes)
            {
                // The row state is checked first because reading the id of a deleted row throws.
                if (row.RowState != DataRowState.Deleted && row.id == documentTypeId.ToInt())
                {
                    return row;
                }
            }
            return null;
        }

        private static DataTableMapping[] GetMapping()
        {
            // The first result set, named "Table" by a DbDataAdapter, is mapped onto DocumentTypes
            // with all seven columns under the same names.
            return new DataTableMapping[] {
                new DataTableMapping("Table", DOCTYPES_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_id, COL_id),
                    new DataColumnMapping(COL_vc_description, COL_vc_description),
                    new DataColumnMapping(COL_vc_name, COL_vc_name),
                    new DataColumnMapping(COL_vc_code, COL_vc_code),
                    new DataColumnMapping(COL_b_active, COL_b_active),
                    new DataColumnMapping(COL_i_order, COL_i_order),
                    new DataColumnMapping(COL_i_source, COL_i_source)
                })
            };
        }
        #endregion

        #region Nested Class
        /// <summary>
        /// NewRowFromBuilder makes every row a DocumentTypesRow, which the indexer, GetDocTypeRow's
        /// loop and the row constructor's cast all rely on.
        /// </summary>
        public class DocumentTypesDataTable : TypedTableBase<DocumentTypesRow>
        {
            private DataColumn columnid;
            private DataColumn columnvc_description;
            private DataColumn columnvc_name;
            private DataColumn columnvc_code;
            private DataColumn columnb_active;
            private DataColumn columni_order;
            private DataColumn columni_source;

            public DocumentTypesDataTable()
            {
                this.TableName = DOCTYPES_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn idColumn { get { return this.columnid; } }
            public DataColumn vc_descriptionColumn { get { return this.columnvc_description; } }
            public DataColumn vc_nameColumn { get { return this.columnvc_name; } }
            public DataColumn vc_codeColumn { get { return this.columnvc_code; } }
            public DataColumn b_activeColumn { get { return this.columnb_active; } }
            public DataColumn i_orderColumn { get { return this.columni_order; } }
            public DataColumn i_sourceColumn { get { return this.columni_source; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public DocumentTypesRow this[int index]
            {
                get { return (DocumentTypesRow)this.Rows[index]; }
            }

            public DocumentTypesRow AddDocumentTypesRow(string vc_description, string vc_name, string vc_code, bool b_active, int i_order, int i_source)
            {
                // NewRow creates the row through NewRowFromBuilder, so the cast holds.
                DocumentTypesRow row = (DocumentTypesRow)this.NewRow();
                // id is left null so the table generates it.
                row.ItemArray = new object[] { null, vc_description, vc_name, vc_code, b_active, i_order, i_source };
                // Adding the row checks the constraints, so a null vc_name makes this throw
                // NoNullAllowedException.
                this.Rows.Add(row);
                return row;
            }

            public override DataTable Clone()
            {
                // After base.Clone builds the copy through CreateInstance, InitVars binds the
                // copy's column fields by name.
                DocumentTypesDataTable cln = (DocumentTypesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new DocumentTypesDataTable();
            }

            internal void InitVars()
            {
                this.columnid = base.Columns[COL_id];
                this.columnvc_description = base.Columns[COL_vc_description];
                this.columnvc_name = base.Columns[COL_vc_name];
                this.columnvc_code = base.Columns[COL_vc_code];
                this.columnb_active = base.Columns[COL_b_active];
                this.columni_order = base.Columns[COL_i_order];
                this.columni_source = base.Columns[COL_i_source];
            }

            private void InitClass()
            {
                this.columnid = new DataColumn(COL_id, typeof(int));
                base.Columns.Add(this.columnid);
                this.columnvc_description = new DataColumn(COL_vc_description, typeof(string));
                base.Columns.Add(this.columnvc_description);
                this.columnvc_name = new DataColumn(COL_vc_name, typeof(string));
                base.Columns.Add(this.columnvc_name);
                this.columnvc_code = new DataColumn(COL_vc_code, typeof(string));
                base.Columns.Add(this.columnvc_code);
                this.columnb_active = new DataColumn(COL_b_active, typeof(bool));
                base.Columns.Add(this.columnb_active);
                this.columni_order = new DataColumn(COL_i_order, typeof(int));
                base.Columns.Add(this.columni_order);
                this.columni_source = new DataColumn(COL_i_source, typeof(int));
                base.Columns.Add(this.columni_source);
                // With the default seed 0 and step 1, the id counter moves past the largest id
                // already in the table. For example, after rows with ids 3 and 7 are loaded,
                // AddDocumentTypesRow gives the new row 8.
                this.columnid.AutoIncrement = true;
                this.columnid.AllowDBNull = false;
                // Only id and vc_name reject DBNull, so their getters cast directly. The getters
                // of the five nullable columns wrap the cast in a StrongTypingException.
                this.columnvc_name.AllowDBNull = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DocumentTypesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DocumentTypesRow);
            }
        }

        public class DocumentTypesRow : DataRow
        {
            private DocumentTypesDataTable tableDocumentTypes;

            internal DocumentTypesRow(DataRowBuilder rb)
                : base(rb)
            {
                // The owning table is cached so that each property can use its typed column
                // reference.
                this.tableDocumentTypes = (DocumentTypesDataTable)this.Table;
            }

            public int id
            {
                // This is a plain cast; the AutoIncrement column gives every added row a value, so
                // DBNull is not expected once a row is in the table.
                get { return (int)this[this.tableDocumentTypes.idColumn]; }
                set { this[this.tableDocumentTypes.idColumn] = value; }
            }

            public string vc_description
            {
                get
                {
                    try
                    {
                        // A DBNull value fails the string cast, and the failure is rethrown as
                        // StrongTypingException with the original inside.
                        return (string)this[this.tableDocumentTypes.vc_descriptionColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'vc_description' in table 'DocumentTypes' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentTypes.vc_descriptionColumn] = value; }
            }

            public string vc_name
            {
                // vc_name rejects DBNull, so it has no wrapper; a DBNull here would surface as a
                // plain InvalidCastException.
                get { return (string)this[this.tableDocumentTypes.vc_nameColumn]; }
                set { this[this.tableDocumentTypes.vc_nameColumn] = value; }
            }

            public string vc_code
            {
                get
                {
                    try
                    {
                        return (string)this[this.tableDocumentTypes.vc_codeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'vc_code' in table 'DocumentTypes' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentTypes.vc_codeColumn] = value; }
            }

            public bool b_active
            {
                get
                {
                    try
                    {
                        // b_active may be DBNull, so call Isb_activeNull before reading it to
                        // avoid the StrongTypingException.
                        return (bool)this[this.tableDocumentTypes.b_activeColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'b_active' in table 'DocumentTypes' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentTypes.b_activeColumn] = value; }
            }

            public int i_order
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDocumentTypes.i_orderColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'i_order' in table 'DocumentTypes' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentTypes.i_orderColumn] = value; }
            }

            public int i_source
            {
                get
                {
                    try
                    {
                        return (int)this[this.tableDocumentTypes.i_sourceColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'i_source' in table 'DocumentTypes' is DBNull.", e);
                    }
                }
                set { this[this.tableDocumentTypes.i_sourceColumn] = value; }
            }

            /// <summary>
            /// These null checks let a caller test a nullable column before calling its getter,
            /// which would otherwise throw StrongTypingException on DBNull.
            /// </summary>
            public bool Isvc_descriptionNull()
            {
                return this.IsNull(this.tableDocumentTypes.vc_descriptionColumn);
            }

            public bool Isvc_codeNull()
            {
                return this.IsNull(this.tableDocumentTypes.vc_codeColumn);
            }

            public bool Isb_activeNull()
            {
                return this.IsNull(this.tableDocumentTypes.b_activeColumn);
            }
        }
        #endregion
    }
}
