/*
 * Loads the extra field values of one document into a typed DataSet that holds a single
 * ExtraValues table. GetDocExtraValues creates an empty set, puts the document id into the first
 * parameter of DM_pGetDocumentExtraValues, and passes the set and a column mapping to DAC.ExecSP.
 * The nested table class builds five columns and caches references to them. Each row reads and
 * writes its values through those cached columns, so after a set or table is cloned, InitVars must
 * refresh the caches. The getters of nullable columns turn the failed cast of a DBNull into a
 * StrongTypingException.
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
    /// The extra field values stored for one document: one row per text value or linked category value.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DocumentExtraValuesTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// The table name serves three roles: the DataTable's name, the target table in GetMapping,
        /// and the key InitVars uses to look the table up again.
        /// </summary>
        public const string EXTRAVALUES_TABLE_NAME = "ExtraValues";

        /// <summary>
        /// These column names are also the source names in GetMapping, so each must match the name
        /// of a column that the stored procedure returns.
        /// </summary>
        public const string COL_ExtraFieldId = "ExtraFieldId";
        public const string COL_FieldName = "FieldName";
        public const string COL_IsCategory = "IsCategory";
        public const string COL_ExtraValueId = "ExtraValueId";
        public const string COL_ExtraValue = "ExtraValue";
        #endregion

        /// <summary>
        /// InitClass sets this cached table at construction, and InitVars reads it again after
        /// cloning; the ExtraValues property returns it.
        /// </summary>
        private ExtraValuesDataTable tableExtraValues;

        public DocumentExtraValuesTDSet()
        {
            // InitClass runs between BeginInit and EndInit so that the schema is built as one
            // initialization.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public ExtraValuesDataTable ExtraValues
        {
            get { return this.tableExtraValues; }
        }

        public override DataSet Clone()
        {
            // base.Clone copies the schema into a new set of this type. InitVars then reads the
            // table again by name, so the typed field points at the clone's table and not at this
            // one.
            DocumentExtraValuesTDSet cln = (DocumentExtraValuesTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // The cast assumes that any table stored under this name is an ExtraValuesDataTable.
            // When no table has the name, the field becomes null and the column refresh is
            // skipped.
            this.tableExtraValues = (ExtraValuesDataTable)base.Tables[EXTRAVALUES_TABLE_NAME];
            if (this.tableExtraValues != null)
            {
                this.tableExtraValues.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "DocumentExtraValuesTDSet";
            this.tableExtraValues = new ExtraValuesDataTable();
            base.Tables.Add(this.tableExtraValues);
        }

        #region Methods
        /// <summary>
        /// Returns the extra values of the document.
        /// </summary>
        public static DocumentExtraValuesTDSet GetDocExtraValues(BePrimaryKey documentId)
        {
            DocumentExtraValuesTDSet tdSet = new DocumentExtraValuesTDSet();
            try
            {
                // The parameter set is fetched by procedure name, and the code treats index 0 as
                // the document id.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetDocumentExtraValues");
                parameters[0].Value = documentId.ToInt();
                // The mapping routes the procedure's result rows into the ExtraValues table of the
                // new set.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetDocumentExtraValues", parameters);
            }
            catch (DACException dacEx)
            {
                // Only DACException is logged, and it is rethrown unchanged, so the caller gets
                // the failure instead of the set. Other exception types pass up without logging.
                ValnevikLog.Debug("SqlException DocumentExtraValuesTDSet.GetDocExtraValues: " + dacEx.Message);
                throw;
            }
            return tdSet;
        }

        private static DataTableMapping[] GetMapping()
        {
            // This maps the source table named "Table", the name a DbDataAdapter gives the first
            // result set, onto ExtraValues, and maps each column to the column of the same name.
            return new DataTableMapping[] {
                new DataTableMapping("Table", EXTRAVALUES_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_ExtraFieldId, COL_ExtraFieldId),
                    new DataColumnMapping(COL_FieldName, COL_FieldName),
                    new DataColumnMapping(COL_IsCategory, COL_IsCategory),
                    new DataColumnMapping(COL_ExtraValueId, COL_ExtraValueId),
                    new DataColumnMapping(COL_ExtraValue, COL_ExtraValue)
                })
            };
        }
        #endregion

        #region Nested Class
        /// <summary>
        /// NewRowFromBuilder makes every row of this table an ExtraValuesRow. That is why the
        /// indexer's cast and the typed enumeration of TypedTableBase hold.
        /// </summary>
        public class ExtraValuesDataTable : TypedTableBase<ExtraValuesRow>
        {
            private DataColumn columnExtraFieldId;
            private DataColumn columnFieldName;
            private DataColumn columnIsCategory;
            private DataColumn columnExtraValueId;
            private DataColumn columnExtraValue;

            public ExtraValuesDataTable()
            {
                this.TableName = EXTRAVALUES_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ExtraFieldIdColumn { get { return this.columnExtraFieldId; } }
            public DataColumn FieldNameColumn { get { return this.columnFieldName; } }
            public DataColumn IsCategoryColumn { get { return this.columnIsCategory; } }
            public DataColumn ExtraValueIdColumn { get { return this.columnExtraValueId; } }
            public DataColumn ExtraValueColumn { get { return this.columnExtraValue; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ExtraValuesRow this[int index]
            {
                get { return (ExtraValuesRow)this.Rows[index]; }
            }

            /// <summary>
            /// base.Clone builds the copy through CreateInstance. InitVars then binds the column
            /// fields to the copy's columns by name, so the copy's rows do not read through this
            /// table's columns.
            /// </summary>
            public override DataTable Clone()
            {
                ExtraValuesDataTable cln = (ExtraValuesDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new ExtraValuesDataTable();
            }

            internal void InitVars()
            {
                this.columnExtraFieldId = base.Columns[COL_ExtraFieldId];
                this.columnFieldName = base.Columns[COL_FieldName];
                this.columnIsCategory = base.Columns[COL_IsCategory];
                this.columnExtraValueId = base.Columns[COL_ExtraValueId];
                this.columnExtraValue = base.Columns[COL_ExtraValue];
            }

            private void InitClass()
            {
                this.columnExtraFieldId = new DataColumn(COL_ExtraFieldId, typeof(int));
                base.Columns.Add(this.columnExtraFieldId);
                this.columnFieldName = new DataColumn(COL_FieldName, typeof(string));
                base.Columns.Add(this.columnFieldName);
                this.columnIsCategory = new DataColumn(COL_IsCategory, typeof(bool));
                base.Columns.Add(this.columnIsCategory);
                this.columnExtraValueId = new DataColumn(COL_ExtraValueId, typeof(int));
                base.Columns.Add(this.columnExtraValueId);
                this.columnExtraValue = new DataColumn(COL_ExtraValue, typeof(string));
                base.Columns.Add(this.columnExtraValue);
                // Only ExtraFieldId and IsCategory reject DBNull. Their getters cast directly,
                // while the other three getters wrap the cast because their columns may hold
                // DBNull.
                this.columnExtraFieldId.AllowDBNull = false;
                this.columnIsCategory.AllowDBNull = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ExtraValuesRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ExtraValuesRow);
            }
        }

        public class ExtraValuesRow : DataRow
        {
            private ExtraValuesDataTable tableExtraValues;

            internal ExtraValuesRow(DataRowBuilder rb)
                : base(rb)
            {
                // The owning table is cached once here so that every property can reach its typed
                // column reference. The cast holds because rows are created only through
                // NewRowFromBuilder.
                this.tableExtraValues = (ExtraValuesDataTable)this.Table;
            }

            public int ExtraFieldId
            {
                // The direct cast throws a plain InvalidCastException if the value is DBNull, for
                // example on a new row whose id has not been set yet.
                get { return (int)this[this.tableExtraValues.ExtraFieldIdColumn]; }
                set { this[this.tableExtraValues.ExtraFieldIdColumn] = value; }
            }

            public string FieldName
            {
                get
                {
                    try
                    {
                        // A DBNull value makes the string cast throw InvalidCastException, which
                        // is rethrown as StrongTypingException with the original exception inside.
                        return (string)this[this.tableExtraValues.FieldNameColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FieldName' in table 'ExtraValues' is DBNull.", e);
                    }
                }
                set { this[this.tableExtraValues.FieldNameColumn] = value; }
            }

            public bool IsCategory
            {
                get { return (bool)this[this.tableExtraValues.IsCategoryColumn]; }
                set { this[this.tableExtraValues.IsCategoryColumn] = value; }
            }

            public int ExtraValueId
            {
                get
                {
                    try
                    {
                        // ExtraValueId may be DBNull, so reading it on such a row throws
                        // StrongTypingException. Check the column with IsNull first if the value
                        // can be missing.
                        return (int)this[this.tableExtraValues.ExtraValueIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ExtraValueId' in table 'ExtraValues' is DBNull.", e);
                    }
                }
                set { this[this.tableExtraValues.ExtraValueIdColumn] = value; }
            }

            public string ExtraValue
            {
                get
                {
                    try
                    {
                        // ExtraValue has the same wrapping as FieldName: a DBNull value raises
                        // StrongTypingException instead of returning null.
                        return (string)this[this.tableExtraValues.ExtraValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ExtraValue' in table 'ExtraValues' is DBNull.", e);
                    }
                }
                set { this[this.tableExtraValues.ExtraValueColumn] = value; }
            }
        }
        #endregion
    }
}
