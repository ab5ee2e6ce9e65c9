/*
 * Loads every extra field of the Document Manager, with its data type, into a typed DataSet and
 * looks fields up by id. GetDataSet creates an empty set, whose constructor builds the FieldInfo
 * table with nine columns and a primary key on ExtraFieldID. It then fills that table from a
 * parameterless stored procedure through DAC, using the mapping from GetMapping. GetFieldRow finds
 * a row by key, and GetExtraFieldName builds on it. In the row class only ExtraFieldID, FieldName
 * and IsCategory reject DBNull; the getters for the other six columns throw on DBNull, so callers
 * test the matching Is...Null method first.
 */
using System;
using System.Data;
using System.Data.Common;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The Document Manager extra fields with their data type. The mandatory, multi-value and default
    /// columns are empty for a field itself; they are set when the field is linked to a filing cabinet.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class ExtraFieldsTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// Name of the only table: the table constructor sets it, GetMapping targets it, and
        /// InitVars finds the table again by it.
        /// </summary>
        public const string FIELDINFO_TABLE_NAME = "FieldInfo";

        /// <summary>
        /// Each name serves both as the column name and as the source column name in GetMapping, so
        /// it must match what the procedure returns.
        /// </summary>
        public const string COL_ExtraFieldID = "ExtraFieldID";
        public const string COL_FieldName = "FieldName";
        public const string COL_ExtraDataTypeID = "ExtraDataTypeID";
        public const string COL_DataType = "DataType";
        public const string COL_IsCategory = "IsCategory";
        public const string COL_IsMandatory = "IsMandatory";
        public const string COL_IsCategoryMultiValue = "IsCategoryMultiValue";
        public const string COL_DefaultValueStr = "DefaultValueStr";
        public const string COL_DefaultValueId = "DefaultValueId";
        #endregion

        /// <summary>
        /// Cached reference behind the FieldInfo property, rebound by InitVars after a clone.
        /// </summary>
        private FieldInfoDataTable tableFieldInfo;

        public ExtraFieldsTDSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public FieldInfoDataTable FieldInfo
        {
            get { return this.tableFieldInfo; }
        }

        public override DataSet Clone()
        {
            // base.Clone copies the structure; InitVars then makes the clone's FieldInfo property
            // return the clone's own table instead of the original's.
            ExtraFieldsTDSet cln = (ExtraFieldsTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // A missing table leaves the field null and skips the column rebinding; a table of
            // another class under this name makes the cast throw.
            this.tableFieldInfo = (FieldInfoDataTable)base.Tables[FIELDINFO_TABLE_NAME];
            if (this.tableFieldInfo != null)
            {
                this.tableFieldInfo.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "ExtraFieldsTDSet";
            this.tableFieldInfo = new FieldInfoDataTable();
            base.Tables.Add(this.tableFieldInfo);
        }

        #region Methods
        /// <summary>
        /// Returns every active extra field, by name.
        /// </summary>
        public static ExtraFieldsTDSet GetDataSet()
        {
            // Each call builds a new set that belongs to the caller.
            ExtraFieldsTDSet tdSet = new ExtraFieldsTDSet();
            try
            {
                // The procedure is called without parameters, so unlike the value set no parameter
                // set is fetched first.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetAllExtraFieldInfo");
            }
            catch (DACException dacEx)
            {
                // Only DACException is logged; the bare throw keeps the original stack trace, and
                // other exceptions pass up unlogged.
                ValnevikLog.Debug("SqlException ExtraFieldsTDSet.GetDataSet: " + dacEx.Message);
                throw;
            }
            return tdSet;
        }

        /// <summary>
        /// The row of the extra field, or null when it is not in the set.
        /// </summary>
        public FieldInfoRow GetFieldRow(BePrimaryKey extraFieldId)
        {
            // A null key gives null rather than an exception, the same result as an id that is not
            // in the table.
            if (extraFieldId.IsNull())
            {
                return null;
            }
            // Find relies on the primary key from InitClass and returns null when no row has the
            // id.
            return this.FieldInfo.FindByExtraFieldID(extraFieldId.ToInt());
        }

        /// <summary>
        /// The name of the extra field, or an empty string when it is not in the set.
        /// </summary>
        public string GetExtraFieldName(BePrimaryKey extraFieldId)
        {
            // Because it goes through GetFieldRow, a null key and an unknown id both give an empty
            // string; FieldName needs no null check because its column rejects DBNull.
            FieldInfoRow row = GetFieldRow(extraFieldId);
            return row == null ? string.Empty : row.FieldName;
        }
        #endregion

        /// <summary>
        /// The first result set of the procedure goes to the typed table, column by column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            // All nine result columns map to table columns of the same name.
            return new DataTableMapping[] {
                new DataTableMapping("Table", FIELDINFO_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_ExtraFieldID, COL_ExtraFieldID),
                    new DataColumnMapping(COL_FieldName, COL_FieldName),
                    new DataColumnMapping(COL_ExtraDataTypeID, COL_ExtraDataTypeID),
                    new DataColumnMapping(COL_DataType, COL_DataType),
                    new DataColumnMapping(COL_IsCategory, COL_IsCategory),
                    new DataColumnMapping(COL_IsMandatory, COL_IsMandatory),
                    new DataColumnMapping(COL_IsCategoryMultiValue, COL_IsCategoryMultiValue),
                    new DataColumnMapping(COL_DefaultValueStr, COL_DefaultValueStr),
                    new DataColumnMapping(COL_DefaultValueId, COL_DefaultValueId)
                })
            };
        }

        #region Nested Class
        public class FieldInfoDataTable : TypedTableBase<FieldInfoRow>
        {
            private DataColumn columnExtraFieldID;
            private DataColumn columnFieldName;
            private DataColumn columnExtraDataTypeID;
            private DataColumn columnDataType;
            private DataColumn columnIsCategory;
            private DataColumn columnIsMandatory;
            private DataColumn columnIsCategoryMultiValue;
            private DataColumn columnDefaultValueStr;
            private DataColumn columnDefaultValueId;

            public FieldInfoDataTable()
            {
                this.TableName = FIELDINFO_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn ExtraFieldIDColumn { get { return this.columnExtraFieldID; } }
            public DataColumn FieldNameColumn { get { return this.columnFieldName; } }
            public DataColumn ExtraDataTypeIDColumn { get { return this.columnExtraDataTypeID; } }
            public DataColumn DataTypeColumn { get { return this.columnDataType; } }
            public DataColumn IsCategoryColumn { get { return this.columnIsCategory; } }
            public DataColumn IsMandatoryColumn { get { return this.columnIsMandatory; } }
            public DataColumn IsCategoryMultiValueColumn { get { return this.columnIsCategoryMultiValue; } }
            public DataColumn DefaultValueStrColumn { get { return this.columnDefaultValueStr; } }
            public DataColumn DefaultValueIdColumn { get { return this.columnDefaultValueId; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public FieldInfoRow this[int index]
            {
                get { return (FieldInfoRow)this.Rows[index]; }
            }

            /// <summary>
            /// The new row gets IsCategory false from the column default, but ExtraFieldID and
            /// FieldName have no default and must be set before AddFieldInfoRow.
            /// </summary>
            public FieldInfoRow NewFieldInfoRow()
            {
                return (FieldInfoRow)this.NewRow();
            }

            /// <summary>
            /// The add fails on a duplicate ExtraFieldID, or when ExtraFieldID or FieldName is
            /// still DBNull.
            /// </summary>
            public void AddFieldInfoRow(FieldInfoRow row)
            {
                this.Rows.Add(row);
            }

            public void RemoveFieldInfoRow(FieldInfoRow row)
            {
                this.Rows.Remove(row);
            }

            /// <summary>
            /// Returns null when no row has the id; the search needs the primary key set in
            /// InitClass.
            /// </summary>
            public FieldInfoRow FindByExtraFieldID(int ExtraFieldID)
            {
                return (FieldInfoRow)this.Rows.Find(new object[] { ExtraFieldID });
            }

            public override DataTable Clone()
            {
                // DataTable.Clone creates the copy through CreateInstance, so the cast holds;
                // InitVars then points the column fields at the copy's columns.
                FieldInfoDataTable cln = (FieldInfoDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new FieldInfoDataTable();
            }

            internal void InitVars()
            {
                // Columns are looked up by name; a column missing from the table leaves its field
                // null.
                this.columnExtraFieldID = base.Columns[COL_ExtraFieldID];
                this.columnFieldName = base.Columns[COL_FieldName];
                this.columnExtraDataTypeID = base.Columns[COL_ExtraDataTypeID];
                this.columnDataType = base.Columns[COL_DataType];
                this.columnIsCategory = base.Columns[COL_IsCategory];
                this.columnIsMandatory = base.Columns[COL_IsMandatory];
                this.columnIsCategoryMultiValue = base.Columns[COL_IsCategoryMultiValue];
                this.columnDefaultValueStr = base.Columns[COL_DefaultValueStr];
                this.columnDefaultValueId = base.Columns[COL_DefaultValueId];
            }

            private void InitClass()
            {
                this.columnExtraFieldID = new DataColumn(COL_ExtraFieldID, typeof(int));
                base.Columns.Add(this.columnExtraFieldID);
                this.columnFieldName = new DataColumn(COL_FieldName, typeof(string));
                base.Columns.Add(this.columnFieldName);
                this.columnExtraDataTypeID = new DataColumn(COL_ExtraDataTypeID, typeof(int));
                base.Columns.Add(this.columnExtraDataTypeID);
                this.columnDataType = new DataColumn(COL_DataType, typeof(string));
                base.Columns.Add(this.columnDataType);
                this.columnIsCategory = new DataColumn(COL_IsCategory, typeof(bool));
                base.Columns.Add(this.columnIsCategory);
                this.columnIsMandatory = new DataColumn(COL_IsMandatory, typeof(bool));
                base.Columns.Add(this.columnIsMandatory);
                this.columnIsCategoryMultiValue = new DataColumn(COL_IsCategoryMultiValue, typeof(bool));
                base.Columns.Add(this.columnIsCategoryMultiValue);
                this.columnDefaultValueStr = new DataColumn(COL_DefaultValueStr, typeof(string));
                base.Columns.Add(this.columnDefaultValueStr);
                this.columnDefaultValueId = new DataColumn(COL_DefaultValueId, typeof(int));
                base.Columns.Add(this.columnDefaultValueId);
                // Only these three columns reject DBNull; the other six accept it, which is why
                // their row getters go through GetValue.
                this.columnExtraFieldID.AllowDBNull = false;
                this.columnFieldName.AllowDBNull = false;
                this.columnIsCategory.AllowDBNull = false;
                // The default of false lets a new row meet the non-null rule for IsCategory
                // without the caller setting it.
                this.columnIsCategory.DefaultValue = false;
                // The true argument makes ExtraFieldID the primary key, which FindByExtraFieldID
                // needs and which rejects duplicate ids.
                this.Constraints.Add(new UniqueConstraint(new DataColumn[] { this.columnExtraFieldID }, true));
            }

            /// <summary>
            /// Makes NewRow and loading create FieldInfoRow instances; the casts in this table's
            /// methods depend on this.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new FieldInfoRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(FieldInfoRow);
            }
        }

        public class FieldInfoRow : DataRow
        {
            private FieldInfoDataTable tableFieldInfo;

            internal FieldInfoRow(DataRowBuilder rb)
                : base(rb)
            {
                // The row caches its owning typed table so that its properties can reach the
                // column fields.
                this.tableFieldInfo = (FieldInfoDataTable)this.Table;
            }

            public int ExtraFieldID
            {
                // A direct cast holds here because ExtraFieldID rejects DBNull.
                get { return (int)this[this.tableFieldInfo.ExtraFieldIDColumn]; }
                set { this[this.tableFieldInfo.ExtraFieldIDColumn] = value; }
            }

            public string FieldName
            {
                get { return (string)this[this.tableFieldInfo.FieldNameColumn]; }
                set { this[this.tableFieldInfo.FieldNameColumn] = value; }
            }

            public int ExtraDataTypeID
            {
                // Reads through GetValue because this column accepts DBNull; a row with no data
                // type id makes this getter throw StrongTypingException, so test
                // IsExtraDataTypeIDNull first.
                get { return (int)GetValue(this.tableFieldInfo.ExtraDataTypeIDColumn); }
                set { this[this.tableFieldInfo.ExtraDataTypeIDColumn] = value; }
            }

            public string DataType
            {
                get { return (string)GetValue(this.tableFieldInfo.DataTypeColumn); }
                set { this[this.tableFieldInfo.DataTypeColumn] = value; }
            }

            public bool IsCategory
            {
                // A direct cast holds because IsCategory rejects DBNull and new rows default to
                // false.
                get { return (bool)this[this.tableFieldInfo.IsCategoryColumn]; }
                set { this[this.tableFieldInfo.IsCategoryColumn] = value; }
            }

            public bool IsMandatory
            {
                // For a row whose IsMandatory is DBNull, IsIsMandatoryNull returns true and this
                // getter throws, so callers check the null method before reading.
                get { return (bool)GetValue(this.tableFieldInfo.IsMandatoryColumn); }
                set { this[this.tableFieldInfo.IsMandatoryColumn] = value; }
            }

            public bool IsCategoryMultiValue
            {
                get { return (bool)GetValue(this.tableFieldInfo.IsCategoryMultiValueColumn); }
                set { this[this.tableFieldInfo.IsCategoryMultiValueColumn] = value; }
            }

            public string DefaultValueStr
            {
                // DefaultValueStr and DefaultValueId are separate nullable columns, and each must
                // be tested with its own null method before it is read.
                get { return (string)GetValue(this.tableFieldInfo.DefaultValueStrColumn); }
                set { this[this.tableFieldInfo.DefaultValueStrColumn] = value; }
            }

            public int DefaultValueId
            {
                get { return (int)GetValue(this.tableFieldInfo.DefaultValueIdColumn); }
                set { this[this.tableFieldInfo.DefaultValueIdColumn] = value; }
            }

            /// <summary>
            /// These null tests cover exactly the six columns that accept DBNull and guard the
            /// matching getters.
            /// </summary>
            public bool IsExtraDataTypeIDNull()
            {
                return this.IsNull(this.tableFieldInfo.ExtraDataTypeIDColumn);
            }

            public bool IsDataTypeNull()
            {
                return this.IsNull(this.tableFieldInfo.DataTypeColumn);
            }

            public bool IsIsMandatoryNull()
            {
                return this.IsNull(this.tableFieldInfo.IsMandatoryColumn);
            }

            public bool IsIsCategoryMultiValueNull()
            {
                return this.IsNull(this.tableFieldInfo.IsCategoryMultiValueColumn);
            }

            public bool IsDefaultValueStrNull()
            {
                return this.IsNull(this.tableFieldInfo.DefaultValueStrColumn);
            }

            public bool IsDefaultValueIdNull()
            {
                return this.IsNull(this.tableFieldInfo.DefaultValueIdColumn);
            }

            /// <summary>
            /// Reads a nullable column; DBNull fails with StrongTypingException.
            /// </summary>
            private object GetValue(DataColumn column)
            {
                // The exception message names the column and the FieldInfo table, for example
                // DefaultValueId, so the failing read can be traced.
                if (this.IsNull(column))
                {
                    throw new StrongTypingException(string.Format("The value for column '{0}' in table '{1}' is DBNull.", column.ColumnName, FIELDINFO_TABLE_NAME), null);
                }
                return this[column];
            }
        }
        #endregion
    }
}
