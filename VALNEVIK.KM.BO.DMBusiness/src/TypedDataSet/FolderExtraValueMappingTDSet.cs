/*
 * Maps the folder names of one level to values of an extra field. A table holds rows of FolderName
 * and a nullable ExtraValueId, and three plain fields hold the field's key, whether it is a
 * category, and a default value. GetExtraValueIdByFolderName finds the row through
 * GetRowByFolderName, which compares trimmed names without regard to case, and falls back to
 * DefaultCategoryValueId. IsAllFolderNameMappingDone checks the live rows, and CopyDataFrom
 * replaces the rows and settings from another set. Clone and InitVars rebind the cached table and
 * column fields.
 */
using System;
using System.Data;
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// Document migration mapping of one folder level to an extra field: the extra field, and for a
    /// category field the value for each folder name with a default value for folder names not listed.
    /// It is kept in memory (and saved as part of the mapping profile XML).
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class FolderExtraValueMappingTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// InitVars finds the table and its columns by these names after Clone.
        /// </summary>
        public const string MAPPING_TABLE_NAME = "Mapping";
        public const string COL_FolderName = "FolderName";
        public const string COL_ExtraValueId = "ExtraValueId";
        #endregion

        private MappingDataTable tableMapping;

        public FolderExtraValueMappingTDSet()
        {
            this.DataSetName = "FolderExtraValueMappingTDSet";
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
            FolderExtraValueMappingTDSet cln = (FolderExtraValueMappingTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Binds the table field to the table now in base.Tables, then lets it rebind its columns.
        /// If no table has that name, the field becomes null.
        /// </summary>
        internal void InitVars()
        {
            this.tableMapping = (MappingDataTable)base.Tables[MAPPING_TABLE_NAME];
            if (this.tableMapping != null)
            {
                this.tableMapping.InitVars();
            }
        }

        /// <summary>
        /// These settings live outside the table, so CopyDataFrom copies them explicitly. Clone
        /// rebuilds only the schema, so a cloned set starts from these initial values.
        /// </summary>
        private bool _bIsExtraFieldCategory = false;
        /// <summary>
        /// The null key until set; GetExtraValueIdByFolderName returns it for a name with no row or
        /// with DBNull in ExtraValueId.
        /// </summary>
        private BePrimaryKey _defaultCategoryValueId = BePrimaryKey.NULL_PRIMARY_KEY;
        private BePrimaryKey _extraFieldId = BePrimaryKey.NULL_PRIMARY_KEY;

        public bool IsExtraFieldCategory
        {
            get { return _bIsExtraFieldCategory; }
            set { _bIsExtraFieldCategory = value; }
        }

        /// <summary>
        /// The category value for folder names that have no mapping row.
        /// </summary>
        public BePrimaryKey DefaultCategoryValueId
        {
            get { return _defaultCategoryValueId; }
            set { _defaultCategoryValueId = value; }
        }

        public BePrimaryKey ExtraFieldId
        {
            get { return _extraFieldId; }
            set { _extraFieldId = value; }
        }

        /// <summary>
        /// Replaces this set's rows and settings with those of the source.
        /// </summary>
        public void CopyDataFrom(FolderExtraValueMappingTDSet source)
        {
            // Clearing first makes this a replace, and a set given itself as source ends with no
            // rows. Deleted source rows are skipped, and the imported rows are then marked
            // Unchanged.
            this.Mapping.Clear();
            foreach (MappingRow row in source.Mapping)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    this.Mapping.ImportRow(row);
                }
            }
            this.Mapping.AcceptChanges();
            // The settings are taken after the rows, so the source's settings win even when the
            // row copy is empty.
            this.IsExtraFieldCategory = source.IsExtraFieldCategory;
            this.DefaultCategoryValueId = source.DefaultCategoryValueId;
            this.ExtraFieldId = source.ExtraFieldId;
        }

        /// <summary>
        /// True when every row has a folder name and, for a category field, a value.
        /// </summary>
        public bool IsAllFolderNameMappingDone()
        {
            // An empty table counts as done, and Deleted rows are ignored. A name that is blank
            // after trimming fails. With IsExtraFieldCategory set, a row "Archive" with
            // ExtraValueId DBNull or 0 fails; with it clear, the same row passes.
            foreach (MappingRow row in this.Mapping)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                if (row.FolderName.Trim() == string.Empty)
                {
                    return false;
                }
                // IsNull is tested before ExtraValueId is read, so the getter's
                // StrongTypingException cannot arise here.
                if (IsExtraFieldCategory && (row.IsNull(this.Mapping.ExtraValueIdColumn) || row.ExtraValueId <= 0))
                {
                    return false;
                }
            }
            return true;
        }

        public bool IsFolderNameExist(string sFolderName)
        {
            return GetRowByFolderName(sFolderName) != null;
        }

        /// <summary>
        /// Folder names are compared trimmed and ignoring case; null when no row has the name.
        /// </summary>
        public MappingRow GetRowByFolderName(string sFolderName)
        {
            // A null name is searched as empty and so finds a row whose folder name is blank. When
            // two rows differ only in case or outer spaces, the first in table order is returned.
            string sFind = (sFolderName ?? string.Empty).Trim();
            foreach (MappingRow row in this.Mapping)
            {
                if (row.RowState != DataRowState.Deleted
                    && string.Equals(row.FolderName.Trim(), sFind, StringComparison.OrdinalIgnoreCase))
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// The mapped category value of the folder name, or the default value when it is not mapped.
        /// </summary>
        public BePrimaryKey GetExtraValueIdByFolderName(string sFolderName)
        {
            // IsExtraFieldCategory is not consulted. A row "Archive" with ExtraValueId 12 gives
            // key 12. A row holding DBNull, or a name with no row, gives DefaultCategoryValueId. A
            // stored 0 is returned as key 0, not as the default.
            MappingRow row = GetRowByFolderName(sFolderName);
            if (row != null && !row.IsNull(this.Mapping.ExtraValueIdColumn))
            {
                return new BePrimaryKey(row.ExtraValueId);
            }
            return DefaultCategoryValueId;
        }

        #region Nested Class
        /// <summary>
        /// Column fields are created by InitClass and rebound by InitVars after Clone; MappingRow
        /// reads through them.
        /// </summary>
        public class MappingDataTable : TypedTableBase<MappingRow>
        {
            private DataColumn columnFolderName;
            private DataColumn columnExtraValueId;

            public MappingDataTable()
            {
                this.TableName = MAPPING_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn FolderNameColumn
            {
                get { return this.columnFolderName; }
            }

            public DataColumn ExtraValueIdColumn
            {
                get { return this.columnExtraValueId; }
            }

            /// <summary>
            /// Counts Rows, including rows marked Deleted until changes are accepted.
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
            /// Returns a detached row with FolderName "" and ExtraValueId DBNull; it joins the
            /// table only through AddMappingRow.
            /// </summary>
            public MappingRow NewMappingRow()
            {
                return (MappingRow)this.NewRow();
            }

            public void AddMappingRow(MappingRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Copies the schema without rows and rebinds the column fields to the copy.
            /// </summary>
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

            internal void InitVars()
            {
                this.columnFolderName = base.Columns[COL_FolderName];
                this.columnExtraValueId = base.Columns[COL_ExtraValueId];
            }

            private void InitClass()
            {
                this.columnFolderName = new DataColumn(COL_FolderName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFolderName);
                // No AllowDBNull setting or default is given, so ExtraValueId allows DBNull and
                // new rows start with it.
                this.columnExtraValueId = new DataColumn(COL_ExtraValueId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValueId);
                // FolderName disallows DBNull and defaults to "", so the Trim calls on it in this
                // class have a string to work on.
                this.columnFolderName.AllowDBNull = false;
                this.columnFolderName.DefaultValue = "";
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

        /// <summary>
        /// Typed access to one folder mapping through the owning table's cached columns.
        /// </summary>
        public class MappingRow : DataRow
        {
            private MappingDataTable tableMapping;

            internal MappingRow(DataRowBuilder rb) : base(rb)
            {
                this.tableMapping = (MappingDataTable)this.Table;
            }

            public string FolderName
            {
                get { return (string)this[this.tableMapping.FolderNameColumn]; }
                set { this[this.tableMapping.FolderNameColumn] = value; }
            }

            public int ExtraValueId
            {
                get
                {
                    try
                    {
                        // Casting DBNull to int throws InvalidCastException, reported here as
                        // StrongTypingException. Callers in this class test IsNull on
                        // ExtraValueIdColumn before reading.
                        return (int)this[this.tableMapping.ExtraValueIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'ExtraValueId' in table 'Mapping' is DBNull.", e);
                    }
                }
                set { this[this.tableMapping.ExtraValueIdColumn] = value; }
            }
        }
        #endregion
    }
}
