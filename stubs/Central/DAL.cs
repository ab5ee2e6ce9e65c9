// Stand-in for the host program Central: the data access details of the current login (VALNEVIK.DAL).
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
