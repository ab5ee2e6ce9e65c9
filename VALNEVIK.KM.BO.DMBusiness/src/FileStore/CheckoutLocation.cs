using System;
using System.IO;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;

namespace VALNEVIK.KM.BO.DMBusiness.FileStore
{
    /// <summary>
    /// Determines and Returns the Checkout Location, and the folder under it that holds read-only
    /// copies, depending on the Configured Settings
    /// </summary>
    public class CheckoutLocation
    {
        private const string READ_ONLY_FOLDER = "ReadOnly";

        /// <summary>
        /// The practice level checkout location from the configuration table.
        /// </summary>
        public static string GetPracticeDefaultCheckoutLocation()
        {
            return DMConfiguration.GetConfigurationValue(DMConfiguration.DM_CheckoutLocation);
        }

        /// <summary>
        /// The employee's own checkout location, or the practice location when the employee has
        /// none. The folder is created when it does not exist.
        /// </summary>
        public static string GetCheckoutLocation(BePrimaryKey employeeKey)
        {
            string location = string.Empty;
            if (!employeeKey.IsNull())
            {
                location = DMEmployeeSetting.GeKeyValue(employeeKey, DMEmployeeSetting.DM_CheckoutLocation);
            }
            if (location == string.Empty)
            {
                location = GetPracticeDefaultCheckoutLocation();
            }
            CreateFolder(location);
            return location;
        }

        /// <summary>
        /// The folder that read-only copies are saved to, under the employee's checkout location.
        /// </summary>
        public static string GetReadOnlyLocation(BePrimaryKey employeeKey)
        {
            string location = Path.Combine(GetCheckoutLocation(employeeKey), READ_ONLY_FOLDER);
            CreateFolder(location);
            return location;
        }

        /// <summary>
        /// Deletes the read-only copies left in the employee's read-only folder. A copy that is
        /// still open cannot be deleted and is left for the next time.
        /// </summary>
        public static void DeleteFilesInReadOnlyLocation(BePrimaryKey employeeKey)
        {
            string location = GetReadOnlyLocation(employeeKey);
            if (!Directory.Exists(location))
            {
                return;
            }

            foreach (string file in Directory.GetFiles(location))
            {
                try
                {
                    // The copies are marked read only, which File.Delete refuses.
                    File.SetAttributes(file, FileAttributes.Normal);
                    File.Delete(file);
                }
                catch (Exception ex)
                {
                    ValnevikLog.Warn(string.Format("CheckoutLocation.DeleteFilesInReadOnlyLocation - Fail to delete file: {0} Reason: {1}", file, ex.Message));
                }
            }
        }

        private static void CreateFolder(string location)
        {
            try
            {
                if (location != string.Empty && !Directory.Exists(location))
                {
                    Directory.CreateDirectory(location);
                }
            }
            catch (Exception ex)
            {
                ValnevikLog.Warn(string.Format("CheckoutLocation.CreateFolder - Fail to create folder: {0} Reason: {1}", location, ex.Message));
            }
        }
    }
}
