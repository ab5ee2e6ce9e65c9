/*
 * Builds an in-memory list of approval priorities as a typed table of id and description; nothing
 * here reads the database. Callers create the set and call AddPriority for each DMPriority, which
 * adds a row keyed by the priority's id. The table makes PriorityId its primary key, so each id
 * can appear once and FindByPriorityId can look rows up by it.
 */
using System;
using System.Data;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// A list of approval priorities (id and description), built from the predefined DMPriority values.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DMPriorityTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// InitVars uses this name to find the table again after Clone.
        /// </summary>
        public const string PRIORITY_TABLE_NAME = "Priority";

        public const string COL_PriorityId = "PriorityId";
        public const string COL_Description = "Description";
        #endregion

        private PriorityDataTable tablePriority;

        public DMPriorityTDSet()
        {
            // Schema setup runs between BeginInit and EndInit, the ISupportInitialize pair that
            // DataSet implements.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public PriorityDataTable Priority
        {
            get { return this.tablePriority; }
        }

        public override DataSet Clone()
        {
            // The base Clone makes new tables, so InitVars rebinds tablePriority, and through it
            // the column fields, to the copy's own table; without it the copy would hand out this
            // set's table.
            DMPriorityTDSet cln = (DMPriorityTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            this.tablePriority = (PriorityDataTable)base.Tables[PRIORITY_TABLE_NAME];
            if (this.tablePriority != null)
            {
                this.tablePriority.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "DMPriorityTDSet";
            this.tablePriority = new PriorityDataTable();
            base.Tables.Add(this.tablePriority);
        }

        #region Methods
        /// <summary>
        /// Adds the priority to the list.
        /// </summary>
        public PriorityRow AddPriority(DMPriority priority)
        {
            // A priority whose id is already in the list makes the add throw ConstraintException;
            // on success the new row is returned to the caller.
            return this.Priority.AddPriorityRow(priority.DMPriorityId.ToInt(), priority.Description);
        }
        #endregion

        #region Nested Class
        public class PriorityDataTable : TypedTableBase<PriorityRow>
        {
            private DataColumn columnPriorityId;
            private DataColumn columnDescription;

            public PriorityDataTable()
            {
                this.TableName = PRIORITY_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn PriorityIdColumn { get { return this.columnPriorityId; } }
            public DataColumn DescriptionColumn { get { return this.columnDescription; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public PriorityRow this[int index]
            {
                get { return (PriorityRow)this.Rows[index]; }
            }

            public PriorityRow NewPriorityRow()
            {
                return (PriorityRow)this.NewRow();
            }

            public void AddPriorityRow(PriorityRow row)
            {
                this.Rows.Add(row);
            }

            public PriorityRow AddPriorityRow(int PriorityId, string Description)
            {
                // Fills a new row and adds it in one step; Rows.Add is where the primary key and
                // non-null rules are checked.
                PriorityRow row = (PriorityRow)this.NewRow();
                row[this.columnPriorityId] = PriorityId;
                row[this.columnDescription] = Description;
                this.Rows.Add(row);
                return row;
            }

            public void RemovePriorityRow(PriorityRow row)
            {
                // Remove takes the row out of the collection, leaving it detached, rather than
                // marking it Deleted.
                this.Rows.Remove(row);
            }

            public PriorityRow FindByPriorityId(int PriorityId)
            {
                // Returns null when no row has the id; works only because InitClass sets
                // PriorityId as the primary key.
                return (PriorityRow)this.Rows.Find(new object[] { PriorityId });
            }

            public override DataTable Clone()
            {
                PriorityDataTable cln = (PriorityDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                // The base Clone creates the copy through this method, so the copy is again a
                // PriorityDataTable.
                return new PriorityDataTable();
            }

            internal void InitVars()
            {
                this.columnPriorityId = base.Columns[COL_PriorityId];
                this.columnDescription = base.Columns[COL_Description];
            }

            private void InitClass()
            {
                this.columnPriorityId = new DataColumn(COL_PriorityId, typeof(int));
                base.Columns.Add(this.columnPriorityId);
                this.columnDescription = new DataColumn(COL_Description, typeof(string));
                base.Columns.Add(this.columnDescription);
                this.columnPriorityId.AllowDBNull = false;
                this.columnDescription.AllowDBNull = false;
                // The second argument makes PriorityId the primary key, which both Rows.Find and
                // the duplicate check in Rows.Add rely on.
                this.Constraints.Add(new UniqueConstraint(new DataColumn[] { this.columnPriorityId }, true));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new PriorityRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(PriorityRow);
            }
        }

        public class PriorityRow : DataRow
        {
            private PriorityDataTable tablePriority;

            internal PriorityRow(DataRowBuilder rb)
                : base(rb)
            {
                // The builder has already bound the row to its table; the cast gives the typed
                // table whose column fields the properties use.
                this.tablePriority = (PriorityDataTable)this.Table;
            }

            public int PriorityId
            {
                // No DBNull guard: both columns reject DBNull once the row is added, but on a new
                // row before a value is set the cast throws InvalidCastException.
                get { return (int)this[this.tablePriority.PriorityIdColumn]; }
                set { this[this.tablePriority.PriorityIdColumn] = value; }
            }

            public string Description
            {
                get { return (string)this[this.tablePriority.DescriptionColumn]; }
                set { this[this.tablePriority.DescriptionColumn] = value; }
            }
        }
        #endregion
    }
}
