using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Outlook;
using Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Interop.Word;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.FileStore;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using Application = Microsoft.Office.Interop.Outlook.Application;
using resources = VALNEVIK.KM.BO.DMBusiness.Properties.Resources;
using Win32Handle = System.IntPtr;
using FileAttributes = System.IO.FileAttributes;

namespace VALNEVIK.KM.BO.DMBusiness
{
    public static class OfficeHelper
    {
        #region Registry Keys

        //For determining ProgramPath
        const string HKLM_DM_KEY = @"HKEY_LOCAL_MACHINE\SOFTWARE\VALNEVIK\Document Manager\Workstation";
        const string HKLM_WOW_DM_KEY = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\VALNEVIK\Document Manager\Workstation";
        const string DM_PATH_NAME = @"PATH";
        const string DM_WK_INSTALL_DM_BUILD = "BUILD";

        #endregion

        private static StringCollection m_domainClx = null;
        private static string m_programPath = string.Empty;
        private static string m_WK_DMBuildNumber = string.Empty;

        public static string GetDmWorkstationPath()
        {
            // The value is cached in a static field, and string.Empty means "not read yet". A
            // missing value is stored as string.Empty, so the registry is read again on every call
            // until a value appears.
            if (m_programPath == string.Empty)
            {
                // A 64-bit process reads the Wow6432Node key, where a 32-bit installer writes its
                // values; a 32-bit process reads the plain key, which Windows redirects for it.
                if (IntPtr.Size == 8)
                {
                    m_programPath = Microsoft.Win32.Registry.GetValue(HKLM_WOW_DM_KEY, DM_PATH_NAME, string.Empty) as string;
                }
                else
                {
                    m_programPath = Microsoft.Win32.Registry.GetValue(HKLM_DM_KEY, DM_PATH_NAME, string.Empty) as string;
                }
            }

            if (m_programPath == null) m_programPath = string.Empty;

            return m_programPath;
        }
        
        public static string GetWorkStationInstalled_DMBuildNumber()
        {
            // Cached the same way as the program path: an empty or missing BUILD value is looked
            // up again on each call.
            if (m_WK_DMBuildNumber == string.Empty)
            {
                if (IntPtr.Size == 8)
                {
                    m_WK_DMBuildNumber = Microsoft.Win32.Registry.GetValue(HKLM_WOW_DM_KEY, DM_WK_INSTALL_DM_BUILD, string.Empty) as string;
                }
                else
                {
                    m_WK_DMBuildNumber = Microsoft.Win32.Registry.GetValue(HKLM_DM_KEY, DM_WK_INSTALL_DM_BUILD, string.Empty) as string;
                }
            }

            if (m_WK_DMBuildNumber == null) m_WK_DMBuildNumber = string.Empty;

            return m_WK_DMBuildNumber;
        }

        public static Microsoft.Office.Interop.Excel.Application GetExcelApplication()
        {
            Microsoft.Office.Interop.Excel.Application excelApp = null;

            try
            {
                // Attaches to a running Excel if there is one; otherwise a new instance is
                // started. Any failure of the lookup, not only "not running", leads to a new
                // instance.
                excelApp = (Microsoft.Office.Interop.Excel.Application)Marshal.GetActiveObject("Excel.Application");
            }
            catch
            {
                excelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            }

            return excelApp;
        }

        public static Microsoft.Office.Interop.PowerPoint.Application GetPowerPointApplication()
        {
            Microsoft.Office.Interop.PowerPoint.Application pptApp = null;

            try
            {
                // Attaches to a running PowerPoint, or starts one when the lookup fails for any
                // reason.
                pptApp = (Microsoft.Office.Interop.PowerPoint.Application)Marshal.GetActiveObject("PowerPoint.Application");
            }
            catch
            {
                pptApp = new Microsoft.Office.Interop.PowerPoint.ApplicationClass();
            }

            return pptApp;
        }

        public static Microsoft.Office.Interop.Word.Application GetWordApplication()
        {
            Microsoft.Office.Interop.Word.Application wordApp = null;

            try
            {
                // Attaches to a running Word, or starts one when the lookup fails for any reason.
                wordApp = (Microsoft.Office.Interop.Word.Application)Marshal.GetActiveObject("Word.Application");
            }
            catch
            {
                wordApp = new Microsoft.Office.Interop.Word.ApplicationClass();
            }

            return wordApp;
        }
        private static object missing = System.Type.Missing;
        #region Get Microsoft Outlook Application

        /// <summary>
        /// Launches if needed and waits for outlook to create an Outlook Application object
        /// </summary>
        /// <param name="noOfTry">The no of try.</param>
        /// <returns>Outlook.Application</returns>
        private static Microsoft.Office.Interop.Outlook.Application LaunchOutlookAndWaitForOutlookApplication(int noOfTry)
        {
            Microsoft.Office.Interop.Outlook.Application outlookApp = null;

            //launch Outlook if it isn't running
            Process proc = GetCurrentOutlookProcess();
            // An Outlook process already running in this session is reused; only when none is
            // found is OUTLOOK.EXE started and given 3 seconds to load.
            if (proc == null)
            {
                ProcessStartInfo procStart = new ProcessStartInfo();
                procStart.FileName = "OUTLOOK.EXE";
                procStart.ErrorDialog = true;
                procStart.WindowStyle = ProcessWindowStyle.Normal;
                proc = System.Diagnostics.Process.Start(procStart);
                //let outlook load up a little, but not too long, just in case "CreateObject" calls don't call Start() when the Outlook process is > ~ 5 seconds old
                Thread.Sleep(3000);
                ValnevikLog.Debug("OfficeHelper::LaunchOutlookAndWaitForOutlookApplication:: Outlook is not running and lauched Outlook.exe");
            }


            int loopCount = 0;
            //keep trying to get outlookview until it is ready or until the DM app closes it.
            while (proc.HasExited == false)
            {
                //we need to wrap this in a "Try" block because when the user launch Outlook while we're  launching Outlook.exe himself, we'll get
                //the COMException Retrieving the COM class factory for component with CLSID {0006F03A-0000-0000-C000-000000000046} failed due to the following error: 80080005.
                //and the outlookAp will be null
                try
                {                   
                    // Connecting to Outlook while it is still starting, or while the user starts
                    // it at the same moment, can throw a COMException (80080005); the catch counts
                    // that as one failed try and waits 2 seconds before the next one.
                    Microsoft.Office.Interop.Outlook.Application outlookApp_Temp = new Microsoft.Office.Interop.Outlook.ApplicationClass();
                    // Outlook 2013 and later are asked for their Application through CreateObject
                    // on a fresh instance, and older versions through the running object table;
                    // both paths throw into the same retry catch when they fail.
                    if(IsOutlook2013OrLater(outlookApp_Temp) == true)
                    {
                        outlookApp = outlookApp_Temp.CreateObject("Outlook.Application") as Microsoft.Office.Interop.Outlook.Application;
                    }
                    else
                    {
                        outlookApp = Marshal.GetActiveObject("Outlook.Application") as Microsoft.Office.Interop.Outlook.Application;
                    }
                    ValnevikLog.Debug(string.Format("OfficeHelper::LaunchOutlookAndWaitForOutlookApplication::Outlook application object is obtained. No Of Retries = {0}"
                        , loopCount));
                    break;
                }
                catch
                {
                    outlookApp = null;
                    loopCount = loopCount + 1;

                    // The attempt that reaches noOfTry does not sleep, so noOfTry failures give
                    // noOfTry - 1 pauses. A noOfTry of 0 or less still allows exactly one attempt,
                    // because the check runs only after a failure.
                    if (loopCount >= noOfTry)
                    {
                        break;
                    }
                    Thread.Sleep(2000);
                    continue;
                }
            }

            return outlookApp;
        }

        /// <summary>
        /// Gets the outlook application.
        /// </summary>
        /// <returns>Microsoft.Office.Interop.Outlook.Application</returns>
        public static Microsoft.Office.Interop.Outlook.Application GetOutlookApplication()
        {
            Microsoft.Office.Interop.Outlook.Application outlookApp = null;

            try
            {
                outlookApp = Marshal.GetActiveObject("Outlook.Application") as Microsoft.Office.Interop.Outlook.Application;
            }
            catch 
            {
                try
                {
                    // The running object table lookup failed, so Outlook is started or waited on
                    // with up to 20 attempts. A null result, when Outlook exited or every attempt
                    // failed, becomes the ApplicationException below rather than a null return.
                    outlookApp = LaunchOutlookAndWaitForOutlookApplication(20);
                }
                catch (Exception exLaunch)
                {
                    ValnevikLog.Error(string.Format("OfficeHelper::GetOutlookApplication:: Fail to launch Outlook : {0} {1}", exLaunch.Message, exLaunch.StackTrace));
                    throw;
                }
            }

            if (outlookApp == null)
            {
                throw new ApplicationException(resources.MSG_CannotFindOutlook);
            }

            return outlookApp;
        }

        /// <summary>
        /// Gets the current outlook process.
        /// </summary>
        /// <returns></returns>
        private static Process GetCurrentOutlookProcess()
        {
            int sessionId = Process.GetCurrentProcess().SessionId;
            Process[] processList = Process.GetProcesses();
            foreach (Process proc in processList)
            {
                // Only processes in the caller's session count, so an Outlook run by another user
                // on the same terminal server is never returned. The first match wins.
                if (proc.ProcessName.ToUpper() == "OUTLOOK" && proc.SessionId == sessionId) // only in current session
                {
                    return proc;
                }
            }

            return null;
        }

        #endregion

        /// <summary>
        /// Determines whether [is database connected] [the specified parent window].
        /// </summary>
        /// <param name="parentWindow">The parent window.</param>
        /// <returns></returns>
        public static bool IsDatabaseConnected(System.Windows.Forms.IWin32Window parentWindow)
        {
            bool ret = false;

            try
            {
                string dbConnectionString = Central.Instance.CurrentDbConnection;
                
                using (SqlConnection conn = new SqlConnection(dbConnectionString))
                {
                    conn.Open();

                    //Check if DB is uptodate by getting the DB sql version
                    using (SqlCommand sqlComm = new SqlCommand("DM_pGetDMConfigurationValue", conn))
                    {
                        sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                        sqlComm.Parameters.Add("@keyName", SqlDbType.NVarChar).Value = "DM_SQL_VERSION";

                        using (IDataReader reader = sqlComm.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                // DM_SQL_VERSION is stored as text and must parse as an integer. A
                                // value that does not parse throws and is reported as a connection
                                // failure, not as an upgrade prompt.
                                int dbVersion = Convert.ToInt32(reader["KeyValue"].ToString());
                                
                                // The database must be at SQL version 295 or later. Older
                                // databases return false with an upgrade warning. When the key has
                                // no row, false is returned with no message at all.
                                if (dbVersion >= 295)
                                {
                                    ret = true;
                                }
                                else
                                {
                                    DMMessageBox.ShowWarningMessage(parentWindow, resources.MSG_DatabaseUpgradeRequired);
                                }

                            }
                        }
                        //connection is closed in the "Using"
                    }

                }
            }
            catch (Exception ex)
            {
                // Every failure (open, procedure call or version parse) is shown as a warning that
                // includes the exception messages, and the method returns false instead of
                // throwing.
                string msg = resources.MSG_DatabaseNotConnected;
                msg = msg + System.Environment.NewLine;
                msg = msg + System.Environment.NewLine;
                msg = msg + ExceptionHelper.GetMessages(ex);
                DMMessageBox.ShowWarningMessage(parentWindow, msg);
            }

            return ret;
        }

        /// <summary>
        /// Determines whether [is automatic link send email].
        /// </summary>
        /// <returns></returns>
        public static bool IsAutoLinkSendEmail()
        {
            string keyValue = DMConfiguration.GetConfigurationValue("DM_AUTO_LINK_SEND_EMAIL");
            // Only a value of "no", in any letter case, turns the option off; any other value,
            // including an empty one, leaves it on. A null value would throw here.
            if (keyValue.ToLower() == "No".ToLower())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Determines whether [is reference required].
        /// </summary>
        /// <returns></returns>
        public static bool IsReferenceRequired()
        {
            string keyValue = DMConfiguration.GetConfigurationValue("EXTERNAL_EMAILS_REFERENCE");
            // Reference numbers are required unless the setting is "no", in any letter case.
            if (keyValue.ToLower() == "No".ToLower())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Determines whether [is profile email on send] [the specified parent window].
        /// </summary>
        /// <param name="parentWindow">The parent window.</param>
        /// <returns></returns>
        public static bool IsProfileEmailOnSend(System.Windows.Forms.IWin32Window parentWindow)
        {
            string keyValue = DMConfiguration.GetConfigurationValue("DM_PROFILE_ON_SEND");
            // "Yes" forces profiling without asking. Any other value leaves the choice to the user
            // through a Yes/No prompt owned by parentWindow.
            if (keyValue.ToLower() == "Yes".ToLower())
            {
                return true;
            }

            if (MessageBox.Show(parentWindow, resources.MSG_ProfileEmailOnSave, resources.str_DocumentManager, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines whether [is profile email on save].
        /// </summary>
        /// <returns></returns>
        public static bool IsProfileEmailOnSave()
        {
            string keyValue = DMConfiguration.GetConfigurationValue("DM_PROFILE_ON_SAVE");
            // "Mandatory" always profiles and "None" never does; any other value asks the user.
            // The prompt here has no owner window.
            if (keyValue.ToLower() == "Mandatory".ToLower())
            {
                return true;
            }
            else if (keyValue.ToLower() == "None".ToLower())
            {
                return false;
            }

            if (MessageBox.Show(resources.MSG_ProfileEmailOnSave, resources.str_DocumentManager, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Registered domains that can be accepted for importing eMail.
        /// </summary>
        /// <returns></returns>
        public static StringCollection GetRegisteredDomains()
        {
            // The list is built once and kept for the process lifetime. An empty setting leaves it
            // null, so the database is queried again on the next call and null is returned.
            if (m_domainClx != null)
            {
                return m_domainClx;
            }

            string domains = GetRegisteredDomainsString();
            domains = domains.Trim();

            if (domains != string.Empty)
            {
                m_domainClx = new StringCollection();
                char[] atWhite = new char[] { ' ', '@' };
                char[] separator = new char[] { ',', ';' };
                // Items may be separated by commas or semicolons. Spaces and '@' are trimmed from
                // both ends and the result is lower-cased, so " @Example.com; b.org" gives
                // "example.com" and "b.org". Empty items, for example after a trailing comma, are
                // kept as empty strings.
                string[] items = domains.Split(separator);
                string dom;
                // The lock is taken on a collection that was just created, so two callers can
                // still each build and assign their own list.
                lock (m_domainClx)
                {
                    foreach (string line in items)
                    {
                        dom = line.Trim(atWhite);
                        m_domainClx.Add(dom.ToLower());
                    }
                }
            }

            return m_domainClx;
        }

        /// <summary>
        /// Gets the registered domains.
        /// </summary>
        /// <returns></returns>
        private static string GetRegisteredDomainsString()
        {
            string domains = string.Empty;

            try
            {

                string dbConnectionString = Central.Instance.CurrentDbConnection;

                using (SqlConnection conn = new SqlConnection(dbConnectionString))
                {
                    conn.Open();

                    using (SqlCommand sqlComm = new SqlCommand("DM_pGetDMConfigurationValue", conn))
                    {
                        sqlComm.CommandType = System.Data.CommandType.StoredProcedure;
                        sqlComm.Parameters.Add("@keyName", SqlDbType.NVarChar).Value = "EMAIL_REGISTERED_DOMAINS";

                        using (IDataReader reader = sqlComm.ExecuteReader())
                        {
                            if (reader.Read())
                            {
                                domains = reader["KeyValue"].ToString();
                            }
                        }
                        //connection is closed in the "Using"
                    }

                }
            }
            catch
            {
                // Any database failure is treated the same as having no registered domains.
                domains = string.Empty;
            }

            return domains;
        }

        /// <summary>
        /// Sets the doc status for import sent message.
        /// </summary>
        /// <param name="docId">The doc id.</param>
        /// <param name="verId">The ver id.</param>
        /// <returns></returns>
        public static bool SetDocStatusForImportSentMsg(int docId, int verId)
        {
            // A version id of 0 or less is treated as version 1.
            if (verId < 1) verId = 1;

            BePrimaryKey docKey = new BePrimaryKey(docId);
            BePrimaryKey verKey = new BePrimaryKey(verId);
            return SetDocStatusForImportSentMsg(docKey, verKey);
        }

        /// <summary>
        /// Sets the doc status for import sent message.
        /// </summary>
        /// <param name="docKey">The doc key.</param>
        /// <param name="verKey">The ver key.</param>
        /// <returns></returns>
        public static bool SetDocStatusForImportSentMsg(BePrimaryKey docKey, BePrimaryKey verKey)
        {
            if (verKey == BePrimaryKey.NULL_PRIMARY_KEY) verKey = new BePrimaryKey(DMDocument.INITIAL_VERSION);

            bool ok = false;
            try
            {
                DocumentVersionInfo vInfo = new DocumentVersionInfo(docKey, verKey);
                // Only versions that need no approval are marked Complete. A version that needs
                // approval is left unchanged but still reports success.
                if (vInfo.IsApprovalRequired == false)
                {
                    vInfo.DocumentStatus = DocumentStatus.Complete;
                    vInfo.UpdateToDB();
                }
                ok = true;
            }
            catch (Exception ex)
            {
                // Failures are shown to the user and reported as false instead of thrown.
                MessageBox.Show(ex.Message, "OfficeHelper.SetDocStatusForImportSentMsg");
            }

            return ok;
        }

        /// <summary>
        /// Gets the sent status.
        /// </summary>
        /// <param name="fullPathName">Full name of the path.</param>
        /// <returns></returns>
        public static bool GetSentStatus(string fullPathName)
        {
            if (fullPathName == null)
            {
                throw new ArgumentNullException("fullPathName");
            }

            string fileName = Path.GetFileName(fullPathName);
            int docId, verId;
            // A file name whose ids cannot be extracted counts as not sent.
            bool ok = DocumentManager.ExtractIdsFromFileName(fileName, out docId, out verId);
            bool isSent = false;
            if (ok)
            {
                isSent = GetSentStatus(docId, verId);
            }

            return isSent;
        }

        /// <summary>
        /// Gets the sent status.
        /// </summary>
        /// <param name="docId">The doc id.</param>
        /// <param name="verId">The ver id.</param>
        /// <returns></returns>
        public static bool GetSentStatus(int docId, int verId)
        {
            if (verId < 1) verId = 1;

            DMDocument doc = DocumentCache.GetDocument(docId);
            BePrimaryKey verKey = new BePrimaryKey(verId);
            DocumentVersionInfo vInfo = doc.GetVersionInfo(verKey);

            return vInfo.IsSent;
        }

        /// <summary>
        /// Sets the sent status.
        /// </summary>
        /// <param name="fullPathName">Full name of the path.</param>
        /// <param name="isSent">if set to <c>true</c> [is sent].</param>
        /// <returns></returns>
        public static bool SetSentStatus(string fullPathName, bool isSent)
        {
            if (fullPathName == null)
            {
                throw new ArgumentNullException("fullPathName");
            }

            string fileName = Path.GetFileName(fullPathName);
            int docId, verId;
            bool ok = DocumentManager.ExtractIdsFromFileName(fileName, out docId, out verId);
            if (ok)
            {
                ok = SetSentStatus(docId, verId, isSent);
            }
            return ok;
        }

        /// <summary>
        /// Sets the sent status.
        /// </summary>
        /// <param name="docId">The doc id.</param>
        /// <param name="verId">The ver id.</param>
        /// <param name="isSent">if set to <c>true</c> [is sent].</param>
        /// <returns></returns>
        public static bool SetSentStatus(int docId, int verId, bool isSent)
        {
            if (verId < 1) verId = 1;

            BePrimaryKey keyDocId = new BePrimaryKey(docId);
            BePrimaryKey keyVerId = new BePrimaryKey(verId);
            return SetSentStatus(keyDocId, keyVerId, isSent);
        }

        /// <summary>
        /// Sets the sent status.
        /// </summary>
        /// <param name="keyDocId">The key doc id.</param>
        /// <param name="keyVerId">The key ver id.</param>
        /// <param name="isSent">if set to <c>true</c> [is sent].</param>
        public static bool SetSentStatus(BePrimaryKey keyDocId, BePrimaryKey keyVerId, bool isSent)
        {
            // An empty version key means the first version here, as in the overload below.
            if (keyVerId == BePrimaryKey.NULL_PRIMARY_KEY) keyVerId = DMDocument.INITIAL_VERSION;
            return SetSentStatus(keyDocId, keyVerId, isSent, DateTime.Now);
        }

        /// <summary>
        /// Sets the sent status.
        /// </summary>
        /// <param name="keyDocId">The key doc id.</param>
        /// <param name="keyVerId">The key ver id.</param>
        /// <param name="isSent">if set to <c>true</c> [is sent].</param>
        public static bool SetSentStatus(BePrimaryKey keyDocId, BePrimaryKey keyVerId, bool isSent, DateTime sentDate)
        {
            if (keyVerId == BePrimaryKey.NULL_PRIMARY_KEY) keyVerId = new BePrimaryKey(DMDocument.INITIAL_VERSION);

            bool ok = false;
            try
            {
                DocumentVersionInfo vInfo = new DocumentVersionInfo(keyDocId, keyVerId);
                vInfo.IsSent = isSent;
                // Clearing the sent flag also resets the sent date to DateUtil.NULL_DATE, so a
                // date is only stored while the version is marked sent.
                vInfo.SentDate = (isSent ? sentDate : DateUtil.NULL_DATE);
                vInfo.UpdateToDB();

                ok = true;

                // The audit entry is written only after the update succeeds, and it reads "Mark as
                // Sent" even when isSent is false.
                DMAuditTrail.AddAuditTrail(keyDocId, keyVerId, "Mark as Sent");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "OfficeHelper.SetSentStatus");
            }
            return ok;
        }

        /// <summary>
        /// Extracts the reference number from email bodyText.
        /// </summary>
        /// <param name="bodyText">The body text.</param>
        /// <returns></returns>
        public static string ExtractReferenceFromEmail(string bodyText)
        {
            if (bodyText == null)
            {
                return string.Empty;
            }

            // The REF group takes the whole "Reference Number: 12_3" phrase including its label,
            // unlike GetReferenceNumber, which returns only "12_3". Because "(?:.+)" needs at
            // least one more character on the same line, a number at the very end of a line or of
            // the text does not match.
            Regex reg = new Regex(@"(?<REF>Reference\s+Number[\s:]+[0-9]+_[0-9]+)(?:.+)",
                RegexOptions.Compiled | RegexOptions.ExplicitCapture);
            Match mt = reg.Match(bodyText);
            if (mt == null || !mt.Success || mt.Groups.Count < 1) return string.Empty;

            string referenceNumber = mt.Groups["REF"].Value;
            return referenceNumber;
        }

        /// <summary>
        /// Gets the reference number.
        /// </summary>
        /// <param name="mail">The mail.</param>
        /// <returns></returns>
        public static string GetReferenceNumber(MailItem mail)
        {
            if (mail == null)
            {
                throw new ArgumentNullException("mail");
            }

            // The HTML body is tried first and the plain body only when the HTML body is empty.
            // For input such as "Reference Number: 12_3 ..." the result is "12_3".
            string txt = RedemptionWrapper.Instance.GetHtmlBody(mail);

            if (string.IsNullOrEmpty(txt))
            {
                txt = RedemptionWrapper.Instance.GetBody(mail);
            }

            if (txt == null)
            {
                return string.Empty;
            }

            Regex reg = new Regex(@"Reference\s+Number[\s:]+(?<REF>[0-9]+_[0-9]+)(?:.+)",
                                  RegexOptions.Compiled | RegexOptions.ExplicitCapture);

            Match mt = reg.Match(txt);
            if (mt == null || !mt.Success || mt.Groups.Count < 1)
            {
                return string.Empty;
            }

            string referenceNumber = mt.Groups["REF"].Value;
            return referenceNumber;
        }

        /// <summary>
        /// Creates the temporary copy.
        /// </summary>
        /// <param name="fullFilePath">The full file path.</param>
        /// <returns></returns>
        public static string CreateTemporaryCopy(string fullFilePath)
        {
            if (fullFilePath == null)
            {
                throw new ArgumentNullException("fullFilePath");
            }

            string strTmp = string.Empty;

            try
            {
                string pathTmp = Path.GetTempPath();
                string fileNameWithNoExt = Path.GetFileName(fullFilePath);
                strTmp = Path.Combine(pathTmp, fileNameWithNoExt);

                //remove DM Home prefix.
                string withNoPrefix = StringHelper.RightOf(fileNameWithNoExt, '-');
                if (withNoPrefix != string.Empty)
                {
                    strTmp = Path.Combine(pathTmp, withNoPrefix);
                }


                // An existing temp copy gets its attributes reset first so that the overwriting
                // copy is not blocked, for example by a read-only flag.
                if (File.Exists(strTmp))
                {
                    FileUtil.SetFileAttributeArchive(strTmp);
                }

                File.Copy(fullFilePath, strTmp, true);
            }
            catch (Exception ex)
            {
                // On failure the message is shown and the intended temp path is still returned,
                // even though the copy may not exist.
                MessageBox.Show(ex.Message, "OfficeHelper.CreateTemporaryCopy");
            }

            return strTmp;
        }

        /// <summary>
        /// Determines whether this instance [can attach to external email] the specified doc id.
        /// </summary>
        /// <param name="docId">The doc id.</param>
        /// <param name="verId">The ver id.</param>
        /// <returns></returns>
        public static bool CanAttachToExternalEmail(int docId, int verId)
        {
            BePrimaryKey docKey = new BePrimaryKey(docId);
            BePrimaryKey verKey = new BePrimaryKey(verId);

            DocumentVersionInfo vInfo = new DocumentVersionInfo(docKey, verKey);
            // Only Approved or Complete versions may be attached to external email; any other
            // status shows an error and returns false.
            if (vInfo.DocumentStatus == DocumentStatus.Approved || vInfo.DocumentStatus == DocumentStatus.Complete)
            {
                return true;
            }

            DMMessageBox.ShowErrorMessage(resources.MSG_AttachToEmailNotAllowed);
            return false;
        }

        /// <summary>
        /// Determines whether this instance [can send managed email] the specified doc id.
        /// </summary>
        /// <param name="docId">The doc id.</param>
        /// <param name="verId">The ver id.</param>
        /// <param name="parentWindow">The parent window.</param>
        /// <param name="mailItemSubject">The mail item subject.</param>
        /// <returns></returns>
        public static bool CanSendManagedEmail(int docId, int verId, IWin32Window parentWindow, string mailItemSubject)
        {
            BePrimaryKey docKey = new BePrimaryKey(docId);
            BePrimaryKey verKey = new BePrimaryKey(verId);
            BePrimaryKey employeeKey = Central.Instance.LoginEmployeeKey;

            DocumentVersionInfo vInfo = new DocumentVersionInfo(docKey, verKey);
            // Versions that need no approval may always be sent. Versions that do need approval
            // may be sent only once Approved, and then only by an approver or by the author.
            if (vInfo.IsApprovalRequired == false)
            {
                return true;
            }

            if (vInfo.DocumentStatus == DocumentStatus.Approved)
            {
                if (CentralEmployee.IsApprover(employeeKey) == true || vInfo.AuthorId == employeeKey)
                {
                    return true;
                }
                DMMessageBox.ShowErrorMessage(parentWindow, resources.MSG_SendByApproverAndAuthorOnly);
                return false;
            }

            DMMessageBox.ShowErrorMessage(parentWindow, resources.MSG_NoSendingUntilApproved);
            return false;
        }

        /// <summary>
        /// Sets the approval status silently.
        /// </summary>
        /// <param name="vInfo">The v info.</param>
        /// <param name="status">The status.</param>
        public static void SetApprovalStatusSilently(DocumentVersionInfo vInfo, DocumentStatus status)
        {
            if (vInfo == null)
            {
                return;
            }

            // Failures are only logged at debug level; the caller is not told whether the update
            // succeeded.
            try
            {
                vInfo.DocumentStatus = status;
                vInfo.UpdateToDB();
            }
            catch (Exception ex)
            {
                ValnevikLog.Debug("Fail to set approval status : " + ex.Message);
            }
        }

        /// <summary>
        /// Removes from Doc Management
        /// </summary>
     	/// <param name="fullPathName"></param>
        public static void RemoveIt(string fullPathName)
        {
            if (fullPathName == null)
            {
                throw new ArgumentNullException("fullPathName");
            }

            //only consider existing file or directory
            if (File.Exists(fullPathName) == true)
            {
                // The path is quoted so that the cleaner receives a path with spaces as a single
                // argument. The cleaner is found under the registry workstation path, not under
                // the deploy folder.
                string filePath = string.Format("\"{0}\"", fullPathName);
                string workstationPath = GetDmWorkstationPath();
                string exePath = Path.Combine(workstationPath, "KMFileCleaner.exe");

                System.Diagnostics.Process.Start(exePath, filePath);
            }
            else
            {
                ValnevikLog.Debug(string.Format("File not exists: {0}", fullPathName));
            }
        }

        /// <summary>
        /// Shares the it.
        /// </summary>
        /// <param name="fullPathName">Full name of the path.</param>
        /// <param name="deleteAfterAction">if set to <c>true</c> [delete after action].</param>
        public static void ShareIt(string fullPathName, bool deleteAfterAction)
        {
            ShareIt(fullPathName, deleteAfterAction, true);
        }

        /// <summary>
        /// Shares the it.
        /// </summary>
        /// <param name="fullPathName">Full name of the path.</param>
        /// <param name="deleteAfterAction">if set to <c>true</c> [delete after action].</param>
        /// <param name="bOpenImportedFile">if set to <c>true</c> [b open imported file].</param>
        public static void ShareIt(string fullPathName, bool deleteAfterAction, bool bOpenImportedFile)
        {
            if (fullPathName == null)
            {
                throw new ArgumentNullException("fullPathName");
            }

            //only consider existing file or directory
            if (File.Exists(fullPathName) == true || Directory.Exists(fullPathName) == true)
            {
                string strDelete = string.Empty;
                if (deleteAfterAction)
                {
                    strDelete = " -D";
                }

                // Arguments are the quoted path, then " -D" to delete after sharing and "-O" to
                // open the imported file, for example "\"C:\a b.docx\" -D -O".
                string filePath = string.Format("\"{0}\"{1} {2}", fullPathName, strDelete, bOpenImportedFile ? "-O" : string.Empty);

                string deployFolder = Central.Instance.DeployFoler;
                string exePath = Path.Combine(deployFolder, "KMShareIt.exe");

                //Launch KMShareIt.exe
                Process.Start(exePath, filePath);
            }
            else
            {
                ValnevikLog.Debug(string.Format("File not exists: {0}", fullPathName));
            }
        }
         
        /// <summary>
        /// Gets the icon exe file.
        /// </summary>
        /// <returns></returns>
        public static string GetIconExeFile()
        {
            string deployFolder = Central.Instance.DeployFoler;
            string exePath = Path.Combine(deployFolder, "KMOpener.exe");

            return exePath;
        }

        /// <summary>
        /// Gets the index of the icon by app name.
        /// </summary>
        /// <param name="appTypeName">Name of the app type.</param>
        /// <returns></returns>
        public static int GetIconIndexByAppName(string appTypeName)
        {
            // Only an empty name is rejected; a null name throws NullReferenceException at ToUpper
            // instead.
            if (appTypeName == string.Empty)
            {
                throw new ArgumentNullException("appTypeName");
            }

            // Index 10 is the fallback for unknown app types. Indexes 0 to 8 match those of
            // GetIconIndexByExtension.
            int iconIndex = 10; //others

            switch (appTypeName.ToUpper())
            {
                case "VALNEVIK FILE NOTE":
                    iconIndex = 0;
                    break;
                case "OUTLOOK":
                    iconIndex = 1;
                    break;
                case "WORD":
                    iconIndex = 2;
                    break;
                case "EXCEL":
                    iconIndex = 3;
                    break;
                case "POWERPOINT":
                    iconIndex = 4;
                    break;
                case "ADOBEREADER":
                    iconIndex = 5;
                    break;
                case "IMAGE":
                    iconIndex = 6;
                    break;
                case "VISIO":
                    iconIndex = 7;
                    break;
                case "MSPROJECT":
                    iconIndex = 8;
                    break;
            }

            return iconIndex;
        }

        /// <summary>
        /// Gets the index of the icon by extension.
        /// </summary>
        /// <param name="ext">The ext.</param>
        /// <returns></returns>
        public static int GetIconIndexByExtension(string ext)
        {
            if (ext == string.Empty)
            {
                throw new ArgumentNullException("ext");
            }

            // Extension matching ignores letter case and requires the leading dot. Index 9 is used
            // only for ".dmnew".
            int iconIndex = 10; //new and other
            switch (ext.ToLower())
            {
                case ".dmlnk":
                    iconIndex = 0;
                    break;

                case ".msg":
                    iconIndex = 1;
                    break;

                case ".doc":
                case ".docx":
                    iconIndex = 2;
                    break;

                case ".xls":
                case ".xlsx":
                    iconIndex = 3;
                    break;

                case ".ppt":
                case ".pptx":
                    iconIndex = 4;
                    break;

                case ".pdf":
                    iconIndex = 5;
                    break;

                case ".bmp":
                case ".gif":
                case ".jpg":
                case ".pcx":
                case ".png":
                case ".tif":
                    iconIndex = 6;
                    break;

                case ".vsd":
                    iconIndex = 7;
                    break;

                case ".mpp":
                    iconIndex = 8;
                    break;

                case ".dmnew":
                    iconIndex = 9;
                    break;
            }

            return iconIndex;
        }

        /// <summary>
        /// Gets the help about info.
        /// </summary>
        /// <param name="buildVersion">The build version.</param>
        /// <param name="initializedOK">if set to <c>true</c> [initialized ok].</param>
        /// <returns></returns>
        public static string GetHelpAboutInfo(string buildVersion, bool initializedOK)
        {
            StringBuilder sb = new StringBuilder(255);

            sb.Append(resources.str_DocumentManager);
            sb.Append(System.Environment.NewLine);
            sb.Append(System.Environment.NewLine);

            sb.Append(string.Format("Build {0}", buildVersion));
            sb.Append(System.Environment.NewLine);
            sb.Append(System.Environment.NewLine);
            sb.Append("Copyright 2017 VALNEVIK Technology Pty Ltd");
            sb.Append(System.Environment.NewLine);

            if (Central.Instance.HasValidLogin())
            {
                sb.Append(System.Environment.NewLine);
                sb.Append("Database Information");
                sb.Append(System.Environment.NewLine);
                sb.Append(string.Format("SQL Server : {0}", Central.Instance.CurrentDbServer));
                sb.Append(System.Environment.NewLine);
                sb.Append(string.Format("Database : {0}", Central.Instance.CurrentDbName));
                sb.Append(System.Environment.NewLine);

                string empCode = "Unknown";
                // The employee code is looked up only after a successful start-up, and any failure
                // of the lookup leaves it as "Unknown".
                if (initializedOK == true)
                {
                    try
                    {
                        CentralEmployee emp = new CentralEmployee(Central.Instance.LoginEmployeeKey);
                        empCode = emp.EmployeeCode;
                    }
                    catch { }
                }

                sb.Append(string.Format("Current Login : {0}", empCode));

                sb.Append(System.Environment.NewLine);
            }

            if (initializedOK == false)
            {
                sb.Append(System.Environment.NewLine);
                sb.Append("An initilization problem occurred");
                sb.Append(System.Environment.NewLine);
            }

            return sb.ToString();
        }

        /// <summary>
        /// Releases the COM object.
        /// </summary>
        /// <param name="comObject">The com object.</param>
        public static void ReleaseComObject(object comObject)
        {
            // Non-COM objects are ignored. A null argument makes IsComObject throw.
            if (Marshal.IsComObject(comObject))
            {
                Marshal.ReleaseComObject(comObject);
            }
        }

        /// <summary>
        /// Executes the outlook adin module method.
        /// </summary>
        /// <param name="app">The app.</param>
        /// <param name="methodName">Name of the method.</param>
        /// <param name="args">The args.</param>
        /// <returns></returns>
        public static object ExecuteOutlookAdinModuleMethod(Application app, string methodName, object[] args)
        {
            object retObj = null;


            object progId = "MYOBKMOutlook.AddinModule";
            // The add-in is found by its ProgID. It is released after the call, together with its
            // Object, and null is returned when the add-in or its Object is missing.
            COMAddIn kmAdIn = app.COMAddIns.Item(ref progId);

            if (kmAdIn == null)
            {
                return null;
            }

            object addIn = kmAdIn.Object;
            if (addIn != null)
            {
                retObj = InvokeUtil.CallMethod(addIn, methodName, args);
                ReleaseComObject(addIn);
            }

            ReleaseComObject(kmAdIn);

            return retObj;
        }

        /// <summary>
        /// Determines whether [is outlook 2000] [the specified app].
        /// </summary>
        /// <param name="app">The app.</param>
        /// <returns></returns>
        public static bool IsOutlook2000(Application app)
        {
            // Takes the major version before the first '.'; for example "9.0.0.2711" gives 9,
            // which counts as Outlook 2000 or older.
            int version = Convert.ToInt32(StringHelper.LeftOf(app.Version, '.'));
            return version <= 9;
        }

        /// <summary>
        /// Determines whether [is outlook2007 or later] [the specified app].
        /// </summary>
        /// <param name="app">The app.</param>
        /// <returns></returns>
        public static bool IsOutlook2007OrLater(Application app)
        {
            // Major version 12 or higher counts as 2007 or later. A version string with no '.'
            // makes Substring throw.
            return Convert.ToInt32(app.Version.Substring(0, app.Version.IndexOf('.'))) > 11;
        }

        /// <summary>
        /// Determines whether [is outlook2013 or later] [the specified app].
        /// </summary>
        /// <param name="app">The app.</param>
        /// <returns></returns>
        public static bool IsOutlook2013OrLater(Application app)
        {
            // Major version 15 or higher, for example "16.0.0.1234", counts as 2013 or later.
            return Convert.ToInt32(app.Version.Substring(0, app.Version.IndexOf('.'))) >= 15;
        }
    }
}
