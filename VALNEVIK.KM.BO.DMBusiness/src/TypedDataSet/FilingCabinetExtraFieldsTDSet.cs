/*
 * Holds the extra fields linked to one filing cabinet as a single typed table, and reads and
 * writes those links through stored procedures. GetLinkedExtraFields fills a new set by mapping
 * the first result set into the table. Callers then edit the rows, copy default values into the
 * entered-value columns and check mandatory fields. UpdateLinkedExtraFields writes the links back,
 * one procedure call per field. The nested table type builds its columns in a fixed order and
 * re-binds its column fields after a clone; the row type reads through those fields. Data access
 * exceptions are logged and rethrown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The extra fields linked to a filing cabinet with their defaults. CategoryValueIds and
    /// CategoryValue carry the values entered for a document being profiled in that cabinet.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class FilingCabinetExtraFieldsTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// The fill mapping sends the source table "Table" to this name, so it must equal the
        /// DataTable's TableName or filled rows would land in another table.
        /// </summary>
        public const string LINKED_TABLE_NAME = "LinkedExtraFields";

        public const string COL_ExtraFieldID = "ExtraFieldID";
        public const string COL_FieldName = "FieldName";
        public const string COL_IsCategory = "IsCategory";
        public const string COL_DataTypeID = "DataTypeID";
        public const string COL_DataType = "DataType";
        public const string COL_IsMandatory = "IsMandatory";
        public const string COL_IsCategoryMultiValue = "IsCategoryMultiValue";
        public const string COL_DefaultValueStr = "DefaultValueStr";
        /// <summary>
        /// CategoryValueIds and CategoryValue have no entry in GetMapping, so a freshly filled set
        /// leaves them DBNull until code sets them.
        /// </summary>
        public const string COL_CategoryValueIds = "CategoryValueIds";
        public const string COL_DefaultValueId = "DefaultValueId";
        public const string COL_CategoryValue = "CategoryValue";
        #endregion

        /// <summary>
        /// Cached reference to the one table; every row and table accessor goes through it, so
        /// InitVars must re-point it after a clone.
        /// </summary>
        private LinkedExtraFieldsDataTable tableLinkedExtraFields;

        public FilingCabinetExtraFieldsTDSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public LinkedExtraFieldsDataTable LinkedExtraFields
        {
            get { return this.tableLinkedExtraFields; }
        }

        /// <summary>
        /// The clone's Tables collection holds different table objects, so InitVars re-reads the
        /// table by name instead of keeping a stale reference.
        /// </summary>
        public override DataSet Clone()
        {
            FilingCabinetExtraFieldsTDSet cln = (FilingCabinetExtraFieldsTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // A lookup by name that yields null when the table is absent, hence the guard before
            // re-binding its columns.
            this.tableLinkedExtraFields = (LinkedExtraFieldsDataTable)base.Tables[LINKED_TABLE_NAME];
            if (this.tableLinkedExtraFields != null)
            {
                this.tableLinkedExtraFields.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "FilingCabinetExtraFieldsTDSet";
            this.tableLinkedExtraFields = new LinkedExtraFieldsDataTable();
            base.Tables.Add(this.tableLinkedExtraFields);
        }

        #region Methods
        /// <summary>
        /// Returns the extra fields linked to the filing cabinet.
        /// </summary>
        public static FilingCabinetExtraFieldsTDSet GetLinkedExtraFields(BePrimaryKey filingCabinetId)
        {
            FilingCabinetExtraFieldsTDSet tdSet = new FilingCabinetExtraFieldsTDSet();
            try
            {
                // The parameters are fetched by procedure name and set by position; index 0 is
                // taken to be the cabinet id.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetFilingCabinetExtraFields");
                parameters[0].Value = filingCabinetId.ToInt();
                // Passing GetMapping routes the result set into LinkedExtraFields, with each
                // mapped column matched by the same name on both sides.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetFilingCabinetExtraFields", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException FilingCabinetExtraFieldsTDSet.GetLinkedExtraFields: " + dacEx.Message);
                // A bare throw keeps the original exception and stack trace, so the caller sees
                // the same DACException after the debug log.
                throw;
            }
            return tdSet;
        }

        /// <summary>
        /// Unlinks the given fields from the cabinet, then links (or relinks with their current
        /// settings) every field of this set.
        /// </summary>
        public void UpdateLinkedExtraFields(BePrimaryKey filingCabinetId, List<int> unlinkedFields)
        {
            try
            {
                SqlParameter[] parameters;
                // A null list skips unlinking; links are still written for every row.
                if (unlinkedFields != null)
                {
                    // Each id costs one procedure call with a fresh parameter set, and a
                    // duplicated id is sent twice. Unlinking runs before linking, so an id that is
                    // both in this list and in a row ends up linked again.
                    foreach (int extraFieldId in unlinkedFields)
                    {
                        parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pUnLinkExtraFieldToFilingCabinet");
                        parameters[0].Value = filingCabinetId.ToInt();
                        parameters[1].Value = extraFieldId;
                        DAC.ExecSP(BoInit.DMConnectionString, "DM_pUnLinkExtraFieldToFilingCabinet", parameters);
                    }
                }

                // Rows in Added, Modified and Unchanged state all reach the procedure. A row
                // marked Deleted is skipped, not unlinked, so removal from the cabinet happens
                // only through unlinkedFields.
                foreach (LinkedExtraFieldsRow row in this.LinkedExtraFields)
                {
                    // Reading fields of a Deleted row throws, so it must be skipped before any
                    // getter runs.
                    if (row.RowState == DataRowState.Deleted) continue;

                    parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pLinkExtraFieldToFilingCabinet");
                    parameters[0].Value = filingCabinetId.ToInt();
                    parameters[1].Value = row.ExtraFieldID;
                    // The typed getters throw on DBNull, so null flags are checked first and sent
                    // as false.
                    parameters[2].Value = row.IsIsMandatoryNull() ? false : row.IsMandatory;
                    parameters[3].Value = row.IsIsCategoryMultiValueNull() ? false : row.IsCategoryMultiValue;
                    // The raw indexer is used so that a DBNull default passes into the parameter
                    // as SQL NULL; the typed getter would throw. For example, a field with no
                    // default id sends DBNull here.
                    parameters[4].Value = row[COL_DefaultValueStr];
                    parameters[5].Value = row[COL_DefaultValueId];
                    DAC.ExecSP(BoInit.DMConnectionString, "DM_pLinkExtraFieldToFilingCabinet", parameters);
                }
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException FilingCabinetExtraFieldsTDSet.UpdateLinkedExtraFields: " + dacEx.Message);
                throw;
            }
        }

        /// <summary>
        /// Returns the row of the given extra field, or null when the field is not in the set.
        /// </summary>
        public LinkedExtraFieldsRow GetExtraFieldDetail(BePrimaryKey extraFieldId)
        {
            // A linear scan that returns the first live match; if an id occurs in two rows, the
            // later one is never returned.
            foreach (LinkedExtraFieldsRow row in this.LinkedExtraFields)
            {
                if (row.RowState != DataRowState.Deleted && row.ExtraFieldID == extraFieldId.ToInt())
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// Replaces this set's rows with those of the source.
        /// </summary>
        public void CopyDataFrom(FilingCabinetExtraFieldsTDSet source)
        {
            // Clear removes rows outright rather than marking them Deleted, so no pending
            // deletions survive the copy.
            this.LinkedExtraFields.Clear();
            foreach (LinkedExtraFieldsRow row in source.LinkedExtraFields)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    // ImportRow brings the row state along with the values, which is why
                    // AcceptChanges follows.
                    this.LinkedExtraFields.ImportRow(row);
                }
            }
            // Every copied row becomes Unchanged, so the copy starts with no pending changes.
            // UpdateLinkedExtraFields still sends all of them, because it ignores row state other
            // than Deleted.
            this.LinkedExtraFields.AcceptChanges();
        }

        /// <summary>
        /// Puts each field's default value in as its entered value.
        /// </summary>
        public void SetDefaultValues()
        {
            // A default overwrites any value already entered; a field without a default keeps its
            // current entered value.
            foreach (LinkedExtraFieldsRow row in this.LinkedExtraFields)
            {
                if (!row.IsDefaultValueIdNull())
                {
                    // The id is stored as text in the id column, e.g. DefaultValueId 12 becomes
                    // "12".
                    row.CategoryValueIds = row.DefaultValueId.ToString();
                }
                if (!row.IsDefaultValueStrNull())
                {
                    row.CategoryValue = row.DefaultValueStr;
                }
            }
        }

        /// <summary>
        /// False when a mandatory field has no entered value (value ids for a category, text
        /// otherwise).
        /// </summary>
        public bool IsAllMandatoryFieldsEntered()
        {
            foreach (LinkedExtraFieldsRow row in this.LinkedExtraFields)
            {
                // A DBNull IsMandatory counts as not mandatory.
                if (row.IsIsMandatoryNull() || !row.IsMandatory) continue;

                // IsCategory disallows DBNull in InitClass, so its getter is read without a null
                // check.
                if (row.IsCategory)
                {
                    // A whitespace-only value counts as missing: "  " trims to empty and returns
                    // false at once.
                    if (row.IsCategoryValueIdsNull() || row.CategoryValueIds.Trim() == string.Empty) return false;
                }
                else
                {
                    if (row.IsCategoryValueNull() || row.CategoryValue.Trim() == string.Empty) return false;
                }
            }
            // Also true for an empty table or one with no mandatory fields.
            return true;
        }

        /// <summary>
        /// Links one category value to the document.
        /// </summary>
        public static void LinkExtraValueToDocument(BePrimaryKey documentId, BePrimaryKey extraValueId)
        {
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pLinkExtraValueToDocument");
                // Parameter positions: 0 is the document id, 1 is the category value id.
                parameters[0].Value = documentId.ToInt();
                parameters[1].Value = extraValueId.ToInt();
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pLinkExtraValueToDocument", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException FilingCabinetExtraFieldsTDSet.LinkExtraValueToDocument: " + dacEx.Message);
                throw;
            }
        }

        /// <summary>
        /// Stores the value of a non-category extra field for the document.
        /// </summary>
        public static void AddExtraValueToDocument(BePrimaryKey documentId, BePrimaryKey extraFieldId, string sValue)
        {
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pAddExtraValueToDocument");
                // Parameter positions: 0 is the document id, 1 is the field id, 2 is the text
                // value as given.
                parameters[0].Value = documentId.ToInt();
                parameters[1].Value = extraFieldId.ToInt();
                parameters[2].Value = sValue;
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pAddExtraValueToDocument", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException FilingCabinetExtraFieldsTDSet.AddExtraValueToDocument: " + dacEx.Message);
                throw;
            }
        }

        /// <summary>
        /// Only nine columns are mapped; the two entered-value columns exist only client side.
        /// "Table" is the source name DataAdapter gives the first result set.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            return new DataTableMapping[] {
                new DataTableMapping("Table", LINKED_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_ExtraFieldID, COL_ExtraFieldID),
                    new DataColumnMapping(COL_FieldName, COL_FieldName),
                    new DataColumnMapping(COL_IsCategory, COL_IsCategory),
                    new DataColumnMapping(COL_DataTypeID, COL_DataTypeID),
                    new DataColumnMapping(COL_DataType, COL_DataType),
                    new DataColumnMapping(COL_IsMandatory, COL_IsMandatory),
                    new DataColumnMapping(COL_IsCategoryMultiValue, COL_IsCategoryMultiValue),
                    new DataColumnMapping(COL_DefaultValueStr, COL_DefaultValueStr),
                    new DataColumnMapping(COL_DefaultValueId, COL_DefaultValueId)
                })
            };
        }
        #endregion

        #region Nested Class
        /// <summary>
        /// Typed table whose column order, set in InitClass, is the position order used by
        /// ItemArray and the positional add overload.
        /// </summary>
        public class LinkedExtraFieldsDataTable : TypedTableBase<LinkedExtraFieldsRow>
        {
            private DataColumn columnExtraFieldID;
            private DataColumn columnFieldName;
            private DataColumn columnIsCategory;
            private DataColumn columnDataTypeID;
            private DataColumn columnDataType;
            private DataColumn columnIsMandatory;
            private DataColumn columnIsCategoryMultiValue;
            private DataColumn columnDefaultValueStr;
            private DataColumn columnCategoryValueIds;
            private DataColumn columnDefaultValueId;
            private DataColumn columnCategoryValue;

            public LinkedExtraFieldsDataTable()
            {
                this.TableName = LINKED_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ExtraFieldIDColumn { get { return this.columnExtraFieldID; } }
            public DataColumn FieldNameColumn { get { return this.columnFieldName; } }
            public DataColumn IsCategoryColumn { get { return this.columnIsCategory; } }
            public DataColumn DataTypeIDColumn { get { return this.columnDataTypeID; } }
            public DataColumn DataTypeColumn { get { return this.columnDataType; } }
            public DataColumn IsMandatoryColumn { get { return this.columnIsMandatory; } }
            public DataColumn IsCategoryMultiValueColumn { get { return this.columnIsCategoryMultiValue; } }
            public DataColumn DefaultValueStrColumn { get { return this.columnDefaultValueStr; } }
            public DataColumn CategoryValueIdsColumn { get { return this.columnCategoryValueIds; } }
            public DataColumn DefaultValueIdColumn { get { return this.columnDefaultValueId; } }
            public DataColumn CategoryValueColumn { get { return this.columnCategoryValue; } }

            /// <summary>
            /// Counts every row, including those marked Deleted.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            public LinkedExtraFieldsRow this[int index]
            {
                // The cast holds because NewRowFromBuilder creates LinkedExtraFieldsRow; the index
                // also reaches Deleted rows.
                get { return (LinkedExtraFieldsRow)this.Rows[index]; }
            }

            public LinkedExtraFieldsRow NewLinkedExtraFieldsRow()
            {
                return (LinkedExtraFieldsRow)this.NewRow();
            }

            public void AddLinkedExtraFieldsRow(LinkedExtraFieldsRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// The values go by position into the columns in InitClass order.
            /// </summary>
            public LinkedExtraFieldsRow AddLinkedExtraFieldsRow(int ExtraFieldID, string FieldName, bool IsCategory, int DataTypeID, string DataType,
                bool IsMandatory, bool IsCategoryMultiValue, string DefaultValueStr, string CategoryValueIds, int DefaultValueId, string CategoryValue)
            {
                // Every argument is a non-null value or string, so this overload cannot leave
                // DefaultValueId or the flags DBNull; a row needing DBNull there must come from
                // NewLinkedExtraFieldsRow.
                LinkedExtraFieldsRow row = (LinkedExtraFieldsRow)this.NewRow();
                row.ItemArray = new object[] {
                    ExtraFieldID, FieldName, IsCategory, DataTypeID, DataType,
                    IsMandatory, IsCategoryMultiValue, DefaultValueStr, CategoryValueIds, DefaultValueId, CategoryValue };
                this.Rows.Add(row);
                return row;
            }

            public void RemoveLinkedExtraFieldsRow(LinkedExtraFieldsRow row)
            {
                // Remove drops the row without marking it Deleted, so UpdateLinkedExtraFields
                // never learns of it; unlinking needs the id in its list.
                this.Rows.Remove(row);
            }

            public override DataTable Clone()
            {
                // The cast works because CreateInstance returns this type; InitVars then binds the
                // column fields to the clone's columns.
                LinkedExtraFieldsDataTable cln = (LinkedExtraFieldsDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new LinkedExtraFieldsDataTable();
            }

            /// <summary>
            /// Looks columns up by name; a missing column leaves its field null, and later
            /// accessors on that column would fail.
            /// </summary>
            internal void InitVars()
            {
                this.columnExtraFieldID = base.Columns[COL_ExtraFieldID];
                this.columnFieldName = base.Columns[COL_FieldName];
                this.columnIsCategory = base.Columns[COL_IsCategory];
                this.columnDataTypeID = base.Columns[COL_DataTypeID];
                this.columnDataType = base.Columns[COL_DataType];
                this.columnIsMandatory = base.Columns[COL_IsMandatory];
                this.columnIsCategoryMultiValue = base.Columns[COL_IsCategoryMultiValue];
                this.columnDefaultValueStr = base.Columns[COL_DefaultValueStr];
                this.columnCategoryValueIds = base.Columns[COL_CategoryValueIds];
                this.columnDefaultValueId = base.Columns[COL_DefaultValueId];
                this.columnCategoryValue = base.Columns[COL_CategoryValue];
            }

            /// <summary>
            /// Adding order defines ItemArray positions: ExtraFieldID at 0 through CategoryValue at
            /// 10.
            /// </summary>
            private void InitClass()
            {
                this.columnExtraFieldID = new DataColumn(COL_ExtraFieldID, typeof(int));
                base.Columns.Add(this.columnExtraFieldID);
                this.columnFieldName = new DataColumn(COL_FieldName, typeof(string));
                base.Columns.Add(this.columnFieldName);
                this.columnIsCategory = new DataColumn(COL_IsCategory, typeof(bool));
                base.Columns.Add(this.columnIsCategory);
                this.columnDataTypeID = new DataColumn(COL_DataTypeID, typeof(int));
                base.Columns.Add(this.columnDataTypeID);
                this.columnDataType = new DataColumn(COL_DataType, typeof(string));
                base.Columns.Add(this.columnDataType);
                this.columnIsMandatory = new DataColumn(COL_IsMandatory, typeof(bool));
                base.Columns.Add(this.columnIsMandatory);
                this.columnIsCategoryMultiValue = new DataColumn(COL_IsCategoryMultiValue, typeof(bool));
                base.Columns.Add(this.columnIsCategoryMultiValue);
                this.columnDefaultValueStr = new DataColumn(COL_DefaultValueStr, typeof(string));
                base.Columns.Add(this.columnDefaultValueStr);
                this.columnCategoryValueIds = new DataColumn(COL_CategoryValueIds, typeof(string));
                base.Columns.Add(this.columnCategoryValueIds);
                this.columnDefaultValueId = new DataColumn(COL_DefaultValueId, typeof(int));
                base.Columns.Add(this.columnDefaultValueId);
                this.columnCategoryValue = new DataColumn(COL_CategoryValue, typeof(string));
                base.Columns.Add(this.columnCategoryValue);
                // Only these two columns reject DBNull, which is why their row getters cast
                // directly while all the others go through GetValue.
                this.columnExtraFieldID.AllowDBNull = false;
                this.columnIsCategory.AllowDBNull = false;
            }

            /// <summary>
            /// Makes NewRow and filling produce LinkedExtraFieldsRow, which the casts elsewhere
            /// rely on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new LinkedExtraFieldsRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(LinkedExtraFieldsRow);
            }
        }

        public class LinkedExtraFieldsRow : DataRow
        {
            private LinkedExtraFieldsDataTable tableLinkedExtraFields;

            internal LinkedExtraFieldsRow(DataRowBuilder rb)
                : base(rb)
            {
                // The row keeps its own table reference so that every accessor uses that table's
                // cached column fields.
                this.tableLinkedExtraFields = (LinkedExtraFieldsDataTable)this.Table;
            }

            public int ExtraFieldID
            {
                get { return (int)this[this.tableLinkedExtraFields.ExtraFieldIDColumn]; }
                set { this[this.tableLinkedExtraFields.ExtraFieldIDColumn] = value; }
            }

            public string FieldName
            {
                // Throws StrongTypingException on DBNull. FieldName, DataTypeID and DataType have
                // no IsXxxNull helper, so guarding them needs IsNull on the column.
                get { return (string)GetValue(this.tableLinkedExtraFields.FieldNameColumn); }
                set { this[this.tableLinkedExtraFields.FieldNameColumn] = value; }
            }

            public bool IsCategory
            {
                get { return (bool)this[this.tableLinkedExtraFields.IsCategoryColumn]; }
                set { this[this.tableLinkedExtraFields.IsCategoryColumn] = value; }
            }

            public int DataTypeID
            {
                get { return (int)GetValue(this.tableLinkedExtraFields.DataTypeIDColumn); }
                set { this[this.tableLinkedExtraFields.DataTypeIDColumn] = value; }
            }

            public string DataType
            {
                get { return (string)GetValue(this.tableLinkedExtraFields.DataTypeColumn); }
                set { this[this.tableLinkedExtraFields.DataTypeColumn] = value; }
            }

            public bool IsMandatory
            {
                get { return (bool)GetValue(this.tableLinkedExtraFields.IsMandatoryColumn); }
                set { this[this.tableLinkedExtraFields.IsMandatoryColumn] = value; }
            }

            public bool IsCategoryMultiValue
            {
                get { return (bool)GetValue(this.tableLinkedExtraFields.IsCategoryMultiValueColumn); }
                set { this[this.tableLinkedExtraFields.IsCategoryMultiValueColumn] = value; }
            }

            public string DefaultValueStr
            {
                get { return (string)GetValue(this.tableLinkedExtraFields.DefaultValueStrColumn); }
                set { this[this.tableLinkedExtraFields.DefaultValueStrColumn] = value; }
            }

            public string CategoryValueIds
            {
                get { return (string)GetValue(this.tableLinkedExtraFields.CategoryValueIdsColumn); }
                set { this[this.tableLinkedExtraFields.CategoryValueIdsColumn] = value; }
            }

            public int DefaultValueId
            {
                get { return (int)GetValue(this.tableLinkedExtraFields.DefaultValueIdColumn); }
                set { this[this.tableLinkedExtraFields.DefaultValueIdColumn] = value; }
            }

            public string CategoryValue
            {
                get { return (string)GetValue(this.tableLinkedExtraFields.CategoryValueColumn); }
                set { this[this.tableLinkedExtraFields.CategoryValueColumn] = value; }
            }

            /// <summary>
            /// Each IsXxxNull helper pairs with a throwing getter; call it first whenever the
            /// column may be DBNull.
            /// </summary>
            public bool IsIsMandatoryNull()
            {
                return this.IsNull(this.tableLinkedExtraFields.IsMandatoryColumn);
            }

            public bool IsIsCategoryMultiValueNull()
            {
                return this.IsNull(this.tableLinkedExtraFields.IsCategoryMultiValueColumn);
            }

            public bool IsDefaultValueStrNull()
            {
                return this.IsNull(this.tableLinkedExtraFields.DefaultValueStrColumn);
            }

            public bool IsDefaultValueIdNull()
            {
                return this.IsNull(this.tableLinkedExtraFields.DefaultValueIdColumn);
            }

            public bool IsCategoryValueIdsNull()
            {
                return this.IsNull(this.tableLinkedExtraFields.CategoryValueIdsColumn);
            }

            public bool IsCategoryValueNull()
            {
                return this.IsNull(this.tableLinkedExtraFields.CategoryValueColumn);
            }

            /// <summary>
            /// Reads a nullable column; DBNull fails with StrongTypingException.
            /// </summary>
            private object GetValue(DataColumn column)
            {
                if (this.IsNull(column))
                {
                    // The message names the constant table name, not this row's actual
                    // Table.TableName.
                    throw new StrongTypingException(string.Format("The value for column '{0}' in table '{1}' is DBNull.", column.ColumnName, LINKED_TABLE_NAME), null);
                }
                return this[column];
            }
        }
        #endregion
    }
}
