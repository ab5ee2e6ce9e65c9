/*
 * Maps folder names of one level to filing cabinet ids, with a default cabinet for names that have
 * no mapping. Rows of FolderName and a nullable FilingCabinetId sit in one table, and the default
 * key is a plain field beside it. GetFilingCabinetKeyByFolderName finds a row through
 * GetRowByFolderName, which matches trimmed names without regard to case. It falls back to
 * DefaultFilingCabinetKey when there is no row or the row has no cabinet.
 * IsAllFolderNameMappingDone checks that each live row has both parts, and CopyDataFrom replaces
 * the rows and default from another set.
 */
using System;
using System.Data;
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// Document migration mapping of one folder level to filing cabinets: the cabinet for each folder
    /// name, and the default cabinet for folder names not listed. It is kept in memory (and saved as
    /// part of the mapping profile XML).
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class FolderFCMappingTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// InitVars finds the table and columns by these names after Clone.
        /// </summary>
        public const string MAPPING_TABLE_NAME = "Mapping";
        public const string COL_FolderName = "FolderName";
        public const string COL_FilingCabinetId = "FilingCabinetId";
        #endregion

        private MappingDataTable tableMapping;

        public FolderFCMappingTDSet()
        {
            this.DataSetName = "FolderFCMappingTDSet";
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
            FolderFCMappingTDSet cln = (FolderFCMappingTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Points the table field at the table now in base.Tables and has it rebind its columns. A
        /// missing table leaves the field null.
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
        /// A plain field outside the table, so CopyDataFrom copies it by hand and a Clone starts
        /// with the null key.
        /// </summary>
        private BePrimaryKey _defaultFilingCabinetKey = BePrimaryKey.NULL_PRIMARY_KEY;

        /// <summary>
        /// The filing cabinet for folder names that have no mapping row.
        /// </summary>
        public BePrimaryKey DefaultFilingCabinetKey
        {
            get { return _defaultFilingCabinetKey; }
            set { _defaultFilingCabinetKey = value; }
        }

        /// <summary>
        /// Replaces this set's rows and default with those of the source.
        /// </summary>
        public void CopyDataFrom(FolderFCMappingTDSet source)
        {
            // Clearing first makes this a replace, so a set given itself as source ends with no
            // rows. Deleted source rows are skipped, and the imported rows are marked Unchanged.
            this.Mapping.Clear();
            foreach (MappingRow row in source.Mapping)
            {
                if (row.RowState != DataRowState.Deleted)
                {
                    this.Mapping.ImportRow(row);
                }
            }
            this.Mapping.AcceptChanges();
            // The default cabinet is taken from the source even when it has no rows.
            this.DefaultFilingCabinetKey = source.DefaultFilingCabinetKey;
        }

        /// <summary>
        /// True when every row has a folder name and a filing cabinet.
        /// </summary>
        public bool IsAllFolderNameMappingDone()
        {
            // An empty table counts as done, and Deleted rows are ignored. Unlike the extra value
            // mapping, the cabinet is required on every row. A row "Letters" with FilingCabinetId
            // DBNull, 0 or a negative id makes this false.
            foreach (MappingRow row in this.Mapping)
            {
                if (row.RowState == DataRowState.Deleted)
                {
                    continue;
                }
                // The IsNull test comes before FilingCabinetId is read, so the getter's
                // StrongTypingException is not reached.
                if (row.FolderName.Trim() == string.Empty || row.IsNull(this.Mapping.FilingCabinetIdColumn) || row.FilingCabinetId <= 0)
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
            // Null is searched as empty and matches a blank folder name. When names differ only in
            // case or outer spaces, the first row in table order wins.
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
        /// The mapped filing cabinet of the folder name, or the default one when it is not mapped.
        /// </summary>
        public BePrimaryKey GetFilingCabinetKeyByFolderName(string sFolderName)
        {
            // A row "Letters" holding 7 gives key 7. A row holding DBNull, or an unlisted name,
            // gives DefaultFilingCabinetKey. A stored 0 comes back as key 0.
            MappingRow row = GetRowByFolderName(sFolderName);
            if (row != null && !row.IsNull(this.Mapping.FilingCabinetIdColumn))
            {
                return new BePrimaryKey(row.FilingCabinetId);
            }
            return DefaultFilingCabinetKey;
        }

        #region Nested Class
        /// <summary>
        /// The column fields come from InitClass on construction and from InitVars after Clone.
        /// </summary>
        public class MappingDataTable : TypedTableBase<MappingRow>
        {
            private DataColumn columnFolderName;
            private DataColumn columnFilingCabinetId;

            public MappingDataTable()
            {
                this.TableName = MAPPING_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn FolderNameColumn
            {
                get { return this.columnFolderName; }
            }

            public DataColumn FilingCabinetIdColumn
            {
                get { return this.columnFilingCabinetId; }
            }

            /// <summary>
            /// Counts Rows, which still include rows marked Deleted before changes are accepted.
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
            /// Returns a detached row with FolderName "" and FilingCabinetId DBNull; AddMappingRow
            /// puts it in the table.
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
            /// Copies the schema without rows, then rebinds the column fields.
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
                this.columnFilingCabinetId = base.Columns[COL_FilingCabinetId];
            }

            private void InitClass()
            {
                this.columnFolderName = new DataColumn(COL_FolderName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnFolderName);
                // FilingCabinetId gets no AllowDBNull setting or default, so it allows DBNull and
                // new rows start without a cabinet.
                this.columnFilingCabinetId = new DataColumn(COL_FilingCabinetId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnFilingCabinetId);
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
        /// Typed access to one folder to cabinet mapping through the owning table's cached columns.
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

            public int FilingCabinetId
            {
                get
                {
                    try
                    {
                        // A DBNull value fails the int cast, which is rethrown as
                        // StrongTypingException naming the column; test IsNull on
                        // FilingCabinetIdColumn first.
                        return (int)this[this.tableMapping.FilingCabinetIdColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'FilingCabinetId' in table 'Mapping' is DBNull.", e);
                    }
                }
                set { this[this.tableMapping.FilingCabinetIdColumn] = value; }
            }
        }
        #endregion
    }
}
