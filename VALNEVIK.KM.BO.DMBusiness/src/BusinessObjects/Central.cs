/*
 * Central is one shared object that finds the deployment folder from machine registry keys, reads
 * the login from the current user's registry, and lazily loads the connection string from
 * Lookup.xml and display and debug flags from KMConfig.xml in that folder. Each CurrentDb property
 * first calls HasValidLogin, which clears the loaded flag when the registry ConnKey differs from
 * the cached key, and then LoadXmlData picks the ConnectionString entry for that key. IsAoMode
 * checks the server registry keys before the workstation key and caches the answer for the
 * process. LoginAndInitialize needs CSS login, a valid registry login and BoInit.Init to succeed
 * in that order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using VALNEVIK.CSS;

using Microsoft.Win32;

using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    public class Central
    {
        private const string LOOKUP_XML = "Lookup.xml";
        /// <summary>
        /// A 64-bit process (IntPtr.Size == 8) reads the Wow6432Node variant of each of these HKLM
        /// paths instead, so both processes read the same 32-bit registry view.
        /// </summary>
        private const string HKLM_CENTRAL_KEY = @"HKEY_LOCAL_MACHINE\SOFTWARE\VALNEVIK\Central";
        private const string HKLM_CENTRAL_KEY_WORKSTATION = @"HKEY_LOCAL_MACHINE\SOFTWARE\VALNEVIK\MYOBACCT Workstation";
        private const string HKLM_VPM_KEY = @"HKEY_LOCAL_MACHINE\SOFTWARE\VALNEVIK\VPM";
        private const string DEPLOYFOLDER_NAME = "DeployFolder";
        private const string HKLM_WOW_CENTRAL_KEY = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\VALNEVIK\Central";
        private const string HKLM_WOW_CENTRAL_KEY_WORKSTATION = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\VALNEVIK\MYOBACCT Workstation";
        private const string HKLM_WOW_VPM_KEY = @"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\VALNEVIK\VPM";
        /// <summary>
        /// Per-user login values (User, ConnKey, EmpId) are read from here on every access and
        /// never cached, so a new login in the same session is seen at once.
        /// </summary>
        private const string VB_CENTRAL_LOGIN = @"HKEY_CURRENT_USER\SOFTWARE\VB and VBA Program Settings\CentralConnection\Login";
        private const string USER_VAL = "User";
        private const string CONNKEY_VAL = "ConnKey";
        private const string EMPID_VAL = "EmpId";
        private const string CLIENT_FRAME_WORK_EXE = "ClientFrameWork.exe";
        private const string SEGMENTATION_NAME = "SEGMENTATION";
        private const string SEGMENTAO = "AO";
        private const string CENTRAL_KEY_SERVER_SUBKEY = @"SOFTWARE\VALNEVIK\Central";
        private const string WOW_CENTRAL_KEY_SERVER_SUBKEY = @"SOFTWARE\Wow6432Node\VALNEVIK\Central";
        private const string MYOBACCT_KEY_SERVER_SUBKEY = @"SOFTWARE\VALNEVIK\MYOBACCT Server";
        private const string WOW_MYOBACCT_KEY_SERVER_SUBKEY = @"SOFTWARE\Wow6432Node\VALNEVIK\MYOBACCT Server";
        private const string MYOBACCT_KEY_WORKSTATION_SUBKEY = @"SOFTWARE\VALNEVIK\MYOBACCT Workstation";
        private const string WOW_MYOBACCT_KEY_WORKSTATION_SUBKEY = @"SOFTWARE\Wow6432Node\VALNEVIK\MYOBACCT Workstation";

        /// <summary>
        /// Created once by the static constructor and returned by Instance; the private constructor
        /// prevents other instances.
        /// </summary>
        private static readonly Central _instance;

        /// <summary>
        /// True only after LoadXmlData has reached its end; HasValidLogin clears it when the login
        /// key changes or the login is invalid, which forces Lookup.xml to be read again.
        /// </summary>
        private bool _isXmlLoaded;

        /// <summary>
        /// Cached segmentation mode, null until identified
        /// </summary>
        private static bool? _isAoMode;
        
        /// <summary>
        /// Key used to choose the ConnectionString entry in Lookup.xml; it stays "0" until the
        /// registry supplies a non-empty ConnKey, so with no login the entry with Key="0" is used.
        /// </summary>
        private string _currentDbKey = "0";

        /// <summary>
        /// Cached result of DeployFoler; an empty value means the folder is not resolved, so every
        /// access searches the registry again.
        /// </summary>
        private string _deployFolder = string.Empty;

        /// <summary>
        /// Central parent window for Message Box
        /// </summary>
        private IWin32Window _parentWindow;

        #region Fields

        private string _currentDbConnection = string.Empty;

        private string _currentDbName = string.Empty;

        private string _currentDbServer = string.Empty;

        /// <summary>
        /// Set only when KMConfig.xml exists and has been read, so a missing file is checked again
        /// on every flag access.
        /// </summary>
        private bool _isKmConfigLoaded;

        private bool _logDebugInfo;

        /// <summary>
        /// hide all documents managed by Central
        /// </summary>
        private bool _hideCentralDocuments = true;

        /// <summary>
        /// Last computed remoting setting, kept between calls to RemoteEnabled.
        /// </summary>
        private bool _remoteEnabled;

        #endregion

        private Central()
        {
        }

        static Central()
        {
            _instance = new Central();
            _isAoMode = null;
        }

        public static Central Instance
        {
            get
            {
                return _instance;
            }
        }

        /// <summary>
        /// Tries the VPM key before the Central key. If neither gives a usable folder, the result
        /// is an empty string, and Path.Combine with it yields a bare file name resolved against
        /// the current directory.
        /// </summary>
        public string DeployFoler
        {
            get
            {
                if (string.IsNullOrEmpty(_deployFolder))
                {
                    _deployFolder = GetFolderByVpmKey();

                    if (_deployFolder == null)
                    {
                        _deployFolder = GetFolderByCentralKey();
                    }

                    if (_deployFolder == null)
                    {
                        _deployFolder = string.Empty;
                    }
                }

                return _deployFolder;
            }
        }

        public BePrimaryKey LoginEmployeeKey
        {
            get
            {
                return new BePrimaryKey(LoginEmpId);
            }
        }

        /// <summary>
        /// Returns -1 when the value is missing, is not stored as a string, or does not parse as an
        /// int; for example "42" gives 42 and "abc" gives -1.
        /// </summary>
        public int LoginEmpId
        {
            get
            {
                string empId = Registry.GetValue(VB_CENTRAL_LOGIN, EMPID_VAL, null) as string;

                int id;
                if (int.TryParse(empId, out id))
                {
                    return id;
                }

                return -1;
            }
        }

        public string LoginUser
        {
            get
            {
                string user = Registry.GetValue(VB_CENTRAL_LOGIN, USER_VAL, null) as string;

                if (user != null)
                {
                    return user;
                }

                return string.Empty;
            }
        }

        public string LoginDbKey
        {
            get
            {
                string key = Registry.GetValue(VB_CENTRAL_LOGIN, CONNKEY_VAL, null) as string;

                if (key != null)
                {
                    return key;
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// The HasValidLogin result is ignored; the call runs only to drop the loaded data when
        /// ConnKey has changed. If loading fails, the previous value is returned, which is empty
        /// before the first success.
        /// </summary>
        public string CurrentDbConnection
        {
            get
            {
                HasValidLogin();

                if (!_isXmlLoaded)
                    LoadXmlData();

                return _currentDbConnection;
            }
        }

        public string CurrentDbName
        {
            get
            {
                HasValidLogin();

                if (!_isXmlLoaded)
                    LoadXmlData();

                return _currentDbName;
            }
        }

        public string CurrentDbServer
        {
            get
            {
                HasValidLogin();

                if (!_isXmlLoaded)
                    LoadXmlData();

                return _currentDbServer;
            }
        }

        /// <summary>
        /// The first source that has a non-empty SEGMENTATION value decides the answer, even when
        /// that answer is false. The result is kept in a static field for the rest of the process,
        /// and it falls back to false when no key has the value.
        /// </summary>
        public bool IsAoMode
        {
            get
            {
                if (!_isAoMode.HasValue)
                {
                    _isAoMode = IsSegmentationAoOnServer();
                    if (!_isAoMode.HasValue)
                        _isAoMode = IsSegmentationAoOnWorkstation();
                    if (!_isAoMode.HasValue)
                        _isAoMode = false;
                }

                return _isAoMode.Value;
            }
        }

        /// <summary>
        /// Central parent window for Message Box
        /// </summary>
        public IWin32Window ParentWindow
        {
            get
            {
                return _parentWindow;
            }
            set
            {
                _parentWindow = value;
            }
        }

        public bool HideCentralDocuments
        {
            get
            {
                if (!_isKmConfigLoaded)
                    LoadKMConfig();

                return _hideCentralDocuments;
            }
        }

        public bool LogDebugInfo
        {
            get
            {
                if (!_isKmConfigLoaded)
                    LoadKMConfig();

                return _logDebugInfo;
            }
        }

        /// <summary>
        /// Reads EnableCentralRemoting from ClientFrameWork.exe.config in the deployment folder and
        /// treats "yes" in any case as enabled. A missing setting sets false, another value leaves
        /// the earlier result unchanged, and if the file is missing the cached value is returned.
        /// </summary>
        public bool RemoteEnabled
        {
            get
            {
                string configFile = Path.Combine(DeployFoler, CLIENT_FRAME_WORK_EXE + ".config");

                if (File.Exists(configFile))
                {
                    System.Configuration.ExeConfigurationFileMap fm = new System.Configuration.ExeConfigurationFileMap
                    {
                        ExeConfigFilename = configFile
                    };

                    System.Configuration.Configuration conFig = System.Configuration.ConfigurationManager.OpenMappedExeConfiguration(fm, System.Configuration.ConfigurationUserLevel.None);

                    if (conFig.AppSettings.Settings["EnableCentralRemoting"] != null)
                    {
                        string enable = conFig.AppSettings.Settings["EnableCentralRemoting"].Value;
                        if (enable.ToLower() == "yes")
                        {
                            _remoteEnabled = true;
                        }
                    }
                    else
                    {
                        _remoteEnabled = false;
                    }
                }

                return _remoteEnabled;
            }
        }

        /// <summary>
        /// GetProcessesByName expects the name without extension, so ".exe" is stripped. Any local
        /// process with that name counts.
        /// </summary>
        public bool CentralIsRunning
        {
            get
            {
                Process[] processes = System.Diagnostics.Process.GetProcessesByName(CLIENT_FRAME_WORK_EXE.Replace(".exe", ""));

                if (processes != null && processes.Length > 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Compares the current process name to ClientFrameWork without case, so this is true only
        /// inside that host executable.
        /// </summary>
        public bool RunningInCentral
        {
            get
            {
                Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
                if (currentProcess.ProcessName.ToLower() == CLIENT_FRAME_WORK_EXE.Replace(".exe", "").ToLower())
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Needs remoting enabled in the config and a ClientFrameWork process running.
        /// </summary>
        public bool RemoteAccessable
        {
            get
            {
                if (RemoteEnabled && CentralIsRunning)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// True inside the host process itself, or when the host can be reached by remoting.
        /// </summary>
        public bool HostAccessable
        {
            get
            {
                if (RunningInCentral || RemoteAccessable)
                {
                    return true;
                }

                return false;
            }
        }

        #region Public Methods and Operators

        /// <summary>
        /// For each element the last matching node's text wins, and "yes" in any case flips its
        /// default: documents become shown and debug logging turns on. Load exceptions for
        /// unreadable or malformed XML reach the caller.
        /// </summary>
        private void LoadKMConfig()
        {
            if (_isKmConfigLoaded)
                return;

            string kmConfigXml = Path.Combine(DeployFoler, "KMConfig.xml");
            if (File.Exists(kmConfigXml))
            {
                XmlDocument xdoc = new XmlDocument();
                // A null XmlResolver stops the document from resolving external resources such as
                // DTDs while loading.
                xdoc.XmlResolver = null;

                //you may not have read the file permissions
                xdoc.Load(kmConfigXml);

                XmlNodeList nodes = xdoc.SelectNodes("/KMConfig/ShowCentralDocuments");
                string attribute = string.Empty;
                foreach (XmlNode node in nodes)
                {
                    attribute = node.InnerText;
                }

                if (attribute.ToLower() == "yes")
                {
                    _hideCentralDocuments = false;
                }

                //for debug log
                nodes = xdoc.SelectNodes("/KMConfig/LogDebugInfo");
                attribute = string.Empty;
                foreach (XmlNode node in nodes)
                {
                    attribute = node.InnerText;
                }

                if (attribute.ToLower() == "yes")
                {
                    _logDebugInfo = true;
                }

                _isKmConfigLoaded = true;
            }
        }

        /// <summary>
        /// Each failure shows a message box and returns with _isXmlLoaded still false, so the next
        /// property access tries again and shows the message again.
        /// </summary>
        private void LoadXmlData()
        {
            if (_isXmlLoaded)
                return;

            string dbKey = LoginDbKey;
            // An empty registry ConnKey keeps the earlier key, or "0" if none has been set.
            if (!String.IsNullOrEmpty(dbKey))
            {
                if (_currentDbKey != dbKey)
                {
                    _currentDbKey = dbKey;
                }
            }

            string luFile = Path.Combine(DeployFoler, LOOKUP_XML);
            if (!File.Exists(luFile))
            {
                MessageBox.Show(ParentWindow, string.Format("Cannot locate file {0}", luFile), "Central.LoadXmlData");
                return;
            }

            XmlDocument xdoc = new XmlDocument();
            xdoc.XmlResolver = null;

            //you may not have read the file permissions
            xdoc.Load(luFile);

            // Of the ConnectionString nodes under Params, the last one whose Key attribute equals
            // the current key is used; for example ConnKey "2" selects the node with Key="2".
            XmlNodeList nodes = xdoc.SelectNodes("/Params/ConnectionString");

            XmlNode currentNode = null;

            foreach (XmlNode node in nodes)
            {
                XmlAttribute keyAttr = node.Attributes["Key"];
                if (keyAttr != null)
                {
                    if (keyAttr.Value == _currentDbKey)
                    {
                        currentNode = node;
                    }
                }
            }

            if (currentNode == null)
            {
                MessageBox.Show(ParentWindow, string.Format("Failed to load database {0} from lookup.xml", _currentDbKey));
                return;
            }

            XmlAttribute valueAttr = currentNode.Attributes["String_Value"];
            if (valueAttr == null)
            {
                MessageBox.Show(ParentWindow, string.Format("Cannot get String_Value for database {0} from lookup.xml", _currentDbKey));
                return;
            }

            _currentDbConnection = valueAttr.Value;

            // The database name and server are the Database and Data Source tokens of the
            // connection string, read through ConnectionStringUtil.
            _currentDbName = ConnectionStringUtil.GetCSTokenValue(_currentDbConnection, "Database");
            _currentDbServer = ConnectionStringUtil.GetCSTokenValue(_currentDbConnection, "Data Source");

            _isXmlLoaded = true;
        }

        /// <summary>
        /// A login is valid only when EmpId is above zero and ConnKey is non-empty; EmpId "0" or a
        /// missing value fails. A new key is stored and the cached XML data is dropped. An invalid
        /// login also drops it, so each later CurrentDb access reads Lookup.xml again.
        /// </summary>
        public bool HasValidLogin()
        {
            int empId = LoginEmpId;
            string dbKey = LoginDbKey;

            if (empId > 0 && !string.IsNullOrEmpty(dbKey))
            {
                if (_currentDbKey != dbKey)
                {
                    _currentDbKey = dbKey;
                    _isXmlLoaded = false;
                }

                return true;
            }

            _isXmlLoaded = false;
            return false;
        }

        public bool LoginAndInitialize(string logFilePath)
        {
            // Checked before any login attempt, so a null path causes no side effects.
            if (logFilePath == null)
                throw new ArgumentNullException("logFilePath");

            // Short-circuit order matters: CurrentDbConnection is read only after the CSS login
            // and the registry check succeed, so the connection comes from the key of the new
            // login.
            return CssContext.Instance.Login() && this.HasValidLogin() && BoInit.Init(this.CurrentDbConnection, logFilePath);
        }

        /// <summary>
        /// Returns the Id of the first CSS contact find result when it is positive; otherwise,
        /// including when there are no results, it returns -1.
        /// </summary>
        public int FindContact()
        {
            CSSInterface.CSSFindResult[] results = CssContext.Instance.Find(CSSInterface.EntityType.Contact, true, null);

            if (results.Length > 0)
            {
                CSSInterface.CSSFindResult result = results[0];

                if (result.Id > 0)
                {
                    return result.Id;
                }
            }

            return -1;
        }

        #endregion

        #region Private Methods and Operators

        /// <summary>
        /// A registry folder is accepted only if it exists and holds Lookup.xml or
        /// ClientFrameWork.exe; otherwise null is returned so DeployFoler can fall back.
        /// </summary>
        private static string GetFolderByCentralKey()
        {

            string centralFolder;
            if (IntPtr.Size == 8)
            {
                //64 bit machine
                centralFolder =
                    Registry.GetValue(HKLM_WOW_CENTRAL_KEY, DEPLOYFOLDER_NAME, null) as string;
            }
            else
            {
                //32 bit machine or 32-bit app running on 64-bit machine
                centralFolder = Registry.GetValue(HKLM_CENTRAL_KEY, DEPLOYFOLDER_NAME, null) as string;
            }

            if (!string.IsNullOrEmpty(centralFolder))
            {
                if (Directory.Exists(centralFolder))
                {
                    if (IsLookUpXmlExists(centralFolder) || IsClientFrameWorkExeExists(centralFolder))
                    {
                        return centralFolder;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Same checks as GetFolderByCentralKey against the VPM key, which DeployFoler tries first.
        /// </summary>
        private static string GetFolderByVpmKey()
        {
            string centralFolder;
            if (IntPtr.Size == 8)
            {
                //64 bit machine
                centralFolder =
                    Registry.GetValue(HKLM_WOW_VPM_KEY, DEPLOYFOLDER_NAME, null) as string;
            }
            else
            {
                //32 bit machine or 32-bit app running on 64-bit machine
                centralFolder = Registry.GetValue(HKLM_VPM_KEY, DEPLOYFOLDER_NAME, null) as string;
            }

            if (!string.IsNullOrEmpty(centralFolder))
            {
                if (Directory.Exists(centralFolder))
                {
                    if (IsLookUpXmlExists(centralFolder) || IsClientFrameWorkExeExists(centralFolder))
                    {
                        return centralFolder;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// The MYOBACCT Server key takes priority, and the Central key is read only when the first
        /// has no value.
        /// </summary>
        private static bool? IsSegmentationAoOnServer()
        {
            bool? result = IsSegmentationAoOnValnevikAcctServer();

            if (!result.HasValue)
            {
                result = IsSegmentationAoOnCentralServer();
            }

            return result;
        }

        private static bool? IsSegmentationAoOnCentralServer()
        {
            return GetIsAoSegmentationModeKeyValue(WOW_CENTRAL_KEY_SERVER_SUBKEY, CENTRAL_KEY_SERVER_SUBKEY);
        }

        private static bool? IsSegmentationAoOnValnevikAcctServer()
        {
            return GetIsAoSegmentationModeKeyValue(WOW_MYOBACCT_KEY_SERVER_SUBKEY, MYOBACCT_KEY_SERVER_SUBKEY);
        }

        private static bool? IsSegmentationAoOnWorkstation()
        {
            return GetIsAoSegmentationModeKeyValue(WOW_MYOBACCT_KEY_WORKSTATION_SUBKEY, MYOBACCT_KEY_WORKSTATION_SUBKEY);
        }

        /// <summary>
        /// Returns null when the key is missing or SEGMENTATION is empty or not a string; otherwise
        /// true only for "AO" in any case, so "ao" gives true and "Other" gives false.
        /// </summary>
        private static bool? GetIsAoSegmentationModeKeyValue(string wowRegistrySubKey, string registrySubKey)
        {
            bool? result = null;

            //64-bit machine
            string registryPath = IntPtr.Size == 8
                                      ? wowRegistrySubKey
                                      : registrySubKey;
            // Opened read-only; a null key means the path is absent in this registry view.
            RegistryKey serverKey = Registry.LocalMachine.OpenSubKey(registryPath, false);
            if (serverKey != null)
            {
                string segmentationAoMode = serverKey.GetValue(SEGMENTATION_NAME) as string;
                if (!String.IsNullOrEmpty(segmentationAoMode))
                {
                    result = (0 == String.Compare(segmentationAoMode, SEGMENTAO,
                                                  StringComparison.InvariantCultureIgnoreCase));
                }
            }

            return result;
        }

        /// <summary>
        /// Determine whether the "ClientFrameWork.exe" exists in the specified path.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        /// <returns>
        /// whether the "ClientFrameWork.exe" exists.
        /// </returns>
        private static bool IsClientFrameWorkExeExists(string path)
        {
            var exePath = Path.Combine(path, CLIENT_FRAME_WORK_EXE);
            return File.Exists(exePath);
        }

        /// <summary>
        /// Determine whether the "Lookup.xml" exists in the specified path.
        /// </summary>
        /// <param name="path">
        /// The path.
        /// </param>
        /// <returns>
        /// whether the "Lookup.xml" exists.
        /// </returns>
        private static bool IsLookUpXmlExists(string path)
        {
            var exePath = Path.Combine(path, LOOKUP_XML);
            return File.Exists(exePath);
        }

        #endregion
        
        #region Display Forms

        /// <summary>
        /// Displays the help for Given tag in the CSS application
        /// </summary>
        public bool DisplayHelpForTag(string helpContext)
        {
            // Returns true without any result from the help window call.
            CssContext.Instance.Host.ShowHelpWindowForTag(helpContext);

            return true;
        }

        /// <summary>
        /// Displays the help for the tag
        /// </summary>
        public bool DisplayHelpForTag(string helpContext, bool isModal)
        {
            CssContext.Instance.Host.ShowHelpWindowForTag(helpContext, isModal);

            return true;
        }
        #endregion
    }
}
