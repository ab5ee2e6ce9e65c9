/*
 * Holds security groups in a strongly typed DataSet with a single table, and fills that table from
 * a stored procedure. The constructor builds the table between BeginInit and EndInit. The nested
 * table keeps its four DataColumn objects in fields, and each row reads and writes its values
 * through those fields of its owning table. Clone copies the set, then calls InitVars to look the
 * table and columns up again by name, so the typed fields point at the copy's own objects.
 * GetSecurityGroup builds an empty set and hands it, with the column mapping, to DAC.ExecSP. If
 * that call throws a DACException, it logs the message and rethrows.
 */
using System;
using System.Data;
using System.Data.Common;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// Central's security groups (id, name, description and whether the group is a super user group).
    /// </summary>
    [Serializable]
    [System.ComponentModel.DesignerCategory("code")]
    public class SecurityGroupTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// The table name is also the mapping target in GetMapping and the lookup key in InitVars,
        /// so all three stay in step through this one constant.
        /// </summary>
        public const string SECURITYGROUP_TABLE_NAME = "SecurityGroup";

        /// <summary>
        /// Each name is used twice: as the DataColumn name, and as the source column name in
        /// GetMapping. Renaming one here means the procedure's result columns must carry the new
        /// name too.
        /// </summary>
        public const string COL_SecurityGroupId = "SecurityGroupId";
        public const string COL_Name = "Name";
        public const string COL_Description = "Description";
        public const string COL_SuperUser = "SuperUser";
        #endregion

        /// <summary>
        /// Set by InitClass when the set is constructed, and reset by InitVars after a clone; it is
        /// null if no table of that name exists.
        /// </summary>
        private SecurityGroupDataTable tableSecurityGroup;

        public SecurityGroupTDSet()
        {
            // BeginInit/EndInit bracket the table and column setup, so initialization-time
            // handling applies until EndInit.
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }

        public SecurityGroupDataTable SecurityGroup
        {
            get { return this.tableSecurityGroup; }
        }

        public override DataSet Clone()
        {
            SecurityGroupTDSet cln = (SecurityGroupTDSet)base.Clone();
            // Without this step the typed property would not be refreshed from the clone's own
            // Tables collection.
            cln.InitVars();
            return cln;
        }

        internal void InitVars()
        {
            // The Tables indexer returns null for a missing name, which the null check below
            // handles; a table of another type under this name would fail the cast instead.
            this.tableSecurityGroup = (SecurityGroupDataTable)base.Tables[SECURITYGROUP_TABLE_NAME];
            if (this.tableSecurityGroup != null)
            {
                this.tableSecurityGroup.InitVars();
            }
        }

        private void InitClass()
        {
            this.DataSetName = "SecurityGroupTDSet";
            this.tableSecurityGroup = new SecurityGroupDataTable();
            base.Tables.Add(this.tableSecurityGroup);
        }

        #region Methods
        /// <summary>
        /// Returns every security group, by name.
        /// </summary>
        public static SecurityGroupTDSet GetSecurityGroup()
        {
            SecurityGroupTDSet tdSet = new SecurityGroupTDSet();
            try
            {
                // The set passed in is the one returned below, so any rows the call loads are what
                // the caller sees.
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetSecurityGroups");
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException SecurityGroupTDSet.GetSecurityGroup: " + dacEx.Message);
                // A bare throw keeps the original stack trace. Exceptions other than DACException
                // are not caught here, so they pass up without this log line.
                throw;
            }
            return tdSet;
        }
        #endregion

        /// <summary>
        /// The first result set of the procedure goes to the typed table, column by column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            return new DataTableMapping[] {
                new DataTableMapping("Table", SECURITYGROUP_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_SecurityGroupId, COL_SecurityGroupId),
                    new DataColumnMapping(COL_Name, COL_Name),
                    new DataColumnMapping(COL_Description, COL_Description),
                    new DataColumnMapping(COL_SuperUser, COL_SuperUser)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// Column fields are filled once by InitClass, or again by InitVars on a clone. The row
        /// properties depend on them being non-null.
        /// </summary>
        public class SecurityGroupDataTable : TypedTableBase<SecurityGroupRow>
        {
            private DataColumn columnSecurityGroupId;
            private DataColumn columnName;
            private DataColumn columnDescription;
            private DataColumn columnSuperUser;

            public SecurityGroupDataTable()
            {
                this.TableName = SECURITYGROUP_TABLE_NAME;
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }

            public DataColumn SecurityGroupIdColumn { get { return this.columnSecurityGroupId; } }
            public DataColumn NameColumn { get { return this.columnName; } }
            public DataColumn DescriptionColumn { get { return this.columnDescription; } }
            public DataColumn SuperUserColumn { get { return this.columnSuperUser; } }

            public int Count
            {
                get { return this.Rows.Count; }
            }

            public SecurityGroupRow this[int index]
            {
                // The cast holds because NewRowFromBuilder creates every row as a
                // SecurityGroupRow. An index outside 0..Count-1 throws from the Rows indexer.
                get { return (SecurityGroupRow)this.Rows[index]; }
            }

            public SecurityGroupRow NewSecurityGroupRow()
            {
                // The new row is detached; it counts toward Count only once added.
                return (SecurityGroupRow)this.NewRow();
            }

            public void AddSecurityGroupRow(SecurityGroupRow row)
            {
                this.Rows.Add(row);
            }

            public SecurityGroupRow AddSecurityGroupRow(int SecurityGroupId, string Name, string Description, bool SuperUser)
            {
                SecurityGroupRow row = (SecurityGroupRow)this.NewRow();
                row[this.columnSecurityGroupId] = SecurityGroupId;
                row[this.columnName] = Name;
                row[this.columnDescription] = Description;
                row[this.columnSuperUser] = SuperUser;
                // Constraints are checked here: a second row with an existing SecurityGroupId
                // fails the unique key. A row whose Name or SecurityGroupId is DBNull fails
                // AllowDBNull.
                this.Rows.Add(row);
                return row;
            }

            public void RemoveSecurityGroupRow(SecurityGroupRow row)
            {
                this.Rows.Remove(row);
            }

            public SecurityGroupRow FindBySecurityGroupId(int SecurityGroupId)
            {
                // Find works only because InitClass made SecurityGroupId the primary key. It
                // returns null when no row has that id.
                return (SecurityGroupRow)this.Rows.Find(new object[] { SecurityGroupId });
            }

            public override DataTable Clone()
            {
                SecurityGroupDataTable cln = (SecurityGroupDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                // Overridden so that copies made through the base class, such as Clone, are
                // created as this typed table rather than a plain DataTable.
                return new SecurityGroupDataTable();
            }

            internal void InitVars()
            {
                // Looked up by name from the columns already present, so a missing column leaves
                // its field null.
                this.columnSecurityGroupId = base.Columns[COL_SecurityGroupId];
                this.columnName = base.Columns[COL_Name];
                this.columnDescription = base.Columns[COL_Description];
                this.columnSuperUser = base.Columns[COL_SuperUser];
            }

            private void InitClass()
            {
                this.columnSecurityGroupId = new DataColumn(COL_SecurityGroupId, typeof(int));
                base.Columns.Add(this.columnSecurityGroupId);
                this.columnName = new DataColumn(COL_Name, typeof(string));
                base.Columns.Add(this.columnName);
                this.columnDescription = new DataColumn(COL_Description, typeof(string));
                base.Columns.Add(this.columnDescription);
                this.columnSuperUser = new DataColumn(COL_SuperUser, typeof(bool));
                base.Columns.Add(this.columnSuperUser);
                // Description is the one column left nullable. That is why only it reads through
                // GetValue and has an Is…Null check.
                this.columnSecurityGroupId.AllowDBNull = false;
                this.columnName.AllowDBNull = false;
                this.columnSuperUser.AllowDBNull = false;
                // With a default of false, a row added without setting SuperUser still passes
                // AllowDBNull.
                this.columnSuperUser.DefaultValue = false;
                // The true argument makes this constraint the table's primary key, which
                // FindBySecurityGroupId requires.
                this.Constraints.Add(new UniqueConstraint(new DataColumn[] { this.columnSecurityGroupId }, true));
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // NewRow calls this, which is what makes the casts to SecurityGroupRow elsewhere
                // in the class safe.
                return new SecurityGroupRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(SecurityGroupRow);
            }
        }

        public class SecurityGroupRow : DataRow
        {
            private SecurityGroupDataTable tableSecurityGroup;

            internal SecurityGroupRow(DataRowBuilder rb)
                : base(rb)
            {
                // Cached once, so each property reaches the typed column fields without casting
                // Table again.
                this.tableSecurityGroup = (SecurityGroupDataTable)this.Table;
            }

            public int SecurityGroupID
            {
                get { return (int)this[this.tableSecurityGroup.SecurityGroupIdColumn]; }
                set { this[this.tableSecurityGroup.SecurityGroupIdColumn] = value; }
            }

            public string Name
            {
                get { return (string)this[this.tableSecurityGroup.NameColumn]; }
                set { this[this.tableSecurityGroup.NameColumn] = value; }
            }

            public string Description
            {
                // Callers should check IsDescriptionNull first; a DBNull Description throws from
                // GetValue rather than returning null.
                get { return (string)GetValue(this.tableSecurityGroup.DescriptionColumn); }
                set { this[this.tableSecurityGroup.DescriptionColumn] = value; }
            }

            public bool SuperUser
            {
                get { return (bool)this[this.tableSecurityGroup.SuperUserColumn]; }
                set { this[this.tableSecurityGroup.SuperUserColumn] = value; }
            }

            public bool IsDescriptionNull()
            {
                return this.IsNull(this.tableSecurityGroup.DescriptionColumn);
            }

            /// <summary>
            /// Reads a nullable column; DBNull fails with StrongTypingException.
            /// </summary>
            private object GetValue(DataColumn column)
            {
                if (this.IsNull(column))
                {
                    // For example, a DBNull Description gives "The value for column 'Description'
                    // in table 'SecurityGroup' is DBNull."
                    throw new StrongTypingException(string.Format("The value for column '{0}' in table '{1}' is DBNull.", column.ColumnName, SECURITYGROUP_TABLE_NAME), null);
                }
                return this[column];
            }
        }
        #endregion
    }
}
