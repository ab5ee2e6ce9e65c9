/*
 * Tracks the DM product licence through VALNEVIKLicence, keeping the acquired status in one static
 * field shared by the whole process. AcquireLicenceCount requests a licence and stores the
 * resulting status, showing an error message box for two failure statuses; IsDmLicenceAcquired and
 * ReleaseLicenceCount read that stored status, so they depend on AcquireLicenceCount having run
 * first. IsDmLicensed queries the licensing library afresh on each access, while
 * GetDmLicensedBypassMRego runs an external checker program and then reads a flag from the
 * registry.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using VALNEVIK.AF.Licensing;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;
using VALNEVIK.KM.Lib.Core.Util;
using System.IO;
using System.Diagnostics;
using Microsoft.Win32;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects

{
    public static class LicenceController
    {
        private const string DmregoCacheRegKey = @"HKEY_CURRENT_USER\SOFTWARE\VALNEVIK\DMRegoCache";
        private const string DmLicensedId = "DMLicensed";
        private const string DmLicenceCode = "DOCUM";
        /// <summary>
        /// Written only by AcquireLicenceCount and ReleaseLicenceCount; before either runs it holds
        /// the enum's default value.
        /// </summary>
        private static VALNEVIKLicence.LicenseStatus _currentStatus;

        private static VALNEVIKLicence.LicenseStatus CurrentStatus
        {
            get { return _currentStatus; }
        }

        public static bool IsDmLicenceAcquired
        {
            get { return CurrentStatus == VALNEVIKLicence.LicenseStatus.LicensedKeyAcquired; }
        }

        public static bool IsDmLicensed
        {
            get
            {
                // A VALNEVIKLicenceException is logged with its full details and the property
                // returns false; other exception types are not caught.
                bool isLicensed = false;
                try
                {
                    VALNEVIKLicence license = new VALNEVIKLicence();
                    isLicensed = license.IsProductLicensed(DmLicenceCode);
                }
                catch (VALNEVIKLicenceException Ex)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder(512);
                    sb.AppendLine(@"Error occurred in LicenceController.IsDmLicensed:");
                    sb.AppendLine(ExceptionHelper.GetExceptionDetails(Ex));
                    ValnevikLog.Error(sb.ToString());
                }
                return isLicensed;
            }
        }

        /// <summary>
        /// Check EC user If current users have excceed the feature limitation.
        /// </summary>
        public static void AcquireLicenceCount()
        {
            VALNEVIKLicence license = new VALNEVIKLicence();
            // The status is stored whatever it is; only LicensedKeyUnavailable and
            // TemporaryKeyExpired show a message, and any other status passes silently.
            _currentStatus = license.GetLicense(DmLicenceCode);

            if (_currentStatus == VALNEVIKLicence.LicenseStatus.LicensedKeyUnavailable)
            {
                // Display error
                DMMessageBox.ShowErrorMessage(@"Number of licensing user has been exceeded.");
            }
            else if (_currentStatus == VALNEVIKLicence.LicenseStatus.TemporaryKeyExpired)
            {
                // Display error
                DMMessageBox.ShowErrorMessage(@"Temporary licence has expired.");
            }
        }

        /// <summary>
        /// Check and Release DM Licence when Application close
        /// </summary>
        public static void ReleaseLicenceCount()
        {
            // Releases only a key this process acquired, then switches to LicensedKeyUnknown so
            // that a second call does nothing.
            if (_currentStatus == VALNEVIKLicence.LicenseStatus.LicensedKeyAcquired)
            {
                VALNEVIKLicence license = new VALNEVIKLicence();
                license.ReleaseLicence(DmLicenceCode);
                _currentStatus = VALNEVIKLicence.LicenseStatus.LicensedKeyUnknown;
            }
        }

        public static bool GetDmLicensedBypassMRego()
        {
            RunDmLicenceChecker();
            bool isLicensed;
            // If the value name is absent the default "False" comes back, and any text that
            // bool.TryParse rejects also ends as false.
            Object value = Registry.GetValue(DmregoCacheRegKey, DmLicensedId, "False");
            if (bool.TryParse(value.ToString(), out isLicensed))
            {
                return isLicensed;
            }
            return false;
        }

        private static void RunDmLicenceChecker()
        {
            //Path to DMLicenceChecker.exe
            string file = Path.Combine(OfficeHelper.GetDmWorkstationPath(), "DMLicenceChecker.exe");

            //If DMLicenceChecker.exe file not found above, try to find it here
            if (!File.Exists(file))
            {
                // The deploy folder is tried only when the workstation path has no checker; if
                // neither exists only an error is logged and nothing runs.
                file = Path.Combine(Central.Instance.DeployFoler, "DMLicenceChecker.exe");
            }

            if (File.Exists(file))
            {
                Process p = Process.Start(file);
                // Waits at most 5000 ms; after that the caller goes on and reads the registry even
                // if the checker is still running.
                p.WaitForExit(5000);
            }
            else
            {
                ValnevikLog.Error(string.Format("File does not exists: {0}", file));
            }
        }
    }
}
