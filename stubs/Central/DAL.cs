// Stand-in for the host program Central: the database of the current login and the host's own look-ups in it (VALNEVIK.DAL).
using System.Data;
using VALNEVIK.AF.Core;
using VALNEVIK.CSS;

namespace VALNEVIK.DAL
{
    /// <summary>The database of one login: its connection key and connection string.</summary>
    public class DAL
    {
        public DAL(string connectionKey, string connectionString)
        {
            ConnectionKey = connectionKey;
            ConnectionString = connectionString;
        }

        public string ConnectionKey { get; private set; }
        public string ConnectionString { get; private set; }

        /// <summary>
        /// The first value of the first row the select returns; null when there is no row or the value is null.
        /// nameValues are the parameter names and values in pairs.
        /// </summary>
        public object ExecScalar(string sql, params object[] nameValues)
        {
            DataTable table = ExecQuery(sql, nameValues);
            return table.Rows.Count == 0 || table.Rows[0].IsNull(0) ? null : table.Rows[0][0];
        }

        /// <summary>The rows the select returns; nameValues are the parameter names and values in pairs.</summary>
        public DataTable ExecQuery(string sql, params object[] nameValues)
        {
            return AfDatabase.Query(ConnectionString, sql, nameValues);
        }
    }

    public static class DALHelper
    {
        /// <summary>True when the database of the current login runs in the AO segmentation mode.</summary>
        public static bool IsAOMode
        {
            get
            {
                LoginInfo login = CssContext.Instance.CurrentLogin;
                return login != null && login.IsAOMode;
            }
        }
    }
}
