// Stand-in for the maker's intranet library (VALNEVIK.KM.Intranet.API): the intranet's documents (standards and stationery) and where their files are kept.
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using Npgsql;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.Intranet.API
{
    public class DocumentInfo
    {
        public int DocumentId { get; set; }
        public string Title { get; set; }

        /// <summary>The file's name in the document store.</summary>
        public string PhysicalFileName { get; set; }

        public bool IsStationery { get; set; }
    }

    /// <summary>
    /// The documents are the rows of table t_docs; the document store is the folder named by
    /// configuration value IntranetDocumentStoreLocation.
    /// </summary>
    public class IntranetController
    {
        private const string DocumentColumns = "select id, vc_name, vc_filename, b_stationery from t_docs ";
        private readonly string _connectionString;

        public IntranetController(string connectionString)
        {
            _connectionString = connectionString;
        }

        public string DocumentStoreLocation
        {
            get
            {
                SqlParameter param = new SqlParameter("keyname", SqlDbType.VarChar, 50);
                param.Value = "IntranetDocumentStoreLocation";
                DataSet ds = DAC.ExecSP(_connectionString, "GN_GetConfigurationValues", param);
                return ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0 ? ds.Tables[0].Rows[0]["keyvalue"].ToString() : string.Empty;
            }
        }

        /// <summary>Null for an unknown document.</summary>
        public DocumentInfo GetDocumentInfo(int documentId)
        {
            List<DocumentInfo> found = Read(DocumentColumns + "where id = @id", "id", documentId);
            return found.Count > 0 ? found[0] : null;
        }

        /// <summary>The standards or the stationery, by title; documentTypeId 0 gives those of every type.</summary>
        internal List<DocumentInfo> GetDocuments(bool stationery, int documentTypeId)
        {
            return Read(DocumentColumns + "where b_stationery = @stationery and (@documenttypeid = 0 or i_documenttypeid = @documenttypeid) order by vc_name",
                "stationery", stationery, "documenttypeid", documentTypeId);
        }

        /// <summary>nameValues are the parameter names and values in pairs.</summary>
        private List<DocumentInfo> Read(string sql, params object[] nameValues)
        {
            List<DocumentInfo> result = new List<DocumentInfo>();
            using (NpgsqlConnection conn = new NpgsqlConnection(_connectionString))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, conn))
            {
                for (int i = 0; i + 1 < nameValues.Length; i += 2)
                {
                    cmd.Parameters.AddWithValue((string)nameValues[i], nameValues[i + 1]);
                }
                conn.Open();
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        result.Add(new DocumentInfo
                        {
                            DocumentId = reader.GetInt32(0),
                            Title = reader.IsDBNull(1) ? string.Empty : reader.GetString(1),
                            PhysicalFileName = reader.IsDBNull(2) ? string.Empty : reader.GetString(2),
                            IsStationery = !reader.IsDBNull(3) && reader.GetBoolean(3)
                        });
                    }
                }
            }
            return result;
        }
    }
}
