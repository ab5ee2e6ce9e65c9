/*
 * Tracks which central database connection the document business layer has been initialised
 * against, so that InitDocumentManagerBO runs the business-layer Init only when the logged-in
 * connection key changes. The login DAL and its key are read again from the shared CssContext on
 * every access. AO mode is read once and cached. ConnectionKeyInUse keeps the last key used for
 * initialisation until ResetKeyWhenLogOut clears it.
 */
using VALNEVIK.CSS;
using VALNEVIK.DAL;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Classes
{
    internal class CentralDBInfo
    {
        public static string CurrentConnectionKey
        {
            get
            {
                // An empty string is returned when no login DAL is available, and
                // InitDocumentManagerBO treats that as "not connected" and skips initialisation.
                string connectionKey = string.Empty;
                DAL.DAL centralDal = CentralDBInfo.CurrentLoginDal;
                if (centralDal != null)
                {
                    connectionKey = centralDal.ConnectionKey;
                }
                return connectionKey;
            }

        }

        /// <summary>
        /// Null until IsAoMode is first read; after that the value from DALHelper is kept for the
        /// life of the process.
        /// </summary>
        private static bool? _isAoMode;
        public static bool IsAoMode
        {
            get
            {
                if (!_isAoMode.HasValue)
                {
                    _isAoMode = DALHelper.IsAOMode;
                }
                return _isAoMode.Value;
            }
        }

        public static DAL.DAL CurrentLoginDal
        {
            get
            {
                // The 'as' cast gives null when the host's DAL is not a DAL.DAL, which
                // CurrentConnectionKey checks for.
                return CSS.CssContext.Instance.GetDAL(null) as DAL.DAL;
            }
        }

        public static string ConnectionKeyInUse { get; private set; }

        static CentralDBInfo()
        {
            // Starting empty means the first non-empty login key always differs, so the first
            // InitDocumentManagerBO call initialises.
            ConnectionKeyInUse = string.Empty;
        }
        public static void ResetKeyWhenLogOut()
        {
            // Clearing the key makes the next InitDocumentManagerBO call initialise again, even
            // when the same key logs back in.
            ConnectionKeyInUse = string.Empty;
        }
        /// <summary>
        /// Initializes the DocumentManager.BO
        /// </summary>
        public static void InitDocumentManagerBO()
        {
            string connectionKey = CurrentConnectionKey;
            // Example: with "A" in use, a current key of "A" does nothing, while a current key of
            // "B" runs Init with B's connection string and then records "B".
            if (connectionKey != string.Empty &&
                ConnectionKeyInUse != connectionKey)
            {
                string centralDBConnectionString = CurrentLoginDal.ConnectionString;
                string logFileLocation = VALNEVIK.KM.BO.DMBusiness.FileStore.DMFile.GetUserDataAppLocation();
                string errorLogPath = System.IO.Path.Combine(logFileLocation, "DMError.log");
                VALNEVIK.KM.BO.DMBusiness.BoInit.Init(centralDBConnectionString, errorLogPath);
                // Recorded only after Init returns, so if Init throws, the old key stays and the
                // next call tries again.
                ConnectionKeyInUse = connectionKey;
            }
        }
    }
}
