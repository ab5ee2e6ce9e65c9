/*
 * Shows an intranet home page, loaded from a resource inside a DLL, in a borderless form docked
 * into the host's main area. The constructor reads the install folder from HKLM and points the
 * browser there, with a fixed default path as fallback. The host calls Register to get the sidebar
 * group, whose refresh item reloads the browser, and to show the form. On Load the form checks
 * that the installed Document Manager workstation build matches this assembly's revision and shows
 * an error dialog if not. Registry helpers write failures to the console and return empty or null
 * instead of throwing.
 */
namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using System.Reflection;
    using VALNEVIK.CSSInterface;
    using Microsoft.Win32;
    using VALNEVIK.KM.BO.DMBusiness;
    using VALNEVIK.KM.Lib.Core.Util;

    public class frmIntranet : Form, ICSSDisplayMainArea
    {
        public const string INTRANET_WORKSTATION_REGKEY = "SOFTWARE\\VALNEVIK\\Intranet\\Workstation";
        public const string KEY_APP_PATH = "PATH";
  
        #region Initalize Components
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private IContainer components = null;
        private WebBrowser webIntranet;

        private void InitializeComponent()
        {
            this.webIntranet = new WebBrowser();
            this.SuspendLayout();
            // 
            // webIntranet
            // 
            this.webIntranet.Dock = DockStyle.Fill;
            this.webIntranet.Location = new Point(0, 0);
            this.webIntranet.MinimumSize = new Size(20, 20);
            this.webIntranet.Name = "webIntranet";
            this.webIntranet.Size = new Size(790, 513);
            this.webIntranet.TabIndex = 0;
            this.webIntranet.Url = new Uri("res://C:\\Program%20Files\\VALNEVIK\\Intranet\\VALNEVIKToday.dll/home-auto.htm", UriKind.Absolute);
            // 
            // frmIntranet
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = SystemColors.Window;
            this.ClientSize = new Size(790, 513);
            this.Controls.Add(this.webIntranet);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmIntranet";
            this.Text = "Intranet";
            this.Load += new EventHandler(this.frmIntranet_Load);
            this.ResumeLayout(false);

        }
        #endregion

        public frmIntranet(FormsFactory.IntranetFrameworkForm frameworkForm)
        {
            InitializeComponent();
            // If the key or value is missing, this comes back as an empty string, so IndexOf below
            // gives -1 and the designer's default Url stays in place.
            string regKeyPath = this.GetRegistryKeyValue(Registry.LocalMachine, INTRANET_WORKSTATION_REGKEY, KEY_APP_PATH);
            int lastIndexValue = regKeyPath.IndexOf(":\\");
            if (lastIndexValue > 0)
            {
                string urlpath = "res://" + regKeyPath + "\\VALNEVIKToday.dll/home-auto.htm";
                webIntranet.Navigate(urlpath);
            }
        }

        /// <summary>
        /// Returns string.Empty on every handled failure, so callers test for emptiness rather than
        /// null.
        /// </summary>
        internal string GetRegistryKeyValue(RegistryKey registryNameSpace, string key, string valueName)
        {
            string registryValue = string.Empty;
            RegistryKey regKey = this.GetRegistryKey(registryNameSpace, key);
            try
            {
                // A missing key makes regKey null, and a missing value makes GetValue return null.
                // Either way this line throws NullReferenceException, which the last catch turns
                // into a console message.
                registryValue = regKey.GetValue(valueName).ToString();
            }
            catch (System.Security.SecurityException secEx)
            {
                ShowMessage("The user does not have Registry Permission to access information in the registry location " + registryNameSpace.Name + "\\" + key + "\\" + valueName, secEx);
            }
            catch (System.IO.IOException ioEx)
            {
                ShowMessage("The RegistryKey " + registryNameSpace.Name + "\\" + key + "\\" + valueName + " on which this method is being called, is closed (closed keys cannot be accessed).", ioEx);
            }
            catch (ArgumentException argEx)
            {
                ShowMessage("The RegistryKey " + registryNameSpace.Name + "\\" + key + "\\" + valueName + " being manipulated does not exist", argEx);
            }
            catch (NullReferenceException nulEx)
            {
                ShowMessage("The RegistryKey " + registryNameSpace.Name + "\\" + key + "\\" + valueName + " being manipulated does not exist", nulEx);
            }
            return registryValue;
        }

        /// <summary>
        /// OpenSubKey opens the key read-only and returns null when the key does not exist. Callers
        /// must therefore handle a null result as well as the failures caught here.
        /// </summary>
        internal RegistryKey GetRegistryKey(RegistryKey registryNameSpace, string key)
        {
            RegistryKey regKey  = null;

            try
            {
                regKey = registryNameSpace.OpenSubKey(key);
            }
            catch (System.Security.SecurityException secEx)
            {
                ShowMessage("The user does not have Registry Permission to access information in the registry location " + registryNameSpace.Name + "\\" + key, secEx);
            }
            catch (System.IO.IOException ioEx)
            {
                ShowMessage("The RegistryKey " + registryNameSpace.Name + "\\" + key + " on which this method is being called, is closed (closed keys cannot be accessed).", ioEx);
            }
            catch (Exception ex)
            {
                ShowMessage(ex.Message, ex);
            }

            return regKey;
        }
        
        private int _collectionId;
        public int CollectionID
        {
            get
            {
                return _collectionId;
            }
            set
            {
                _collectionId = value;
            }
        }

        /// <summary>
        /// Only the refresh item is wired up. Show is called here, so registration also makes the
        /// form visible.
        /// </summary>
        public SideBarGroups Register()
        {
            SideBarGroups sbGroups = new SideBarGroups("IntranetSideBar");
            sbGroups.RefreshSideBarItem = new SideBarItem(new SideBarCallBack(this.RefreshIntranetCallBack));
            Show();
            return sbGroups;
        }

        internal void ShowMessage(string str)
        {
            Console.WriteLine(str);
        }

        /// <summary>
        /// Writes to the console only; the user sees nothing for registry errors.
        /// </summary>
        internal void ShowMessage(string str, Exception ex)
        {
            Console.WriteLine(str + " Error: " + ex.Message);
        }

        #region ICSSCloseWindow Members

        /// <summary>
        /// Lets the host close the form through its close event; the cancel arguments are not
        /// consulted.
        /// </summary>
        public void CloseForm(object sender, CSSCancelEventArgs e)
        {
            this.Close();
        }

        #endregion

        private void RefreshIntranetCallBack(object sender, SideBarEventArgs e)
        {
            webIntranet.Refresh();
        }

        private void CloseIntranetCallBack(object sender, SideBarEventArgs e)
        {
            this.Close();
        }

        private void frmIntranet_Load(object sender, EventArgs e)
        {
            CheckDMWorkStationInstalled();
        }

        /// <summary>
        /// Returns true only when a workstation build is found and equals this assembly's revision.
        /// Both failure cases show a modal error dialog before returning false.
        /// </summary>
        public static Boolean CheckDMWorkStationInstalled()
        {
            var _return = false;
            // The version of the plug-in assembly is taken as the server version for the
            // comparison.
            var _dmVersion = Assembly.GetExecutingAssembly().GetName().Version;
            var _workStationVersion = OfficeHelper.GetWorkStationInstalled_DMBuildNumber();

            if (_workStationVersion == string.Empty)
            {
                DMMessageBox.ShowErrorMessage("The Document Manager workstation has not been installed. Please speak to your Administrator.");
            }
            else
            {
                if (_workStationVersion != _dmVersion.Revision.ToString())
                {
                    DMMessageBox.ShowErrorMessage(string.Format("The Document Manager workstation version does not match the server version. The server version is {0}.\nPlease speak to your administrator to upgrade your workstation.", _dmVersion.ToString()));
                }
                else
                {
                    _return = true;
                }
            }

            return _return;
        }

    }
}
