// Stand-in for the maker's data access library (VALNEVIK.KM.Lib.Core.Data): runs procedures on PostgreSQL via Npgsql.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Text;
using Npgsql;

namespace VALNEVIK.KM.Lib.Core.Data
{
    /// <summary>
    /// Each stored procedure is a PostgreSQL function of the same name whose arguments are the
    /// procedure's parameters. Several result sets come back as refcursors; OUT and INOUT
    /// arguments come back as the columns of the function's one result row.
    /// </summary>
    public class DAC
    {
        /// <summary>A function's signature as read from pg_proc.</summary>
        private class SpSignature
        {
            public string Name;
            public string ReturnType;
            public List<string> ArgNames = new List<string>();
            public List<char> ArgModes = new List<char>();
            public List<string> ArgTypes = new List<string>();

            public bool HasOutArgs
            {
                get { return ArgModes.Exists(m => m == 'o' || m == 'b'); }
            }
        }

        #region Public methods

        /// <summary>
        /// The parameters of the procedure, named "@" + argument name, in argument order. A
        /// function's result columns (RETURNS TABLE) and refcursor outputs are not parameters.
        /// </summary>
        public static SqlParameter[] GetSpParameterSet(string connectionString, string spName)
        {
            try
            {
                using (NpgsqlConnection conn = OpenConnection(connectionString))
                {
                    SpSignature sig = ReadSignature(conn, spName);
                    List<SqlParameter> result = new List<SqlParameter>();
                    for (int i = 0; i < sig.ArgTypes.Count; i++)
                    {
                        char mode = sig.ArgModes[i];
                        if (mode == 't' || mode == 'v' || (mode == 'o' && sig.ArgTypes[i] == "refcursor"))
                        {
                            continue;
                        }
                        SqlParameter p = new SqlParameter("@" + sig.ArgNames[i], ToSqlDbType(sig.ArgTypes[i]));
                        p.Direction = mode == 'b' ? ParameterDirection.InputOutput
                            : mode == 'o' ? ParameterDirection.Output : ParameterDirection.Input;
                        result.Add(p);
                    }
                    return result.ToArray();
                }
            }
            catch (DACException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new DACException(string.Format("Cannot read the parameters of {0}: {1}", spName, ex.Message), ex);
            }
        }

        /// <summary>Runs the procedure; its result sets are the tables Table, Table1, ...</summary>
        public static DataSet ExecSP(string connectionString, string spName, params SqlParameter[] parameters)
        {
            return Run(connectionString, spName, parameters);
        }

        /// <summary>
        /// Runs the procedure and fills the typed data set: result set i (Table, Table1, ...) goes
        /// through its DataTableMapping into the mapped table and columns.
        /// </summary>
        public static void ExecSP(DataSet dataSet, DataTableMapping[] mappings, string connectionString, string spName,
            params SqlParameter[] parameters)
        {
            DataSet result = Run(connectionString, spName, parameters);
            try
            {
                Fill(dataSet, mappings, result);
            }
            catch (Exception ex)
            {
                throw new DACException(string.Format("Cannot fill the data set from {0}: {1}", spName, ex.Message), ex);
            }
        }

        /// <summary>The first column of the first row of the first result set, or null.</summary>
        public static object ExecSPScalar(string connectionString, string spName, params SqlParameter[] parameters)
        {
            DataSet result = Run(connectionString, spName, parameters);
            if (result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0 && result.Tables[0].Columns.Count > 0)
            {
                return result.Tables[0].Rows[0][0];
            }
            return null;
        }

        /// <summary>Runs the procedure for its effects and output parameters; returns the rows of its first result set.</summary>
        public static int ExecNonQuery(string connectionString, string spName, params SqlParameter[] parameters)
        {
            DataSet result = Run(connectionString, spName, parameters);
            return result.Tables.Count > 0 ? result.Tables[0].Rows.Count : -1;
        }

        /// <summary>Runs raw SQL; each result set is a table (Table, Table1, ...).</summary>
        public static DataSet ExecSQL(string connectionString, string sql)
        {
            try
            {
                using (NpgsqlConnection conn = OpenConnection(connectionString))
                using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
                {
                    DataSet ds = new DataSet();
                    using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    {
                        do
                        {
                            if (reader.FieldCount > 0)
                            {
                                ds.Tables.Add(ReadTable(reader, TableName(ds.Tables.Count)));
                            }
                        } while (reader.NextResult());
                    }
                    return ds;
                }
            }
            catch (Exception ex)
            {
                throw new DACException(string.Format("SQL failed: {0}", ex.Message), ex);
            }
        }

        #endregion

        #region Running a function

        private static DataSet Run(string connectionString, string spName, SqlParameter[] parameters)
        {
            try
            {
                using (NpgsqlConnection conn = OpenConnection(connectionString))
                {
                    SpSignature sig = ReadSignature(conn, spName);
                    using (NpgsqlTransaction tran = conn.BeginTransaction())
                    using (NpgsqlCommand cmd = BuildCall(conn, sig, parameters ?? new SqlParameter[0]))
                    {
                        cmd.Transaction = tran;
                        DataSet ds = new DataSet();
                        if (sig.ReturnType == "void")
                        {
                            cmd.ExecuteNonQuery();
                        }
                        else
                        {
                            DataTable first;
                            using (NpgsqlDataReader reader = cmd.ExecuteReader())
                            {
                                first = ReadTable(reader, "Table");
                            }

                            // Refcursor columns are result sets, fetched in order within this transaction.
                            List<string> cursors = new List<string>();
                            foreach (DataRow row in first.Rows)
                            {
                                foreach (DataColumn col in first.Columns)
                                {
                                    if (col.ExtendedProperties["pgtype"] as string == "refcursor" && row[col] != DBNull.Value)
                                    {
                                        cursors.Add(row[col].ToString());
                                    }
                                }
                            }

                            if (sig.HasOutArgs)
                            {
                                if (first.Rows.Count > 0)
                                {
                                    WriteBackOutputs(first.Rows[0], parameters);
                                }
                            }
                            else if (cursors.Count == 0)
                            {
                                ds.Tables.Add(first);
                            }

                            foreach (string cursor in cursors)
                            {
                                using (NpgsqlCommand fetch = new NpgsqlCommand("FETCH ALL FROM \"" + cursor.Replace("\"", "\"\"") + "\"", conn, tran))
                                using (NpgsqlDataReader reader = fetch.ExecuteReader())
                                {
                                    ds.Tables.Add(ReadTable(reader, TableName(ds.Tables.Count)));
                                }
                            }
                        }
                        tran.Commit();
                        return ds;
                    }
                }
            }
            catch (DACException)
            {
                throw;
            }
            catch (Exception ex)
            {
                throw new DACException(string.Format("{0} failed: {1}", spName, ex.Message), ex);
            }
        }

        /// <summary>
        /// select * from fn(arg => @p0::type, ...): the parameters are matched to the arguments by name
        /// (without '@', any case); a parameter with no name takes the next unmatched input argument.
        /// An input parameter whose value was never set is left out, so the argument's default applies.
        /// </summary>
        private static NpgsqlCommand BuildCall(NpgsqlConnection conn, SpSignature sig, SqlParameter[] parameters)
        {
            NpgsqlCommand cmd = new NpgsqlCommand();
            cmd.Connection = conn;
            StringBuilder args = new StringBuilder();
            HashSet<int> used = new HashSet<int>();
            foreach (SqlParameter p in parameters)
            {
                if (p == null || p.Direction == ParameterDirection.Output || p.Direction == ParameterDirection.ReturnValue)
                {
                    continue;
                }
                int index = FindArgument(sig, p.ParameterName, used);
                if (index < 0)
                {
                    throw new DACException(string.Format("{0} has no argument {1}", sig.Name, p.ParameterName));
                }
                used.Add(index);
                if (p.Value == null && p.Direction == ParameterDirection.Input)
                {
                    continue;
                }

                string name = "p" + cmd.Parameters.Count;
                NpgsqlParameter np = new NpgsqlParameter(name, ToDbValue(p.Value, sig.ArgTypes[index]));
                if (np.Value == DBNull.Value)
                {
                    np.NpgsqlDbType = NpgsqlTypes.NpgsqlDbType.Text;
                }
                cmd.Parameters.Add(np);
                if (args.Length > 0)
                {
                    args.Append(", ");
                }
                args.AppendFormat("\"{0}\" => @{1}::{2}", sig.ArgNames[index], name, sig.ArgTypes[index]);
            }
            cmd.CommandText = string.Format("select * from {0}({1})", sig.Name, args);
            return cmd;
        }

        private static int FindArgument(SpSignature sig, string parameterName, HashSet<int> used)
        {
            string name = (parameterName ?? string.Empty).TrimStart('@');
            for (int i = 0; i < sig.ArgNames.Count; i++)
            {
                char mode = sig.ArgModes[i];
                if ((mode == 'i' || mode == 'b' || mode == 'v') && !used.Contains(i))
                {
                    if (name.Length == 0 || string.Equals(sig.ArgNames[i], name, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>OUT and INOUT parameters take the result row's column of the same name.</summary>
        private static void WriteBackOutputs(DataRow row, SqlParameter[] parameters)
        {
            if (parameters == null)
            {
                return;
            }
            foreach (SqlParameter p in parameters)
            {
                if (p == null || p.Direction == ParameterDirection.Input)
                {
                    continue;
                }
                string name = p.ParameterName.TrimStart('@');
                int col = row.Table.Columns.IndexOf(name);
                if (col >= 0)
                {
                    p.Value = ToClrValue(row[col], p.SqlDbType);
                }
            }
        }

        #endregion

        #region Catalog

        private static SpSignature ReadSignature(NpgsqlConnection conn, string spName)
        {
            string name = spName;
            int dot = name.LastIndexOf('.');
            if (dot >= 0)
            {
                name = name.Substring(dot + 1);
            }
            name = name.Trim('[', ']', '"').ToLowerInvariant();

            const string sql =
                "select p.proname, p.prorettype::regtype::text, p.proargnames, p.proargmodes::text[], p.proretset, " +
                "array(select format_type(t.oid, null) from unnest(coalesce(p.proallargtypes, p.proargtypes::oid[])) with ordinality t(oid, n) order by t.n) " +
                "from pg_proc p " +
                "where p.proname = @name and p.pronamespace = any(select oid from pg_namespace where nspname = any(current_schemas(false))) " +
                "order by p.pronargs desc limit 1";
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                cmd.Parameters.AddWithValue("name", name);
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    if (!reader.Read())
                    {
                        throw new DACException(string.Format("Stored procedure {0} does not exist", spName));
                    }
                    SpSignature sig = new SpSignature();
                    sig.Name = "\"" + reader.GetString(0) + "\"";
                    sig.ReturnType = reader.GetString(1);
                    string[] names = reader.IsDBNull(2) ? new string[0] : (string[])reader.GetValue(2);
                    string[] modes = reader.IsDBNull(3) ? null : (string[])reader.GetValue(3);
                    bool returnsSet = reader.GetBoolean(4);
                    string[] types = (string[])reader.GetValue(5);
                    for (int i = 0; i < types.Length; i++)
                    {
                        char mode = modes == null ? 'i' : modes[i][0];
                        sig.ArgTypes.Add(types[i]);
                        sig.ArgNames.Add(i < names.Length && names[i] != string.Empty ? names[i] : "$" + (i + 1));
                        // The OUT arguments of a set-returning function are its result columns.
                        sig.ArgModes.Add(returnsSet && mode == 'o' ? 't' : mode);
                    }
                    return sig;
                }
            }
        }

        private static SqlDbType ToSqlDbType(string pgType)
        {
            string t = pgType;
            int paren = t.IndexOf('(');
            if (paren >= 0)
            {
                t = t.Substring(0, paren).Trim();
            }
            switch (t)
            {
                case "integer": return SqlDbType.Int;
                case "smallint": return SqlDbType.SmallInt;
                case "bigint": return SqlDbType.BigInt;
                case "boolean": return SqlDbType.Bit;
                case "numeric": return SqlDbType.Decimal;
                case "money": return SqlDbType.Money;
                case "real": return SqlDbType.Real;
                case "double precision": return SqlDbType.Float;
                case "text":
                case "character varying":
                case "name":
                case "citext": return SqlDbType.NVarChar;
                case "character":
                case "\"char\"": return SqlDbType.NChar;
                case "date": return SqlDbType.Date;
                case "timestamp without time zone":
                case "timestamp with time zone": return SqlDbType.DateTime;
                case "time without time zone": return SqlDbType.Time;
                case "uuid": return SqlDbType.UniqueIdentifier;
                case "bytea": return SqlDbType.VarBinary;
                case "xml": return SqlDbType.Xml;
                default: return SqlDbType.Variant;
            }
        }

        #endregion

        #region Values

        /// <summary>
        /// A parameter value as sent to PostgreSQL (the call casts it to the argument's type). Text for a
        /// date argument is read here, in the current culture first, since the server's date order may differ.
        /// </summary>
        private static object ToDbValue(object value, string pgType)
        {
            if (value == null || value == DBNull.Value)
            {
                return DBNull.Value;
            }
            if (value is BePrimaryKey)
            {
                return ((BePrimaryKey)value).ToInt();
            }
            if (value is Enum)
            {
                return Convert.ToInt32(value);
            }
            if (value is char)
            {
                return value.ToString();
            }
            if (value is string && (pgType == "date" || pgType.StartsWith("timestamp")))
            {
                string s = ((string)value).Trim();
                DateTime dt;
                if (DateTime.TryParseExact(s, new[] { "dd/MM/yyyy", "dd/MM/yyyy HH:mm:ss" }, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt)
                    || DateTime.TryParse(s, CultureInfo.CurrentCulture, DateTimeStyles.None, out dt)
                    || DateTime.TryParse(s, CultureInfo.InvariantCulture, DateTimeStyles.None, out dt))
                {
                    return dt;
                }
                return s.Length == 0 ? (object)DBNull.Value : s;
            }
            return value;
        }

        /// <summary>A value read back from PostgreSQL, as the CLR type SqlClient gives for the parameter's type.</summary>
        private static object ToClrValue(object value, SqlDbType type)
        {
            if (value == null || value == DBNull.Value)
            {
                return DBNull.Value;
            }
            switch (type)
            {
                case SqlDbType.Int: return Convert.ToInt32(value);
                case SqlDbType.SmallInt: return Convert.ToInt16(value);
                case SqlDbType.TinyInt: return Convert.ToByte(value);
                case SqlDbType.BigInt: return Convert.ToInt64(value);
                case SqlDbType.Bit: return Convert.ToBoolean(value);
                case SqlDbType.Decimal:
                case SqlDbType.Money:
                case SqlDbType.SmallMoney: return Convert.ToDecimal(value);
                case SqlDbType.Float: return Convert.ToDouble(value);
                case SqlDbType.Real: return Convert.ToSingle(value);
                case SqlDbType.Date:
                case SqlDbType.DateTime:
                case SqlDbType.DateTime2:
                case SqlDbType.SmallDateTime: return Convert.ToDateTime(value);
                case SqlDbType.UniqueIdentifier: return value is Guid ? value : new Guid(value.ToString());
                case SqlDbType.Char:
                case SqlDbType.NChar:
                case SqlDbType.VarChar:
                case SqlDbType.NVarChar:
                case SqlDbType.Text:
                case SqlDbType.NText:
                case SqlDbType.Xml: return value.ToString();
                default: return value;
            }
        }

        /// <summary>A value stored into a typed data set column of the given type.</summary>
        private static object ToColumnValue(object value, Type type)
        {
            if (value == null || value == DBNull.Value || type.IsInstanceOfType(value))
            {
                return value ?? DBNull.Value;
            }
            if (type == typeof(Guid))
            {
                return new Guid(value.ToString());
            }
            if (type == typeof(string))
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            return Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
        }

        #endregion

        #region Reading results

        private static NpgsqlConnection OpenConnection(string connectionString)
        {
            NpgsqlConnection conn = new NpgsqlConnection(connectionString);
            try
            {
                conn.Open();
            }
            catch (Exception ex)
            {
                conn.Dispose();
                throw new DACException(string.Format("Cannot connect to the database: {0}", ex.Message), ex);
            }
            return conn;
        }

        private static string TableName(int index)
        {
            return index == 0 ? "Table" : "Table" + index;
        }

        /// <summary>
        /// Reads a result set into a table. A bigint column whose values all fit an int becomes an int
        /// column, as counts are int on SQL Server; each column keeps its PostgreSQL type name in
        /// ExtendedProperties["pgtype"].
        /// </summary>
        private static DataTable ReadTable(NpgsqlDataReader reader, string tableName)
        {
            DataTable table = new DataTable(tableName);
            table.Locale = CultureInfo.CurrentCulture;
            int count = reader.FieldCount;
            for (int i = 0; i < count; i++)
            {
                string name = reader.GetName(i);
                string unique = name;
                for (int n = 1; table.Columns.Contains(unique); n++)
                {
                    unique = name + n;
                }
                Type type = reader.GetDataTypeName(i) == "refcursor" ? typeof(string) : reader.GetFieldType(i);
                DataColumn col = table.Columns.Add(unique, type ?? typeof(object));
                col.ExtendedProperties["pgtype"] = reader.GetDataTypeName(i);
            }
            List<object[]> rows = new List<object[]>();
            while (reader.Read())
            {
                object[] values = new object[count];
                for (int i = 0; i < count; i++)
                {
                    values[i] = reader.IsDBNull(i) ? DBNull.Value : reader.GetValue(i);
                }
                rows.Add(values);
            }

            for (int i = 0; i < count; i++)
            {
                if (table.Columns[i].DataType == typeof(long)
                    && rows.TrueForAll(r => r[i] == DBNull.Value || ((long)r[i] >= int.MinValue && (long)r[i] <= int.MaxValue)))
                {
                    table.Columns[i].DataType = typeof(int);
                    foreach (object[] r in rows)
                    {
                        if (r[i] != DBNull.Value) r[i] = (int)(long)r[i];
                    }
                }
            }

            table.BeginLoadData();
            foreach (object[] values in rows)
            {
                table.LoadDataRow(values, true);
            }
            table.EndLoadData();
            return table;
        }

        /// <summary>
        /// Loads each result table through its mapping into the typed data set, as DataAdapter.Fill
        /// does: source columns are matched by name in any case; a source column with no mapping
        /// fills the data set column of the same name if there is one; result tables with no
        /// mapping are skipped.
        /// </summary>
        private static void Fill(DataSet dataSet, DataTableMapping[] mappings, DataSet result)
        {
            foreach (DataTable source in result.Tables)
            {
                DataTableMapping map = null;
                if (mappings != null)
                {
                    foreach (DataTableMapping m in mappings)
                    {
                        if (string.Equals(m.SourceTable, source.TableName, StringComparison.OrdinalIgnoreCase))
                        {
                            map = m;
                            break;
                        }
                    }
                }
                // A result table with no mapping, or whose mapped table is not in the data set, is
                // skipped here. DataAdapter.Fill with its default MissingMappingAction and
                // MissingSchemaAction would instead add that table to the data set under its own
                // name.
                if (map == null || !dataSet.Tables.Contains(map.DataSetTable))
                {
                    continue;
                }
                DataTable target = dataSet.Tables[map.DataSetTable];

                // source column index -> target column
                List<KeyValuePair<int, DataColumn>> pairs = new List<KeyValuePair<int, DataColumn>>();
                foreach (DataColumn sc in source.Columns)
                {
                    string targetName = null;
                    foreach (DataColumnMapping cm in map.ColumnMappings)
                    {
                        if (string.Equals(cm.SourceColumn, sc.ColumnName, StringComparison.OrdinalIgnoreCase))
                        {
                            targetName = cm.DataSetColumn;
                            break;
                        }
                    }
                    if (targetName == null)
                    {
                        targetName = sc.ColumnName;
                    }
                    // A source column with no matching target column is dropped. DataAdapter.Fill
                    // with its default settings would add that column to the table.
                    if (target.Columns.Contains(targetName))
                    {
                        pairs.Add(new KeyValuePair<int, DataColumn>(sc.Ordinal, target.Columns[targetName]));
                    }
                }

                target.BeginLoadData();
                try
                {
                    foreach (DataRow sr in source.Rows)
                    {
                        DataRow row = target.NewRow();
                        foreach (KeyValuePair<int, DataColumn> pair in pairs)
                        {
                            row[pair.Value] = ToColumnValue(sr[pair.Key], pair.Value.DataType);
                        }
                        // Every source row is added as a new row. DataAdapter.Fill instead
                        // refreshes the existing row when the target has a primary key and the key
                        // is already there. Here a repeated key makes EndLoadData throw a
                        // ConstraintException.
                        target.Rows.Add(row);
                    }
                }
                finally
                {
                    target.EndLoadData();
                }
                target.AcceptChanges();
            }
        }

        #endregion
    }
}
