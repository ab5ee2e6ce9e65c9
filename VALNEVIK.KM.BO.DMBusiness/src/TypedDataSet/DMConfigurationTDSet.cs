/*
 * Reads and writes Document Manager configuration keys through stored procedures.
 * GetDMConfiguration fills a new one-table set for a single key, using the mapping from
 * GetMapping. SetDMConfigurationValue and AddOrUpdateDMConfigurationKey are static calls that send
 * values straight to the database and touch no loaded set, so a set read earlier keeps its old
 * values. The nested table declares four columns, with KeyName and KeyHidden required. The typed
 * row exposes the columns and throws StrongTypingException when a nullable text column holds
 * DBNull.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.TypedDataSet
{
    /// <summary>
    /// The Document Manager configuration keys (key name, text value, comment, hidden flag).
    /// </summary>
    [System.ComponentModel.DesignerCategory("code")]
    public class DMConfigurationTDSet : DataSet
    {
        #region Constants
        /// <summary>
        /// This table name is used by the constructor, by InitVars and by GetMapping, so all three
        /// must stay equal.
        /// </summary>
        public const string DMCONFIGURATION_TABLE_NAME = "DMConfiguration";
        /// <summary>
        /// These names are both the DataColumn names and the result column names in GetMapping.
        /// </summary>
        public const string COL_KeyName = "KeyName";
        public const string COL_KeyValue = "KeyValue";
        public const string COL_KeyComment = "KeyComment";
        public const string COL_KeyHidden = "KeyHidden";
        #endregion

        /// <summary>
        /// Cached table returned by DMConfiguration; InitVars binds it again to the table in Tables
        /// after a clone.
        /// </summary>
        private DMConfigurationDataTable tableDMConfiguration;

        public DMConfigurationTDSet()
        {
            this.DataSetName = "DMConfigurationTDSet";
            this.tableDMConfiguration = new DMConfigurationDataTable();
            base.Tables.Add(this.tableDMConfiguration);
        }

        public DMConfigurationDataTable DMConfiguration
        {
            get { return this.tableDMConfiguration; }
        }

        public override DataSet Clone()
        {
            // The base Clone builds new tables, so the cached table fields are bound to them again.
            DMConfigurationTDSet cln = (DMConfigurationTDSet)base.Clone();
            cln.InitVars();
            return cln;
        }

        /// <summary>
        /// Looks the table up by name, then binds its columns again; the null check covers a set
        /// that has no table of that name.
        /// </summary>
        internal void InitVars()
        {
            this.tableDMConfiguration = (DMConfigurationDataTable)base.Tables[DMCONFIGURATION_TABLE_NAME];
            if (this.tableDMConfiguration != null)
            {
                this.tableDMConfiguration.InitVars();
            }
        }

        /// <summary>
        /// Returns the configuration row of the key; the table is empty when the key is not stored.
        /// </summary>
        public static DMConfigurationTDSet GetDMConfiguration(string sKeyName)
        {
            DMConfigurationTDSet tdSet = new DMConfigurationTDSet();
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pGetDMConfigurationValue");
                // Set at index 0, so it follows the parameter order that DAC.GetSpParameterSet
                // returns.
                parameters[0].Value = sKeyName;
                DAC.ExecSP(tdSet, GetMapping(), BoInit.DMConnectionString, "DM_pGetDMConfigurationValue", parameters);
            }
            catch (DACException dacEx)
            {
                // Logs at debug level and rethrows the same exception, so no set is returned on
                // failure.
                ValnevikLog.Debug("SqlException DMConfigurationTDSet.GetDMConfiguration: " + dacEx.Message);
                throw dacEx;
            }
            return tdSet;
        }

        /// <summary>
        /// Sets the value of a key.
        /// </summary>
        public static void SetDMConfigurationValue(string sKeyName, string sKeyValue)
        {
            // Static call with no row to update, so a set returned earlier by GetDMConfiguration
            // is not refreshed.
            try
            {
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pSetDMConfigurationValue");
                // Parameters are filled by position: the key name first, then the value.
                parameters[0].Value = sKeyName;
                parameters[1].Value = sKeyValue;
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pSetDMConfigurationValue", parameters);
            }
            catch (DACException dacEx)
            {
                ValnevikLog.Debug("SqlException DMConfigurationTDSet.SetDMConfigurationValue: " + dacEx.Message);
                throw dacEx;
            }
        }

        /// <summary>
        /// Adds the key, or updates its value, comment and hidden flag when it exists.
        /// </summary>
        public static void AddOrUpdateDMConfigurationKey(string sKeyName, string sKeyValue, string sKeyComment, bool bKeyHidden)
        {
            try
            {
                // Filled by position in this order: name, value, comment, hidden flag.
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pAddOrUpdateDMConfigurationKey");
                parameters[0].Value = sKeyName;
                parameters[1].Value = sKeyValue;
                parameters[2].Value = sKeyComment;
                parameters[3].Value = bKeyHidden;
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pAddOrUpdateDMConfigurationKey", parameters);
            }
            catch (DACException dacEx)
            {
                // Logs at debug level and rethrows, so the caller learns that the key was not
                // stored.
                ValnevikLog.Debug("SqlException DMConfigurationTDSet.AddOrUpdateDMConfigurationKey: " + dacEx.Message);
                throw dacEx;
            }
        }

        /// <summary>
        /// Result set n of the procedure (Table, Table1, ...) goes to the typed table; each result column
        /// is mapped to the column of the same name.
        /// </summary>
        private static DataTableMapping[] GetMapping()
        {
            // Only the first result set, named Table, is mapped.
            return new DataTableMapping[] {
                new DataTableMapping("Table", DMCONFIGURATION_TABLE_NAME, new DataColumnMapping[] {
                    new DataColumnMapping(COL_KeyName, COL_KeyName),
                    new DataColumnMapping(COL_KeyValue, COL_KeyValue),
                    new DataColumnMapping(COL_KeyComment, COL_KeyComment),
                    new DataColumnMapping(COL_KeyHidden, COL_KeyHidden)
                })
            };
        }

        #region Nested Class
        /// <summary>
        /// Typed table of configuration keys; it has no primary key, so Rows.Find cannot be used
        /// and two rows may share a KeyName.
        /// </summary>
        public class DMConfigurationDataTable : TypedTableBase<DMConfigurationRow>
        {
            /// <summary>
            /// Column objects used by the row properties; InitClass sets them on construction and
            /// InitVars sets them after a clone.
            /// </summary>
            private DataColumn columnKeyName;
            private DataColumn columnKeyValue;
            private DataColumn columnKeyComment;
            private DataColumn columnKeyHidden;

            public DMConfigurationDataTable()
            {
                this.TableName = DMCONFIGURATION_TABLE_NAME;
                this.InitClass();
            }

            public DataColumn KeyNameColumn
            {
                get { return this.columnKeyName; }
            }

            public DataColumn KeyValueColumn
            {
                get { return this.columnKeyValue; }
            }

            public DataColumn KeyCommentColumn
            {
                get { return this.columnKeyComment; }
            }

            public DataColumn KeyHiddenColumn
            {
                get { return this.columnKeyHidden; }
            }

            /// <summary>
            /// Counts every row in Rows, including deleted ones.
            /// </summary>
            public int Count
            {
                get { return this.Rows.Count; }
            }

            /// <summary>
            /// Indexes into Rows, so a row marked Deleted can be returned, and reading its fields
            /// then throws.
            /// </summary>
            public DMConfigurationRow this[int index]
            {
                get { return (DMConfigurationRow)this.Rows[index]; }
            }

            public DMConfigurationRow NewDMConfigurationRow()
            {
                // NewRowFromBuilder makes NewRow return a DMConfigurationRow, so this cast holds;
                // the row stays detached until it is added.
                return (DMConfigurationRow)this.NewRow();
            }

            public void AddDMConfigurationRow(DMConfigurationRow row)
            {
                // Rows.Add throws NoNullAllowedException while KeyName is still DBNull.
                this.Rows.Add(row);
            }

            public override DataTable Clone()
            {
                // base.Clone builds the copy through CreateInstance, then InitVars binds the
                // copy's own columns.
                DMConfigurationDataTable cln = (DMConfigurationDataTable)base.Clone();
                cln.InitVars();
                return cln;
            }

            protected override DataTable CreateInstance()
            {
                return new DMConfigurationDataTable();
            }

            internal void InitVars()
            {
                // Columns[name] gives null for an unknown name, which leaves that field null.
                this.columnKeyName = base.Columns[COL_KeyName];
                this.columnKeyValue = base.Columns[COL_KeyValue];
                this.columnKeyComment = base.Columns[COL_KeyComment];
                this.columnKeyHidden = base.Columns[COL_KeyHidden];
            }

            private void InitClass()
            {
                this.columnKeyName = new DataColumn(COL_KeyName, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnKeyName);
                this.columnKeyValue = new DataColumn(COL_KeyValue, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnKeyValue);
                this.columnKeyComment = new DataColumn(COL_KeyComment, typeof(string), null, MappingType.Element);
                base.Columns.Add(this.columnKeyComment);
                this.columnKeyHidden = new DataColumn(COL_KeyHidden, typeof(bool), null, MappingType.Element);
                base.Columns.Add(this.columnKeyHidden);
                // KeyValue and KeyComment may hold DBNull, but KeyName must be set before a row is
                // added.
                this.columnKeyName.AllowDBNull = false;
                this.columnKeyHidden.AllowDBNull = false;
                // New rows start with KeyHidden false, so it needs no value before adding.
                this.columnKeyHidden.DefaultValue = false;
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new DMConfigurationRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(DMConfigurationRow);
            }
        }

        /// <summary>
        /// Typed row whose properties go through the column objects of the owning table.
        /// </summary>
        public class DMConfigurationRow : DataRow
        {
            private DMConfigurationDataTable tableDMConfiguration;

            internal DMConfigurationRow(DataRowBuilder rb) : base(rb)
            {
                // Cached once per row, when the row is created.
                this.tableDMConfiguration = (DMConfigurationDataTable)this.Table;
            }

            public string KeyName
            {
                // A new detached row holds DBNull here until KeyName is set, and the cast then
                // throws InvalidCastException.
                get { return (string)this[this.tableDMConfiguration.KeyNameColumn]; }
                set { this[this.tableDMConfiguration.KeyNameColumn] = value; }
            }

            public string KeyValue
            {
                get
                {
                    try
                    {
                        // A DBNull value fails the cast and is rethrown as StrongTypingException;
                        // call IsKeyValueNull first when the value may be absent.
                        return (string)this[this.tableDMConfiguration.KeyValueColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'KeyValue' in table 'DMConfiguration' is DBNull.", e);
                    }
                }
                set { this[this.tableDMConfiguration.KeyValueColumn] = value; }
            }

            public string KeyComment
            {
                get
                {
                    try
                    {
                        // KeyComment can be DBNull as well; test it with IsNull(KeyCommentColumn)
                        // before reading.
                        return (string)this[this.tableDMConfiguration.KeyCommentColumn];
                    }
                    catch (InvalidCastException e)
                    {
                        throw new StrongTypingException("The value for column 'KeyComment' in table 'DMConfiguration' is DBNull.", e);
                    }
                }
                set { this[this.tableDMConfiguration.KeyCommentColumn] = value; }
            }

            public bool KeyHidden
            {
                get { return (bool)this[this.tableDMConfiguration.KeyHiddenColumn]; }
                set { this[this.tableDMConfiguration.KeyHiddenColumn] = value; }
            }

            /// <summary>
            /// Lets callers test for DBNull without raising the exception in the KeyValue getter.
            /// </summary>
            public bool IsKeyValueNull()
            {
                return this.IsNull(this.tableDMConfiguration.KeyValueColumn);
            }

            public void SetKeyValueNull()
            {
                // Stores DBNull, so the KeyValue getter throws on this row until a string is set
                // again.
                this[this.tableDMConfiguration.KeyValueColumn] = Convert.DBNull;
            }
        }
        #endregion
    }
}
