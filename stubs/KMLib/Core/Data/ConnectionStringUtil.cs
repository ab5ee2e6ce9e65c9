// Stand-in for the maker's data access library (VALNEVIK.KM.Lib.Core.Data): reads and sets connection string entries.
using System;
using System.Data.Common;
using System.Data.SqlClient;

namespace VALNEVIK.KM.Lib.Core.Data
{
    public static class ConnectionStringUtil
    {
        /// <summary>
        /// The value of the entry (any case; SQL Server's other names for it count too, e.g.
        /// Server for Data Source), or empty when there is none.
        /// </summary>
        public static string GetCSTokenValue(string connectionString, string token)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            object value;
            if (builder.TryGetValue(token, out value))
            {
                return Convert.ToString(value);
            }
            try
            {
                SqlConnectionStringBuilder sql = new SqlConnectionStringBuilder(connectionString);
                if (sql.TryGetValue(token, out value))
                {
                    return Convert.ToString(value);
                }
            }
            catch (Exception)
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// The connection string with its command timeout set to the given seconds; with
        /// bConnectTimeoutToo the connect timeout is set as well.
        /// </summary>
        public static string SetConnectionTimeout(string connectionString, int seconds, bool bConnectTimeoutToo)
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = connectionString;
            builder["Command Timeout"] = seconds;
            if (bConnectTimeoutToo)
            {
                builder.Remove("Connect Timeout");
                builder.Remove("Connection Timeout");
                builder["Timeout"] = seconds;
            }
            return builder.ConnectionString;
        }
    }
}
