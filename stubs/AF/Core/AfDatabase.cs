// Stand-in for the maker's application framework (VALNEVIK.AF.Core): reads Central's tables on PostgreSQL via Npgsql.
using System.Data;
using Npgsql;

namespace VALNEVIK.AF.Core
{
    public static class AfDatabase
    {
        /// <summary>Runs a select; nameValues are the parameter names and values in pairs.</summary>
        public static DataTable Query(string connectionString, string sql, params object[] nameValues)
        {
            using (NpgsqlConnection conn = new NpgsqlConnection(connectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                for (int i = 0; i + 1 < nameValues.Length; i += 2)
                {
                    cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                }
                conn.Open();
                DataTable table = new DataTable();
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    table.Load(reader);
                }
                return table;
            }
        }
    }
}
