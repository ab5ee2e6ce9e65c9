// Stand-in for the maker's application framework (VALNEVIK.AF.Core.BusinessLogic.Documents): Central's document creation settings.
using System.Data;
using System.Data.SqlClient;
using VALNEVIK.AF.Core.DataObjects.Documents;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.AF.Core.BusinessLogic.Documents
{
    /// <summary>
    /// The settings are configuration values (GN_GetConfigurationValues): DocumentCreationStartUpPath,
    /// and per view mode DocumentCreationClientFormula_&lt;mode&gt; and DocumentCreationContactFormula_&lt;mode&gt;
    /// (e.g. "[CC]\[AC]"). A missing value is an empty string.
    /// </summary>
    public class DocumentsBusinessLogic
    {
        private readonly string _connectionString;

        public DocumentsBusinessLogic(string connectionString)
        {
            _connectionString = connectionString;
        }

        public string GetDocumentCreationStartupPath()
        {
            return GetConfigurationValue("DocumentCreationStartUpPath");
        }

        public string GetDocumentCreationClientFormula(DocumentTabViewMode.ViewMode viewMode)
        {
            return GetConfigurationValue("DocumentCreationClientFormula_" + viewMode);
        }

        public string GetDocumentCreationContactFormula(DocumentTabViewMode.ViewMode viewMode)
        {
            return GetConfigurationValue("DocumentCreationContactFormula_" + viewMode);
        }

        private string GetConfigurationValue(string key)
        {
            SqlParameter param = new SqlParameter("keyname", SqlDbType.VarChar, 50);
            param.Value = key;
            DataSet ds = DAC.ExecSP(_connectionString, "GN_GetConfigurationValues", param);
            if (ds.Tables.Count > 0 && ds.Tables[0].Rows.Count > 0)
            {
                return ds.Tables[0].Rows[0]["keyvalue"].ToString();
            }
            return string.Empty;
        }
    }
}
