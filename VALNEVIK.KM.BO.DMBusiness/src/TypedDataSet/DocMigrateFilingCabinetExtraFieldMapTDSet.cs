/*
 * Builds a list of filing cabinets in memory, one row per cabinet id, from a filled
 * DMGetFilingCabAllTDSet. InitMappingData copies every cabinet and InitMappingDataForSelectedId
 * copies one. Both clear the list first, add rows through AddMappedRow and then accept the
 * changes. Each row takes its id and name from the source and the default IsMapped text. The
 * nested table defines the columns and key; its cached column fields, rebound by InitVars after a
 * clone, are what the row properties use.
 */
using System;
using System.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The filing cabinets that migrated documents can go to, listed for setting the extra field values
    /// those documents take. It is built in memory from the filing cabinet list.
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class DocMigrateFilingCabinetExtraFieldMapTDSet : DataSet
    {
        #region Constants
        public const string MAPPED_TABLE_NAME = "Mapped";
        public const string COL_FilingCabinetId = "FilingCabinetId";
        public const string COL_Name = "Name";
        public const string COL_IsMapped = "IsMapped";
        #endregion

        /// <summary>
        /// Cached reference to the single table; InitVars rebinds it so Mapped on a clone returns
        /// the clone's own table.
        /// </summary>
        private MappedDataTable tableMapped;

        public DocMigrateFilingCabinetExtraFieldMapTDSet()
        {
            this.DataSetName = "DocMigrateFilingCabinetExtraFieldMapTDSet";
            this.tableMapped = new MappedDataTable();
            base.Tables.Add(this.tableMapped);
        }

        public MappedDataTable Mapped
        {
            get { return this.tableMapped; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            DocMigrateFilingCabinetExtraFieldMapTDSet cln = (DocMigrateFilingCabinetExtraFieldMapTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // Found by the name the constructor gave the table; the cast holds because
            // CreateInstance makes copied tables MappedDataTable.
            this.tableMapped = (MappedDataTable)base.Tables[MAPPED_TABLE_NAME];
            if (this.tableMapped != null)
            {
                this.tableMapped.InitVars();
            }
        }

        /// <summary>
        /// Lists every filing cabinet of the given set.
        /// </summary>
        public void InitMappingData(DMGetFilingCabAllTDSet dsFilingCabinet)
        {
            // Clearing first makes a repeated call replace the list; otherwise a second call would
            // add the same cabinet ids again and Rows.Add would throw ConstraintException on the
            // unique key.
            this.Mapped.Clear();
            foreach (DMGetFilingCabAllTDSet.dtGetFilingCabAllRow fcRow in dsFilingCabinet.dtGetFilingCabAll)
            {
                AddMappedRow(fcRow);
            }
            // Leaves each listed row Unchanged, so the list starts with no pending changes.
            this.Mapped.AcceptChanges();
        }

        /// <summary>
        /// Lists only the given filing cabinet of the set (none when it is not in the set).
        /// </summary>
        public void InitMappingDataForSelectedId(DMGetFilingCabAllTDSet dsFilingCabinet, int nFilingCabinetId)
        {
            this.Mapped.Clear();
            // A missing id yields null and leaves the list empty. For example, with source
            // cabinets 1, 2 and 3, id 2 gives one row for cabinet 2 and id 9 gives none.
            DMGetFilingCabAllTDSet.dtGetFilingCabAllRow fcRow = dsFilingCabinet.dtGetFilingCabAll.FindByFilingCabinetId(nFilingCabinetId);
            if (fcRow != null)
            {
                AddMappedRow(fcRow);
            }
            this.Mapped.AcceptChanges();
        }

        private void AddMappedRow(DMGetFilingCabAllTDSet.dtGetFilingCabAllRow fcRow)
        {
            // Only the id and name are copied; IsMapped keeps its default text "map" from
            // InitClass.
            MappedRow row = this.Mapped.NewMappedRow();
            row.FilingCabinetId = fcRow.FilingCabinetId;
            row.Name = fcRow.Name;
            // A cabinet id that is already in the list makes Rows.Add throw ConstraintException.
            this.Mapped.AddMappedRow(row);
        }

        #region Nested Class
        public class MappedDataTable : TypedTableBase<MappedRow>
        {
            private DataColumn columnFilingCabinetId;
            private DataColumn columnName;
            private DataColumn columnIsMapped;

            public MappedDataTable()
            {
                this.TableName = MAPPED_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn FilingCabinetIdColumn
            {
                get { return this.columnFilingCabinetId; }
            }

            public DataColumn NameColumn
            {
                get { return this.columnName; }
            }

            public DataColumn IsMappedColumn
            {
                get { return this.columnIsMapped; }
            }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public MappedRow this[int index]
            {
                get { return (MappedRow)this.Rows[index]; }
            }

            public MappedRow NewMappedRow()
            {
                return (MappedRow)this.NewRow();
            }

            public void AddMappedRow(MappedRow row)
            {
                this.Rows.Add(row);
            }

            public MappedRow FindByFilingCabinetId(int FilingCabinetId)
            {
                // Rows.Find works because InitClass makes FilingCabinetId the primary key; an
                // unknown id returns null.
                return (MappedRow)this.Rows.Find(new object[] { FilingCabinetId });
            }

            /// <summary>
            /// The copy gets copied column objects, so InitVars rebinds the cached fields to them
            /// by name.
            /// </summary>
            public override DataTable Clone()
            {
                MappedDataTable cln = (MappedDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new MappedDataTable();
            }

            internal void InitVars()
            {
                this.columnFilingCabinetId = base.Columns[COL_FilingCabinetId];
                this.columnName = base.Columns[COL_Name];
                this.columnIsMapped = base.Columns[COL_IsMapped];
            }

            private void InitClass()
            {
                this.columnFilingCabinetId = new DataColumn(COL_FilingCabinetId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnFilingCabinetId);
                this.columnName = new DataColumn(COL_Name, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnName);
                // IsMapped is a string column, not a boolean flag.
                this.columnIsMapped = new DataColumn(COL_IsMapped, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnIsMapped);
                // FilingCabinetId has no default and must be set before a row is added; Name and
                // IsMapped fall back to defaults, so their getters do not meet DBNull.
                this.columnFilingCabinetId.AllowDBNull = false;
                this.columnName.AllowDBNull = false;
                this.columnName.DefaultValue = "";
                this.columnIsMapped.AllowDBNull = false;
                this.columnIsMapped.DefaultValue = "map";
                // The true argument makes FilingCabinetId the primary key, which gives one row per
                // cabinet and is the basis for FindByFilingCabinetId.
                this.Constraints.Add(new UniqueConstraint(new DataColumn[] { this.columnFilingCabinetId }, true));
            }

            /// <summary>
            /// Makes every NewRow return a MappedRow, which NewMappedRow, the indexer and
            /// FindByFilingCabinetId cast to.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MappedRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(MappedRow);
            }
        }

        /// <summary>
        /// Typed row; its properties read and write through the column objects of the owning table,
        /// cached at construction.
        /// </summary>
        public class MappedRow : DataRow
        {
            private MappedDataTable tableMapped;

            internal MappedRow(DataRowBuilder rb) : base(rb)
            {
                this.tableMapped = (MappedDataTable)this.Table;
            }

            public int FilingCabinetId
            {
                get { return (int)this[this.tableMapped.FilingCabinetIdColumn]; }
                set { this[this.tableMapped.FilingCabinetIdColumn] = value; }
            }

            public string Name
            {
                get { return (string)this[this.tableMapped.NameColumn]; }
                set { this[this.tableMapped.NameColumn] = value; }
            }

            public string IsMapped
            {
                get { return (string)this[this.tableMapped.IsMappedColumn]; }
                set { this[this.tableMapped.IsMappedColumn] = value; }
            }
        }
        #endregion
    }
}
