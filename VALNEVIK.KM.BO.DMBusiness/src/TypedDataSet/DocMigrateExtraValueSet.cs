/*
 * Keeps one extra field value per field id for a migrated document, in a table held in memory.
 * AddExtraValue is the write path. It looks the field up with FindByExtraFieldId, adds a row only
 * when none exists, and then overwrites the value id, text and category flag, so the last call for
 * a field decides its value. The nested table defines the columns and primary key in InitClass and
 * builds typed rows through NewRowFromBuilder. The row properties read and write through the
 * column objects the table caches. Both Clone overrides call InitVars, which points those cached
 * fields at the copied table and columns.
 */
using System;
using System.Data;
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The extra field values a migrated document takes from the folders it was found in. It is built
    /// in memory while the folders are walked.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class DocMigrateExtraValueSet : DataSet
    {
        #region Constants
        public const string EXTRADATA_TABLE_NAME = "ExtraData";
        public const string COL_ExtraFieldId = "ExtraFieldId";
        public const string COL_ExtraValueId = "ExtraValueId";
        public const string COL_ExtraValueData = "ExtraValueData";
        public const string COL_IsCategory = "IsCategory";
        #endregion

        /// <summary>
        /// Cached reference to the one table the constructor adds; InitVars replaces it, so
        /// ExtraData on a clone returns the clone's own table.
        /// </summary>
        private ExtraDataDataTable tableExtraData;

        public DocMigrateExtraValueSet()
        {
            this.DataSetName = "DocMigrateExtraValueSet";
            this.tableExtraData = new ExtraDataDataTable();
            // The table is added under EXTRADATA_TABLE_NAME, the name InitVars looks it up by
            // after a clone.
            base.Tables.Add(this.tableExtraData);
        }

        public ExtraDataDataTable ExtraData
        {
            get { return this.tableExtraData; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            DocMigrateExtraValueSet cln = (DocMigrateExtraValueSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // The cast holds because CreateInstance makes each copied table an ExtraDataDataTable;
            // a set without this table leaves the field null and skips the column rebinding.
            this.tableExtraData = (ExtraDataDataTable)base.Tables[EXTRADATA_TABLE_NAME];
            if (this.tableExtraData != null)
            {
                this.tableExtraData.InitVars();
            }
        }

        /// <summary>
        /// Sets the value of the extra field; a value set by a parent folder for the same field is
        /// replaced. A null value id is kept as the null key's number.
        /// </summary>
        public void AddExtraValue(BePrimaryKey extraFieldId, BePrimaryKey extraValueId, string sExtraValueData, bool bIsCategory)
        {
            // The lookup relies on ExtraFieldId being the primary key set up in InitClass. For
            // example, if field 7 already holds value 3 and field 7 is now passed with value 5,
            // row 7 is found and ends with value 5 while Count stays 1.
            ExtraDataRow row = this.ExtraData.FindByExtraFieldId(extraFieldId.ToInt());
            if (row == null)
            {
                // The new row gets its key before it is added, because ExtraFieldId rejects null
                // and must be unique when Rows.Add checks the row.
                row = this.ExtraData.NewExtraDataRow();
                row.ExtraFieldId = extraFieldId.ToInt();
                this.ExtraData.AddExtraDataRow(row);
            }
            row.ExtraValueId = extraValueId.ToInt();
            // The text column rejects null, so a null text is stored as an empty string.
            row.ExtraValueData = sExtraValueData ?? string.Empty;
            row.IsCategory = bIsCategory;
            // Commits the insert or update at once, so each row stays Unchanged and the set
            // carries no pending changes.
            this.ExtraData.AcceptChanges();
        }

        #region Nested Class
        /// <summary>
        /// Typed table with one row per extra field; the fields below cache the column objects so
        /// row properties reach them without a lookup by name.
        /// </summary>
        public class ExtraDataDataTable : TypedTableBase<ExtraDataRow>
        {
            private DataColumn columnExtraFieldId;
            private DataColumn columnExtraValueId;
            private DataColumn columnExtraValueData;
            private DataColumn columnIsCategory;

            public ExtraDataDataTable()
            {
                this.TableName = EXTRADATA_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn ExtraFieldIdColumn
            {
                get { return this.columnExtraFieldId; }
            }

            public DataColumn ExtraValueIdColumn
            {
                get { return this.columnExtraValueId; }
            }

            public DataColumn ExtraValueDataColumn
            {
                get { return this.columnExtraValueData; }
            }

            public DataColumn IsCategoryColumn
            {
                get { return this.columnIsCategory; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public ExtraDataRow this[int index]
            {
                get { return (ExtraDataRow)this.Rows[index]; }
            }

            public ExtraDataRow NewExtraDataRow()
            {
                return (ExtraDataRow)this.NewRow();
            }

            public void AddExtraDataRow(ExtraDataRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Rows.Find needs a primary key, which the UniqueConstraint made in InitClass
            /// provides; an id that is not present returns null.
            /// </summary>
            public ExtraDataRow FindByExtraFieldId(int ExtraFieldId)
            {
                return (ExtraDataRow)this.Rows.Find(new object[] { ExtraFieldId });
            }

            /// <summary>
            /// The base Clone builds the copy through CreateInstance and gives it copied columns,
            /// so InitVars rebinds the cached column fields to the copy's own columns by name.
            /// </summary>
            public override DataTable Clone()
            {
                ExtraDataDataTable cln = (ExtraDataDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Makes the base class create this typed table when it clones, which the cast in Clone
            /// depends on.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new ExtraDataDataTable();
            }

            internal void InitVars()
            {
                this.columnExtraFieldId = base.Columns[COL_ExtraFieldId];
                this.columnExtraValueId = base.Columns[COL_ExtraValueId];
                this.columnExtraValueData = base.Columns[COL_ExtraValueData];
                this.columnIsCategory = base.Columns[COL_IsCategory];
            }

            private void InitClass()
            {
                // The four names are the same constants InitVars uses to find these columns again
                // after a clone.
                this.columnExtraFieldId = new DataColumn(COL_ExtraFieldId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraFieldId);
                this.columnExtraValueId = new DataColumn(COL_ExtraValueId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValueId);
                this.columnExtraValueData = new DataColumn(COL_ExtraValueData, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnExtraValueData);
                this.columnIsCategory = new DataColumn(COL_IsCategory, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnIsCategory);
                // Only the key column has no default, so a row must get ExtraFieldId before it is
                // added; the other three fall back to 0, an empty string and false, so their
                // getters do not meet DBNull.
                this.columnExtraFieldId.AllowDBNull = false;
                this.columnExtraValueId.AllowDBNull = false;
                this.columnExtraValueId.DefaultValue = 0;
                this.columnExtraValueData.AllowDBNull = false;
                this.columnExtraValueData.DefaultValue = "";
                this.columnIsCategory.AllowDBNull = false;
                this.columnIsCategory.DefaultValue = false;
                // The true argument makes ExtraFieldId the primary key, which forbids two rows for
                // one field and lets FindByExtraFieldId use Rows.Find.
                this.Constraints.Add(new UniqueConstraint(new DataColumn[] { this.columnExtraFieldId }, true));
            }

            /// <summary>
            /// Every NewRow call returns an ExtraDataRow, which is what lets NewExtraDataRow, the
            /// indexer and FindByExtraFieldId cast.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new ExtraDataRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(ExtraDataRow);
            }
        }

        /// <summary>
        /// Typed row whose properties cast the stored value; reading ExtraFieldId on a new row
        /// before it is set throws InvalidCastException, since that column has no default.
        /// </summary>
        public class ExtraDataRow : DataRow
        {
            private ExtraDataDataTable tableExtraData;

            internal ExtraDataRow(DataRowBuilder rb) : base(rb)
            {
                // Caches the owning table at construction so the properties can reach its column
                // objects.
                this.tableExtraData = (ExtraDataDataTable)this.Table;
            }

            public int ExtraFieldId
            {
                get { return (int)this[this.tableExtraData.ExtraFieldIdColumn]; }
                set { this[this.tableExtraData.ExtraFieldIdColumn] = value; }
            }

            public int ExtraValueId
            {
                get { return (int)this[this.tableExtraData.ExtraValueIdColumn]; }
                set { this[this.tableExtraData.ExtraValueIdColumn] = value; }
            }

            public string ExtraValueData
            {
                get { return (string)this[this.tableExtraData.ExtraValueDataColumn]; }
                set { this[this.tableExtraData.ExtraValueDataColumn] = value; }
            }

            public bool IsCategory
            {
                get { return (bool)this[this.tableExtraData.IsCategoryColumn]; }
                set { this[this.tableExtraData.IsCategoryColumn] = value; }
            }
        }
        #endregion
    }
}
