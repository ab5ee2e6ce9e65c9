using System;
using System.Data.SqlClient;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    /// <summary>
    /// Reads and writes the key/value pairs of Central's Configuration table on the DM connection,
    /// such as the file store settings Central shares with the Document Manager.
    /// </summary>
    public class CentralConfiguration
    {
        /// <summary>
        /// Returns an empty string for an empty key name, no stored row, a null value, or any
        /// lookup failure, as DMConfiguration does.
        /// </summary>
        public static string GetConfigurationValue(string sKeyName)
        {
            string sValue = string.Empty;
            if (sKeyName != string.Empty)
            {
                try
                {
                    string SP_COMMAND = "DM_pGetCentralConfigurationValue";
                    SqlParameter[] spParams = DAC.GetSpParameterSet(BoInit.DMConnectionString, SP_COMMAND);
                    spParams[0].Value = sKeyName;

                    object scalar = DAC.ExecSPScalar(BoInit.DMConnectionString, SP_COMMAND, spParams);
                    if (scalar != null && scalar != DBNull.Value)
                    {
                        sValue = scalar.ToString();
                    }
                }
                catch (Exception ex)
                {
                    ValnevikLog.Debug("CentralConfiguration.GetConfigurationValue: " + ex.Message);
                }
            }
            return sValue;
        }

        /// <summary>
        /// Adds the key or updates its value. A failed write throws, so callers can report it.
        /// </summary>
        public static void SetConfigurationValue(string sKeyName, string sKeyValue)
        {
            string SP_COMMAND = "DM_pSetCentralConfigurationValue";
            SqlParameter[] spParams = DAC.GetSpParameterSet(BoInit.DMConnectionString, SP_COMMAND);
            spParams[0].Value = sKeyName;
            spParams[1].Value = sKeyValue;

            DAC.ExecNonQuery(BoInit.DMConnectionString, SP_COMMAND, spParams);
        }

        /// <summary>
        /// The database login the Document Manager connects with, taken from its connection string.
        /// </summary>
        public static string GetDBAdminLogin()
        {
            return new SqlConnectionStringBuilder(BoInit.DMConnectionString).UserID;
        }

        /// <summary>
        /// The password of the database login the Document Manager connects with.
        /// </summary>
        public static string GetDBAdminPwd()
        {
            return new SqlConnectionStringBuilder(BoInit.DMConnectionString).Password;
        }
    }
}
