/*
 * Reads and writes named configuration values through DMConfigurationTDSet, turning every failure
 * into a debug log entry plus a fallback result instead of an exception. The basic string read
 * yields an empty string for an empty key, no matching row, a null value or an exception. The
 * typed readers build on it: a boolean is true only for "Yes" in any case, the search timeout is
 * at least 10 seconds, and the attachment type falls back to Link when parsing fails. The writers
 * report success as a bool rather than throwing.
 */
using System;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    public class DMConfiguration
    {
        /// <summary>
        /// Key names passed to the read and write methods below; GetSearchSQLTimeout reads
        /// DM_SEARCH_SQL_TIMEOUT.
        /// </summary>
        public const string DM_SQL_VERSION = "DM_SQL_VERSION";
        public const string DM_SQL_UPDATE_STATUS = "DM_SQL_UPDATE_STATUS";
        public const string DM_CheckoutLocation = "DMCheckoutLocation";
        public const string DM_PROFILE_ON_SEND = "DM_PROFILE_ON_SEND";
        public const string DM_PROFILE_ON_SAVE = "DM_PROFILE_ON_SAVE";
        public const string DM_AUTO_LINK_SEND_EMAIL = "DM_AUTO_LINK_SEND_EMAIL";
        public const string DM_ALL_EMAIL_REQUIRE_APPROVED = "DM_ALL_EMAIL_REQUIRE_APPROVED";
        public const string EXTERNAL_EMAILS_REFERENCE = "EXTERNAL_EMAILS_REFERENCE";
        public const string DEFAULT_EMAIL_DOCTYPE = "DEFAULT_EMAIL_DOCTYPE";
        public const string EMAIL_REGISTERED_DOMAINS = "EMAIL_REGISTERED_DOMAINS";
        public const string DEFAULT_EXPORT_LOCATION = "DEFAULT_EXPORT_LOCATION";
        public const string DM_SEARCH_SQL_TIMEOUT = "DM_SEARCH_SQL_TIMEOUT";
        public const string DM_LATEST_FS_FOLDER = "DM_LATEST_FS_FOLDER";
        public const string DM_MAXIMUM_NUMBER_OF_FILES = "DM_MAXIMUM_NUMBER_OF_FILES";
        public const string DM_CURRENT_FILES_COUNT = "DM_CURRENT_FILES_COUNT";
        public const string DM_MAXIMUM_RETRY = "DM_MAXIMUM_RETRY";
        public const string DM_DELETE_LOG_FILE_AFTER_X_DAYS = "DM_DELETE_LOG_FILE_AFTER_X_DAYS";
        public const string DM_DOCUMENTS_DEFAULT_MONTHS = "DM_DOCUMENTS_DEFAULT_MONTHS";
        public const string DmShowReferenceNumberInMsExcelFooter = "DM_ShowReferenceNumberInMsExcelFooter";

        /// <summary>
        /// Key read by GetDefaultEmailAttachmentType.
        /// </summary>
        public const string DefaultEmailAttachmentType = "DefaultEmailAttachmentType";

        public static string GetConfigurationValue(string sKeyName)
        {
        	string sConfigurationValue = String.Empty;
			// Only an exactly empty key skips the lookup; a null key is not equal to String.Empty
			// and still reaches it.
			if (sKeyName != String.Empty)
			{
	            try
	            {
	                DMConfigurationTDSet DMConfigurationDataSet = DMConfigurationTDSet.GetDMConfiguration(sKeyName);
	
	                // When several rows match the key, only the first one is used.
	                if (DMConfigurationDataSet.DMConfiguration.Count > 0)
	                {
						DMConfigurationTDSet.DMConfigurationRow drDMConfiguration =
								DMConfigurationDataSet.DMConfiguration[0];
								
						if (!drDMConfiguration.IsKeyValueNull())
						{
							sConfigurationValue = drDMConfiguration.KeyValue;
						}
	                }
	            }
	            catch (Exception Ex)
	            {
	                // The exception is swallowed, so callers cannot tell a failed lookup from a
	                // missing key: both return an empty string.
	                ValnevikLog.Debug("DMConfiguration.GetConfigurationValue: " + Ex.Message);
	            }
        	}
            return sConfigurationValue;
        }

        public static string GetConfigurationValue(string keyName, string defaultValue)
        {
            string value = GetConfigurationValue(keyName);
            // An empty stored value counts as missing. A key whose KeyValue is "" therefore
            // returns defaultValue, the same as an absent key or a failed read.
            if (!String.IsNullOrEmpty(value))
            {
                return value;
            }
            else
            {
                return defaultValue;
            }
        }

        public static bool GetConfigurationBooleanValue(string sKeyName)
        {
            bool bConfigurationValue = false;
            string sConfigurationValue = GetConfigurationValue(sKeyName);
            // The comparison ignores case, so "yes" and "YES" give true. "No", "" from a failed
            // read, and any other text give false.
            if (sConfigurationValue.ToUpper() == "Yes".ToUpper())
            {
                bConfigurationValue = true;
            }
            return bConfigurationValue;
        }

        public static bool SetConfigurationValue(string sKey, string sValue)
        {
            bool bResult = false;

            try
            {
                // A true result means only that this call did not throw.
                DMConfigurationTDSet.SetDMConfigurationValue(sKey, sValue);
                bResult = true;
            }
            catch (Exception Ex)
            {
                ValnevikLog.Debug("DMConfiguration.SetConfigurationValue: " + Ex.Message);
            }
            return bResult;
        }


        public static bool SetConfigurationBooleanValue(string sKey, bool bValue)
        {
            // Writes "Yes" or "No", the form GetConfigurationBooleanValue reads back.
            return SetConfigurationValue(sKey, (bValue ? "Yes" : "No"));
        }


        public static bool AddConfigurationKey(string sKey, string sValue, string sKeyComment, bool bKeyHideen)
        {
            bool bResult = false;

            try
            {
                // As with SetConfigurationValue, false only means this call threw, and the
                // exception is logged rather than rethrown.
                DMConfigurationTDSet.AddOrUpdateDMConfigurationKey(sKey, sValue, sKeyComment, bKeyHideen);
                bResult = true;
            }
            catch (Exception Ex)
            {
                ValnevikLog.Debug("DMConfiguration.AddConfigurationKey: " + Ex.Message);
            }
            return bResult;
        }

        /// <summary>
        /// The timeout for DM sql queries queries
        /// </summary>
        /// <returns>The timeout in seconds.</returns>
        public static int GetSearchSQLTimeout()
        {
            int searchTimeOut = 0;
            try
            {
                string value = DMConfiguration.GetConfigurationValue(DM_SEARCH_SQL_TIMEOUT);
                // If anything here throws, the catch leaves searchTimeOut at 0, which the floor
                // below lifts to 10.
                searchTimeOut = value.ConvertToInt32_NoException();
            }
            catch (Exception)
            {
            }

            // Minimum of 10 seconds. A stored "5" or a missing key gives 10, while "30" stays 30.
            if (searchTimeOut < 10)
            {
                searchTimeOut = 10;
            }

            return searchTimeOut;
        }

        /// <summary>
        /// The default email attachment type
        /// </summary>
        /// <returns>The form of email attachment. Link or link or attachment.</returns>
        public static EmailAttachmentType GetDefaultEmailAttachmentType()
        {
            EmailAttachmentType defaultAttachmentType;
            try
            {
                var value = DMConfiguration.GetConfigurationValue(DefaultEmailAttachmentType);
                // Parsing ignores case, so "link" matches Link. An empty value from a missing key,
                // or any unknown name, makes Enum.Parse throw, which selects Link below.
                defaultAttachmentType = (EmailAttachmentType)Enum.Parse(typeof(EmailAttachmentType), value, true);
            }
            catch (Exception)
            {
                defaultAttachmentType = EmailAttachmentType.Link;
            }

            return defaultAttachmentType;
        }
    }
}
