/*
 * Holds the ordered name items of one rule in a single table and uses them to find a contact from
 * a folder name. GetSortedRuleItems orders the live rows by Order, and both readers of the rule
 * build on it. GetRuleFormatString joins the items into a display string. GetContactIdByRule turns
 * them into an anchored regular expression, matches the trimmed folder name, and passes the
 * captured parts to DM_pGetContactIdByName. The table is cached in a field, so Clone rebinds it
 * and its column fields through InitVars.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// Document migration rule that reads a contact from a folder name: the name items in order, such
    /// as "&lt;Surname&gt;&lt;comma&gt;&lt;space&gt;&lt;First Name&gt;". It is kept in memory (and saved
    /// as part of the mapping profile XML).
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class FolderContactNameMappingTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// InitVars finds the table again by this name after Clone. The column names are used to
        /// build and rebind the columns and in the sort expression of GetSortedRuleItems.
        /// </summary>
        public const string MAPPING_TABLE_NAME = "Mapping";
        public const string COL_NameId = "NameId";
        public const string COL_NameItem = "NameItem";
        public const string COL_Order = "Order";
        #endregion

        private MappingDataTable tableMapping;

        /// <summary>
        /// Builds the one table with its three columns and adds it, so a set created here has a
        /// Mapping table from the start.
        /// </summary>
        public FolderContactNameMappingTDSet()
        {
            this.DataSetName = "FolderContactNameMappingTDSet";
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
            FolderContactNameMappingTDSet cln = (FolderContactNameMappingTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Binds the table field to the table now held in base.Tables, then lets the table rebind
        /// its column fields. If no table has that name, the field becomes null and no columns are
        /// touched.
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
        /// Replaces this set's rule items with those of the source.
        /// </summary>
        public void CopyDataFrom(FolderContactNameMappingTDSet source)
        {
            // Clearing first makes this a replace, not a merge. Passing this set as its own source
            // leaves it empty, because the loop then walks the table it has just cleared.
            this.Mapping.Clear();
            foreach (MappingRow row in source.Mapping)
            {
                // Deleted source rows are skipped, so only items still in the source rule reach
                // this set.
                if (row.RowState != DataRowState.Deleted)
                {
                    this.Mapping.ImportRow(row);
                }
            }
            // Marks the imported rows Unchanged, so the copy shows no pending edits of its own.
            this.Mapping.AcceptChanges();
        }

        /// <summary>
        /// The rule items sorted by Order.
        /// </summary>
        public MappingRow[] GetSortedRuleItems()
        {
            // Select with no filter returns the current rows, leaving Deleted ones out, sorted by
            // Order ascending. Rows sharing an Order get no order from this code. The cast holds
            // because GetRowType makes the table build MappingRow arrays.
            return (MappingRow[])this.Mapping.Select(string.Empty, "[" + COL_Order + "] ASC");
        }

        /// <summary>
        /// The rule item at the order position, or null.
        /// </summary>
        public MappingRow GetNameRowatOrder(int nOrder)
        {
            // Scans in table order and returns the first live row with that Order, so of two rows
            // sharing an Order the earlier one wins. Deleted rows are passed over because their
            // values can no longer be read.
            foreach (MappingRow row in this.Mapping)
            {
                if (row.RowState != DataRowState.Deleted && row.Order == nOrder)
                {
                    return row;
                }
            }
            return null;
        }

        /// <summary>
        /// The rule as its items joined in order, e.g. "&lt;Surname&gt;&lt;comma&gt;&lt;space&gt;&lt;First Name&gt;".
        /// </summary>
        public string GetRuleFormatString()
        {
            // Items are joined with nothing between them. Rows ordered 1 <Surname>, 2 <comma>, 3
            // <space>, 4 <First Name> give "<Surname><comma><space><First Name>"; an empty table
            // gives an empty string.
            StringBuilder sb = new StringBuilder();
            foreach (MappingRow row in GetSortedRuleItems())
            {
                sb.Append(row.NameItem);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Reads the name parts from the folder name by the rule (e.g. "Smith, John" by
        /// "&lt;Surname&gt;&lt;comma&gt;&lt;space&gt;&lt;First Name&gt;") and returns the contact having
        /// them, or the null key when the folder name does not fit the rule or no contact matches.
        /// </summary>
        public BePrimaryKey GetContactIdByRule(string sFolderName)
        {
            // Stays the null key unless the folder name fits the rule and the procedure returns a
            // non-null id.
            BePrimaryKey contactId = BePrimaryKey.NULL_PRIMARY_KEY;
            // Anchored at both ends, so the whole trimmed folder name must fit the rule, not just
            // part of it.
            StringBuilder pattern = new StringBuilder("^");
            foreach (MappingRow row in GetSortedRuleItems())
            {
                switch (row.NameItem)
                {
                    case "<Surname>":
                        // Each name part is a lazy group of at least one character, so it ends at
                        // the first point where the rest of the pattern can still match. By
                        // <Surname><comma><space><First Name>, "Smith, Jr, John" gives LName
                        // "Smith" and FName "Jr, John". <Surname><First Name> on "SmithJohn" gives
                        // LName "S". An item used twice keeps its last capture.
                        pattern.Append("(?<LName>.+?)");
                        break;
                    case "<First Name>":
                        pattern.Append("(?<FName>.+?)");
                        break;
                    case "<Contact Name>":
                        pattern.Append("(?<Name>.+?)");
                        break;
                    case "<Full Contact Name>":
                        pattern.Append("(?<FullName>.+?)");
                        break;
                    case "<space>":
                        // Exactly one space is matched. In "Smith,  John" the second space falls
                        // into FName and is removed by the Trim below.
                        pattern.Append(" ");
                        break;
                    case "<comma>":
                        pattern.Append(",");
                        break;
                    default:
                        // Any other item is matched as literal text with regex characters escaped,
                        // so an item "." or "(" must appear as that character in the folder name.
                        pattern.Append(Regex.Escape(row.NameItem));
                        break;
                }
            }
            pattern.Append("$");

            // A null folder name counts as empty, and outer whitespace is dropped before matching.
            // IgnoreCase only matters for letters in literal items. A rule with no items gives
            // "^$", which matches only an empty or blank name; every procedure parameter is then
            // sent as DBNull.
            Match match = Regex.Match((sFolderName ?? string.Empty).Trim(), pattern.ToString(), RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                return contactId;
            }

            try
            {
                // Filled by position, so the procedure's first four parameters must take surname,
                // first name, contact name and full contact name in that order.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetContactIdByName");
                string[] groups = new string[] { "LName", "FName", "Name", "FullName" };
                for (int i = 0; i < groups.Length; i++)
                {
                    Group g = match.Groups[groups[i]];
                    // A group the rule lacks, or one that took no part in the match, is sent as
                    // DBNull; captured text is trimmed first.
                    parameters[i].Value = g.Success ? (object)g.Value.Trim() : DBNull.Value;
                }
                object id = DAC.ExecSPScalar(BoInit.DMConnectionString, "DM_pGetContactIdByName", parameters);
                // A null result and DBNull both leave the null key; any other result is converted
                // with Convert.ToInt32.
                if (id != null && id != DBNull.Value)
                {
                    contactId = new BePrimaryKey(Convert.ToInt32(id));
                }
            }
            catch (DACException dacEx)
            {
                // Only DACException is caught. It is logged and passed on, so a database failure
                // reaches the caller instead of appearing as the null key.
                ValnevikLog.Debug("SqlException FolderContactNameMappingTDSet.GetContactIdByRule: " + dacEx.Message);
                throw dacEx;
            }
            return contactId;
        }

        #region Nested Class
        /// <summary>
        /// The column fields are set by InitClass when a table is built and by InitVars after
        /// Clone; MappingRow reads through them.
        /// </summary>
        public class MappingDataTable : TypedTableBase<MappingRow>
        {
            private DataColumn columnNameId;
            private DataColumn columnNameItem;
            private DataColumn columnOrder;

            public MappingDataTable()
            {
                this.TableName = MAPPING_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn NameIdColumn
            {
                get { return this.columnNameId; }
            }

            public DataColumn NameItemColumn
            {
                get { return this.columnNameItem; }
            }

            public DataColumn OrderColumn
            {
                get { return this.columnOrder; }
            }

            /// <summary>
            /// Counts Rows, which still holds rows marked Deleted until changes are accepted.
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
            /// Returns a detached row with NameItem "", Order 0 and the next NameId; it becomes
            /// part of the rule only through AddMappingRow.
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
            /// The base Clone copies the schema without rows; InitVars then binds the column fields
            /// to the copy's columns.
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
                this.columnNameId = base.Columns[COL_NameId];
                this.columnNameItem = base.Columns[COL_NameItem];
                this.columnOrder = base.Columns[COL_Order];
            }

            private void InitClass()
            {
                // NameId counts up from 1 with the default step of 1, so rows added in turn get 1,
                // 2, 3. NameItem and Order disallow DBNull and default to "" and 0, which lets the
                // row properties cast without a null check. A row left at Order 0 sorts before
                // rows numbered from 1.
                this.columnNameId = new DataColumn(COL_NameId, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnNameId);
                this.columnNameItem = new DataColumn(COL_NameItem, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnNameItem);
                this.columnOrder = new DataColumn(COL_Order, typeof(int), null, MappingType.Element);
                base.Columns.Add(this.columnOrder);
                this.columnNameId.AutoIncrement = true;
                this.columnNameId.AutoIncrementSeed = 1;
                this.columnNameId.AllowDBNull = false;
                this.columnNameItem.AllowDBNull = false;
                this.columnNameItem.DefaultValue = "";
                this.columnOrder.AllowDBNull = false;
                this.columnOrder.DefaultValue = 0;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MappingRow(builder);
            }

            /// <summary>
            /// DataTable uses this type when it builds row arrays, such as the Select result in
            /// GetSortedRuleItems.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MappingRow);
            }
        }

        /// <summary>
        /// Typed access to one rule item through the owning table's cached columns, fetched once
        /// when the row is built.
        /// </summary>
        public class MappingRow : DataRow
        {
            private MappingDataTable tableMapping;

            internal MappingRow(DataRowBuilder rb) : base(rb)
            {
                this.tableMapping = (MappingDataTable)this.Table;
            }

            public int NameId
            {
                get { return (int)this[this.tableMapping.NameIdColumn]; }
                set { this[this.tableMapping.NameIdColumn] = value; }
            }

            public string NameItem
            {
                get { return (string)this[this.tableMapping.NameItemColumn]; }
                set { this[this.tableMapping.NameItemColumn] = value; }
            }

            public int Order
            {
                get { return (int)this[this.tableMapping.OrderColumn]; }
                set { this[this.tableMapping.OrderColumn] = value; }
            }
        }
        #endregion
    }
}
