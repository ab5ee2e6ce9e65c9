/*
 * Reads and writes per-employee string settings through DMEmployeeSettingTDSet, using the key
 * names defined as constants here. GeKeyValue returns the KeyValue of the first matching row, or
 * an empty string. The boolean helpers map values to and from "Yes"/"No" on top of GeKeyValue and
 * SetKeyValue. Failures are logged and become an empty string or false.
 */
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    public class DMEmployeeSetting
    {
        // Specific config
        public const string DM_CheckoutLocation = "DMCheckoutLocation";
        public const string DEFAULT_EXPORT_LOCATION = "DEFAULT_EXPORT_LOCATION";
        //Document Export
        public const string DEFAULT_FILING_CABINET = "DefaultFilingCab";
        public const string IS_APPROVER = "IsApprover";
        public const string SEND_EMAIL_BY_DEFAULT = "SendEmailByDefault";
        public const string EDIT_EMAIL_BEFORE_SEND_BY_DEFAULT = "EditEmailBeforeSendByDefault";
        public const string HIDE_CONFIRM_MULTIPLE_APPROVAL = "HideConfirmMultipleApproval";
        //Document Administration
        public const string IS_DM_ADMINISTRATOR = "IsDMAdministrator";
        //Allow soft delete
        public const string ALLOW_SOFT_DELETE = "AllowSoftDelete";
        /// <summary>
        /// Unlike the other flags, this key reads as true when no value is stored (see
        /// GetConfigurationBooleanValue).
        /// </summary>
        public const string ALLOW_CREATOR_SOFT_DELETE_IP = "AllowCreatorSoftDelete";

        public static string GeKeyValue(BePrimaryKey employeeId, string sKeyName)
        {
            string sValue = string.Empty;

            // An empty key name skips the lookup and returns an empty string.
            if (sKeyName != string.Empty)
            {
                try
                {
                    DMEmployeeSettingTDSet setting = DMEmployeeSettingTDSet.GetEmployeeSetting(employeeId, sKeyName);
                    // If several rows match, only the first is used.
                    if (setting.DMEmployeeSetting.Count > 0)
                    {
                        DMEmployeeSettingTDSet.DMEmployeeSettingRow row = setting.DMEmployeeSetting[0];
                        if (!row.IsKeyValueNull())
                        {
                            sValue = row.KeyValue;
                        }
                    }
                }
                catch (System.Exception ex)
                {
                    // Any exception is logged at Info level and gives an empty string, so a failed
                    // read looks the same as a missing setting.
                    ValnevikLog.Info("DMEmployeeSetting.GeKeyValue: " + ex.Message);
                }
            }
            return sValue;
        }

        public static bool GetConfigurationBooleanValue(BePrimaryKey employeeId, string sKeyName)
        {
            bool bValue = false;

            string sValue = GeKeyValue(employeeId, sKeyName);

            // The comparison ignores case, so "yes" and "YES" are true; any other value, such as
            // "No", "1" or "true", is false.
            if (sValue.ToUpper() == "Yes".ToUpper())
            {
                bValue = true;
            }
            else if (sValue == string.Empty && sKeyName == ALLOW_CREATOR_SOFT_DELETE_IP)
            {
                // For AllowCreatorSoftDelete, an empty value (missing, null or failed read) gives
                // true; only a stored non-"Yes" value such as "No" gives false.
                bValue = true;
            }
            return bValue;
        }

        public static bool SetKeyValue(BePrimaryKey employeeId, string sKey, string sValue)
        {
            // Uses an empty comment and leaves the key not hidden.
            return SetKeyValue(employeeId, sKey, sValue, string.Empty, false);
        }

        public static bool SetKeyValue(BePrimaryKey employeeId, string sKey, string sValue, string sKeyComment, bool bKeyHideen)
        {
            bool bSuccess = false;

            try
            {
                // Any exception from the store is logged at Debug level and reported only as a
                // false return.
                DMEmployeeSettingTDSet.SetEmployeeSettingValue(employeeId, sKey, sValue, sKeyComment, bKeyHideen);
                bSuccess = true;
            }
            catch (System.Exception ex)
            {
                ValnevikLog.Debug("DMEmployeeSetting.AddKeyValue: " + ex.Message);
            }
            return bSuccess;
        }

        public static bool SetConfigurationBooleanValue(BePrimaryKey employeeId, string sKey, bool bValue)
        {
            // Writes "Yes" or "No", so the value reads back correctly through
            // GetConfigurationBooleanValue.
            return SetKeyValue(employeeId, sKey, bValue ? "Yes" : "No");
        }
    }
}
