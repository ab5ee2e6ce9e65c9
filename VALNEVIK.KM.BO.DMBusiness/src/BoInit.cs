/*
 * Sets up the DM business layer: it keeps the DM connection string in a static field, starts the
 * log and, when asked, initializes the file store singleton from configuration values. The
 * three-argument Init checks its arguments, stores the connection string, then sets up logging and
 * the file store in that order, while the two-argument overload always asks for file store setup.
 * Null arguments throw, but other failures are reported as a false return value.
 */
using System;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.Lib.FileStore;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness {
	public class BoInit
	{
		/// <summary>
		/// Shared by all callers; stays empty until Init gets past the empty-string check or the
		/// setter assigns it.
		/// </summary>
		private static string _sDM_ConnectionString  = string.Empty;
		public static string DMConnectionString
		{
			get 
			{
				return _sDM_ConnectionString;
			}
			set
			{
				_sDM_ConnectionString = value;
			}
		}

		#region Public Methods
		public static bool Init(string sDMConnectionString, string sLogFileName)
		{
            return Init(sDMConnectionString, sLogFileName, true);
        }

        /// <summary>
        /// An empty connection string returns false and leaves state unchanged; an empty log file
        /// name skips logging but setup continues.
        /// </summary>
        public static bool Init(string sDMConnectionString, string sLogFileName, bool bInitFileStore)
        {
            if (sDMConnectionString == null)
            {
                throw new ArgumentNullException("sDMConnectionString");
            }

            if (sLogFileName == null)
            {
                throw new ArgumentNullException("sLogFileName");
            }

            if (sDMConnectionString == string.Empty)
            {
                return false;
            }

            _sDM_ConnectionString = sDMConnectionString;

            // Stays 0 when the setting cannot be converted, because the conversion exception is
            // swallowed.
            int DeleteDays = 0;
            try
            {
                DeleteDays = Convert.ToInt32(DMConfiguration.GetConfigurationValue("DM_DELETE_LOG_FILE_AFTER_X_DAYS"));
            }
            catch { }
            if (sLogFileName != string.Empty)
            {
                ValnevikLog.Init(sLogFileName, DeleteDays, Central.Instance.LogDebugInfo);
            }

            if (bInitFileStore)
            {
                try
                {
                    string sUserID = CentralConfiguration.GetDBAdminLogin();
                    string sPassword = CentralConfiguration.GetDBAdminPwd();
                    // Only the exact value "1" turns the override on, and it forces Cached mode
                    // whatever DMFileStoreType says.
                    bool useLocalFilestore = CentralConfiguration.GetConfigurationValue("DM_Laptop_FileStoreOverRide") == "1";
                    string sFileStoreType = CentralConfiguration.GetConfigurationValue("DMFileStoreType");
                    string sServerAddress = CentralConfiguration.GetConfigurationValue("DMFileStoreServer");
                    string sServerPort = CentralConfiguration.GetConfigurationValue("DMFileStoreServerPort");
                    int maxRetry = 0;
                    try
                    {
                        maxRetry = Convert.ToInt32(DMConfiguration.GetConfigurationValue("DM_MAXIMUM_RETRY"));
                    }
                    catch { }
                    int iPort = StringUtil.ConvertToInt32_NoException(sServerPort);
                    // Custom stays selected when the type is neither FileSystem nor
                    // LocalFileStore; the comparison ignores case, so "filesystem" selects
                    // FileSystem.
                    FileStoreManager.FileStoreMode fileStoreMode = FileStoreManager.FileStoreMode.Custom;

                    if (useLocalFilestore)
                    {
                        fileStoreMode = FileStoreManager.FileStoreMode.Cached;
                    }
                    else
                    {

                        // If the type setting comes back null, ToUpper throws here, and the outer
                        // catch turns that into false.
                        if (sFileStoreType.ToUpper() == "FileSystem".ToUpper())
                        {
                            fileStoreMode = FileStoreManager.FileStoreMode.FileSystem;
                        }
                        else if (sFileStoreType.ToUpper() == "LocalFileStore".ToUpper())
                        {
                            fileStoreMode = FileStoreManager.FileStoreMode.Cached;
                        }
                    }

                    // Any entry in the returned error collection makes Init return false, and so
                    // does any exception thrown during configuration reads or file store setup.
                    ErrorCollection erroColl = FileStoreManager.GetInstance().Init(fileStoreMode, sUserID, sPassword, sServerAddress, iPort, maxRetry);
                    return erroColl.Count == 0;
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                // With the file store skipped, true means only that the arguments were valid and
                // the connection string was stored.
                return true;
            }
        }
        #endregion

    }
}
