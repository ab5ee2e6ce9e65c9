using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;

namespace VALNEVIK.KM.BO.DMBusiness.FileStore
{
    /// <summary>
    /// Determines and Returns the Export Location depending on the Configured Settings
    /// </summary>
    public class ExportLocation
    {
        /// <summary>
        /// Determines and returns the location of the files for a User
        /// </summary>
        /// <param name="employeeKey">User's EmployeeKey.</param>
        /// <returns>Directory Location.</returns>
        public static string EmployeeLevelLocation(BePrimaryKey employeeKey)
        {
            // A null key has no user setting, so the empty string sends GetExportLocation on to
            // the system level value.
            if (!employeeKey.IsNull())
            {
                return DMEmployeeSetting.GeKeyValue(employeeKey, "DEFAULT_EXPORT_LOCATION");
            }
            return string.Empty;
        }
        /// <summary>
        /// Determines and returns the system level location of the files.
        /// </summary>
        public static string SystemLevelLocation
        {
            get { return DMConfiguration.GetConfigurationValue("DEFAULT_EXPORT_LOCATION"); }
        }
        /// <summary>
        /// Determines the export location of the files: the user's location,
        /// or the system level location when the user has none.
        /// </summary>
        /// <param name="employeeKey"></param>
        /// <returns></returns>
        public static string GetExportLocation(BePrimaryKey employeeKey)
        {
            string location = ExportLocation.EmployeeLevelLocation(employeeKey);
            // Only an exact empty string falls back to the system level value; a setting made of
            // spaces is returned as it is.
            if (location == string.Empty)
            {
                location = SystemLevelLocation;
            }
            return location;
        }
    }
}
