/*
 * Holds one status row per migration step in memory, keyed by a step code. Callers add rows with
 * NewStatusInfoRow and AddStatusInfoRow, find them through GetStatusRow, which uses the step code
 * as primary key, and take them out with RemoveStatusInfoRow. Step text and status may be DBNull,
 * and their getters then throw StrongTypingException, so callers check IsStepTextNull or
 * IsStatusNull first. After a clone, InitVars rebinds the cached table and column fields to the
 * copies.
 */
using System;
using System.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The steps of a document migration run and the status of each, as the progress form shows them. Kept
    /// in memory only.
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class DocMigrateStatusTDSet : DataSet
    {
        #region Constants
        public const string STATUS_TABLE_NAME = "StatusInfo";

        public const string COL_StepCode = "StepCode";
        public const string COL_StepText = "StepText";
        public const string COL_Status = "Status";
        #endregion

        /// <summary>
        /// Cached reference to the single table; InitClass sets it and InitVars rebinds it after a
        /// clone.
        /// </summary>
        private StatusInfoDataTable tableStatusInfo;

        public DocMigrateStatusTDSet()
        {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public StatusInfoDataTable StatusInfo
        {
            get { return this.tableStatusInfo; }
        }

        public override DataSet Clone()
        {
            // The base Clone copies the tables, so InitVars points the cached field at the copy's
            // table instead of this set's table.
            DocMigrateStatusTDSet cln = (DocMigrateStatusTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            this.tableStatusInfo = (StatusInfoDataTable)base.Tables[STATUS_TABLE_NAME];
            if (this.tableStatusInfo != null)
            {
                this.tableStatusInfo.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "DocMigrateStatusTDSet";
            this.tableStatusInfo = new StatusInfoDataTable();
            base.Tables.Add(this.tableStatusInfo);
        }

        #region Methods
        /// <summary>
        /// The row of the step, or null when the step is not part of this run.
        /// </summary>
        public StatusInfoRow GetStatusRow(string stepCode)
        {
            // Lookup by primary key. With the default CaseSensitive of false, codes that differ
            // only in case, such as "Load" and "LOAD", match the same row.
            return this.StatusInfo.FindByStepCode(stepCode);
        }
        #endregion

        #region Nested Class
        public class StatusInfoDataTable : TypedTableBase<StatusInfoRow>
        {
            private DataColumn columnStepCode;
            private DataColumn columnStepText;
            private DataColumn columnStatus;

            public StatusInfoDataTable()
            {
                this.TableName = STATUS_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn StepCodeColumn { get { return this.columnStepCode; } }
            public DataColumn StepTextColumn { get { return this.columnStepText; } }
            public DataColumn StatusColumn { get { return this.columnStatus; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public StatusInfoRow this[int index]
            {
                get { return (StatusInfoRow)this.Rows[index]; }
            }

            public StatusInfoRow NewStatusInfoRow()
            {
                return (StatusInfoRow)this.NewRow();
            }

            /// <summary>
            /// StepCode has no default and rejects null, so it must be set before the row is added;
            /// a code that is already present throws ConstraintException.
            /// </summary>
            public void AddStatusInfoRow(StatusInfoRow row)
            {
                this.Rows.Add(row);
            }

            /// <summary>
            /// Rows.Remove takes the row out at once rather than marking it Deleted, so
            /// GetStatusRow returns null for that code afterwards; a row that is not in this table
            /// makes Rows.Remove throw.
            /// </summary>
            public void RemoveStatusInfoRow(StatusInfoRow row)
            {
                this.Rows.Remove(row);
            }

            public StatusInfoRow FindByStepCode(string StepCode)
            {
                return (StatusInfoRow)this.Rows.Find(new object[] { StepCode });
            }

            /// <summary>
            /// The base Clone builds the copy through CreateInstance with copied columns, so
            /// InitVars rebinds the cached column fields by name.
            /// </summary>
            public override DataTable Clone()
            {
                StatusInfoDataTable cln = (StatusInfoDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new StatusInfoDataTable();
            }

            internal void InitVars()
            {
                this.columnStepCode = base.Columns[COL_StepCode];
                this.columnStepText = base.Columns[COL_StepText];
                this.columnStatus = base.Columns[COL_Status];
            }

            private void InitClass()
            {
                // Only StepCode rejects null; StepText and Status have no default, so a new row
                // holds DBNull in both until they are set.
                this.columnStepCode = new DataColumn(COL_StepCode, typeof(string));
                base.Columns.Add(this.columnStepCode);
                this.columnStepText = new DataColumn(COL_StepText, typeof(string));
                base.Columns.Add(this.columnStepText);
                this.columnStatus = new DataColumn(COL_Status, typeof(string));
                base.Columns.Add(this.columnStatus);
                this.columnStepCode.AllowDBNull = false;
                // The true argument makes StepCode the primary key, which gives one row per step
                // and lets FindByStepCode use Rows.Find.
                this.Constraints.Add(new UniqueConstraint(new DataColumn[] { this.columnStepCode }, true));
            }

            /// <summary>
            /// Makes every NewRow return a StatusInfoRow, which the casts in NewStatusInfoRow, the
            /// indexer and FindByStepCode depend on.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new StatusInfoRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(StatusInfoRow);
            }
        }

        public class StatusInfoRow : DataRow
        {
            private StatusInfoDataTable tableStatusInfo;

            internal StatusInfoRow(DataRowBuilder rb)
                : base(rb)
            {
                this.tableStatusInfo = (StatusInfoDataTable)this.Table;
            }

            /// <summary>
            /// Read with a plain cast, because the column rejects null once the row is in the
            /// table.
            /// </summary>
            public string StepCode
            {
                get { return (string)this[this.tableStatusInfo.StepCodeColumn]; }
                set { this[this.tableStatusInfo.StepCodeColumn] = value; }
            }

            public string StepText
            {
                // Goes through GetValue, so a DBNull text fails with a StrongTypingException that
                // names the column instead of an InvalidCastException.
                get { return (string)GetValue(this.tableStatusInfo.StepTextColumn); }
                set { this[this.tableStatusInfo.StepTextColumn] = value; }
            }

            public string Status
            {
                get { return (string)GetValue(this.tableStatusInfo.StatusColumn); }
                set { this[this.tableStatusInfo.StatusColumn] = value; }
            }

            public bool IsStepTextNull()
            {
                return this.IsNull(this.tableStatusInfo.StepTextColumn);
            }

            public bool IsStatusNull()
            {
                return this.IsNull(this.tableStatusInfo.StatusColumn);
            }

            /// <summary>
            /// Reads a nullable column; DBNull fails with StrongTypingException.
            /// </summary>
            private object GetValue(DataColumn column)
            {
                if (this.IsNull(column))
                {
                    throw new StrongTypingException(string.Format("The value for column '{0}' in table '{1}' is DBNull.", column.ColumnName, STATUS_TABLE_NAME), null);
                }
                return this[column];
            }
        }
        #endregion
    }
}
