/*
 * Holds rows that pair an application's id and name with the id and name of the document type
 * chosen for it, in a single typed table. The set builds the table in its constructor and caches
 * it in a field. The table caches its four columns, and each row caches its table, so the typed
 * row properties reach their values through those cached references. Clone runs InitVars on both
 * the set and the table, so a copy's fields point at its own table and columns rather than the
 * source's. No key or unique constraint is set, so the same application can be added twice.
 */
using System;
using System.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The document type chosen for each application during document migration. It is built by the
    /// migration wizard and kept in memory only.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class ApplicationDocumentTypeMapSet : DataSet
    {
        #region Constants
        /// <summary>
        /// The table constructor and InitVars both use this name, so the lookup after a clone finds
        /// the table that the constructor named.
        /// </summary>
        public const string MAPPING_TABLE_NAME = "Mapping";
        public const string COL_ApplicationId = "ApplicationId";
        public const string COL_Application = "Application";
        public const string COL_DocumentTypeId = "DocumentTypeId";
        public const string COL_DocumentTypeName = "DocumentTypeName";
        #endregion

        /// <summary>
        /// The set's only table. Mapping returns it, and it would point at the source's table after
        /// a clone unless InitVars rebinds it.
        /// </summary>
        private MappingDataTable tableMapping;

        public ApplicationDocumentTypeMapSet()
        {
            this.DataSetName = "ApplicationDocumentTypeMapSet";
            this.tableMapping = new MappingDataTable();
            base.Tables.Add(this.tableMapping);
        }

        public MappingDataTable Mapping
        {
            get { return this.tableMapping; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            ApplicationDocumentTypeMapSet cln = (ApplicationDocumentTypeMapSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Rebinds the table by name. If no table has that name, the field becomes null and the
        /// column rebinding is skipped. A table of that name that is not a MappingDataTable makes
        /// the cast throw.
        /// </summary>
        internal void InitVars()
        {
            this.tableMapping = (MappingDataTable)base.Tables[MAPPING_TABLE_NAME];
            if (this.tableMapping != null)
            {
                this.tableMapping.InitVars();
            }
        }

        #region Nested Class
        /// <summary>
        /// CreateInstance and NewRowFromBuilder make DataTable build this type and MappingRow
        /// instead of plain ones, which the casts in Clone, the indexer and NewMappingRow rely on.
        /// </summary>
        public class MappingDataTable : TypedTableBase<MappingRow>
        {
            private DataColumn columnApplicationId;
            private DataColumn columnApplication;
            private DataColumn columnDocumentTypeId;
            private DataColumn columnDocumentTypeName;

            public MappingDataTable()
            {
                this.TableName = MAPPING_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn ApplicationIdColumn
            {
                get { return this.columnApplicationId; }
            }

            public DataColumn ApplicationColumn
            {
                get { return this.columnApplication; }
            }

            public DataColumn DocumentTypeIdColumn
            {
                get { return this.columnDocumentTypeId; }
            }

            public DataColumn DocumentTypeNameColumn
            {
                get { return this.columnDocumentTypeName; }
            }

            /// <summary>
            /// Same as Rows.Count, so rows marked Deleted are still counted until AcceptChanges
            /// removes them.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public MappingRow this[int index]
            {
                get { return (MappingRow)this.Rows[index]; }
            }

            /// <summary>
            /// The new row is detached and gets the column defaults, so DocumentTypeName is empty
            /// and the other columns are DBNull. It joins the table only through AddMappingRow.
            /// </summary>
            public MappingRow NewMappingRow()
            {
                return (MappingRow)this.NewRow();
            }

            /// <summary>
            /// Rows.Add enforces AllowDBNull, so a row whose ApplicationId or Application was never
            /// set throws here.
            /// </summary>
            public void AddMappingRow(MappingRow row)
            {
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                MappingDataTable cln = (MappingDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new MappingDataTable();
            }

            /// <summary>
            /// Fetches the columns by name from the table's own collection, which is needed after
            /// Clone copies the schema. A missing column leaves its field null.
            /// </summary>
            internal void InitVars()
            {
                this.columnApplicationId = base.Columns[COL_ApplicationId];
                this.columnApplication = base.Columns[COL_Application];
                this.columnDocumentTypeId = base.Columns[COL_DocumentTypeId];
                this.columnDocumentTypeName = base.Columns[COL_DocumentTypeName];
            }

            private void InitClass()
            {
                this.columnApplicationId = new DataColumn(COL_ApplicationId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnApplicationId);
                this.columnApplication = new DataColumn(COL_Application, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnApplication);
                this.columnDocumentTypeId = new DataColumn(COL_DocumentTypeId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnDocumentTypeId);
                this.columnDocumentTypeName = new DataColumn(COL_DocumentTypeName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnDocumentTypeName);
                // DocumentTypeId is the only column left nullable, so a mapping can be held before
                // a type is chosen. Its getter reports the resulting null as a
                // StrongTypingException.
                this.columnApplicationId.AllowDBNull = false;
                this.columnApplication.AllowDBNull = false;
                this.columnDocumentTypeName.AllowDBNull = false;
                // The empty default lets a row be added before a type name is chosen, even though
                // the column rejects DBNull.
                this.columnDocumentTypeName.DefaultValue = "";
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MappingRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(MappingRow);
            }
        }

        public class MappingRow : DataRow
        {
            private MappingDataTable tableMapping;

            internal MappingRow(DataRowBuilder rb) : base(rb)
            {
                // Rows come only from this table's NewRowFromBuilder, so the cast holds, and each
                // property finds its column through this reference.
                this.tableMapping = (MappingDataTable)this.Table;
            }

            public int ApplicationId
            {
                // Reading a DBNull value here, as on a new row not yet set, throws a plain
                // InvalidCastException without the wrapping that DocumentTypeId adds.
                get { return (int)this[this.tableMapping.ApplicationIdColumn]; }
                set { this[this.tableMapping.ApplicationIdColumn] = value; }
            }

            public string Application
            {
                get { return (string)this[this.tableMapping.ApplicationColumn]; }
                set { this[this.tableMapping.ApplicationColumn] = value; }
            }

            public int DocumentTypeId
            {
                get
                {
                    try
                    {
                        // Unboxing DBNull to int fails with InvalidCastException, which the catch
                        // rethrows with the column and table named.
                        return (int)this[this.tableMapping.DocumentTypeIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'DocumentTypeId' in table 'Mapping' is DBNull.", e);
                    }
                }
                set { this[this.tableMapping.DocumentTypeIdColumn] = value; }
            }

            public string DocumentTypeName
            {
                get { return (string)this[this.tableMapping.DocumentTypeNameColumn]; }
                set { this[this.tableMapping.DocumentTypeNameColumn] = value; }
            }
        }
        #endregion
    }
}
