/*
 * Registers the DocumentManager entries in the host's main menu and handles their clicks. The
 * constructor sets ProductName and adds the Maintenance > Sub-Documents items only when the DM
 * licence is acquired. PluginMenuClicked switches on the clicked key and either registers a new
 * framework form with the host or, for the three maintenance keys, first checks a DMTask
 * permission and shows a warning if it is refused. The intranet item starts an external admin
 * program instead of opening a form. Keys that no case matches are ignored.
 */
using System;
using System.Diagnostics;
using System.IO;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;

using VALNEVIK.CSS;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Classes
{
    /// <summary>
    /// Create the DocumentManager menu.
    /// </summary>
    public class DMMenus : CSSMenus
    {
        /// <summary>
        /// Executable name that is joined to the intranet workstation folder when the Intranet item
        /// is clicked.
        /// </summary>
        private const string ADMIN_CONFIG_EXE = "AdminConfigurations.exe";
        /// <summary>
        /// Command-line argument passed to that executable.
        /// </summary>
        private const string INTRANETADMIN_PARAMETER = "-DDMCALLED";

        /// <summary>
        /// Set the ProductName = "DocumentManager" that has 
        /// AddInProducts to activate the plugin.
        /// It's similar to producOwnedState.PracticePlugin="false" order="1" 
        /// displayName="Document Manager" productName="DocumentManager" 
        /// in the Flags.config of the AF.SMAL directory.
        /// </summary>
        public DMMenus()
        {
            ///Check the license by calling IsDmLicenceAcquired.
            if (LicenceController.IsDmLicenceAcquired)
            {
                // Set only inside the licence check, so an unlicensed host gets neither the
                // product name nor the maintenance items.
                base.ProductName = "DocumentManager";
                //add here only such items as those that would be hidden when there is no license
                AddMaintenanceMenuItems();
            }
            
            
        }

        /// <summary>
        /// Add the Document menu.
        /// </summary>
        private void CreateDocumentMenuItems()
        {
#pragma warning disable 0618
            CSSMenuItem menu = Add("mnuDocManager", Resources.Menu_Document, CSSMenus.MenuItemType.Menu);
#pragma warning restore 0618

            menu.Add("mnuMainAreaForm", Resources.strAnalyseDocs, CSSMenuItem.MenuItemType.Command);
            menu.Add("mnuFullTextSearch", Resources.strFindDocs, CSSMenuItem.MenuItemType.Command);
        }

        /// <summary>
        /// Adds the Maintenance menu and menu items that the user needs 
        /// to install as admin.
        /// </summary>
        private void AddMaintenanceMenuItems()
        {
#pragma warning disable 0618
            // Both the Maintenance menu and its Sub-Documents submenu are given empty captions
            // here.
            CSSMenuItem menu = Add("mnuMaintenance", string.Empty, CSSMenus.MenuItemType.Menu);
            CSSMenuItem subDocManuMenu = menu.Add("Sub-Documents", string.Empty, CSSMenuItem.MenuItemType.Menu);
#pragma warning restore 0618

            CSSMenuItem setupScreenMenu = subDocManuMenu.Add("mnuGlobalSettings", Resources.MenuItem_GlobalSettings, CSSMenuItem.MenuItemType.Command);
            // Position 0 places Global Settings first in the submenu; the other two items keep
            // their default positions.
            setupScreenMenu.Position = 0;
            // MapScreenShot, MapIcon and MapText give each maintenance item a picture, an icon and
            // a caption, with the images loaded by file name from the assembly.
            setupScreenMenu.MapScreenShot = DMCentralDefine.GetAssembyImage("Document Manager Setup Page.png");
            setupScreenMenu.MapIcon = DMCentralDefine.GetAssembyImage("Document Manager setup.png");
            setupScreenMenu.MapText = Resources.MenuItem_GlobalSettings;

            CSSMenuItem migrationMenu = subDocManuMenu.Add("mnuDMDocumentMigration", Resources.MenuItem_Document_Migration, CSSMenuItem.MenuItemType.Command);
            migrationMenu.MapScreenShot = DMCentralDefine.GetAssembyImage("Document Manager migration Page.png");
            migrationMenu.MapIcon = DMCentralDefine.GetAssembyImage("Document Manager migration.png");
            migrationMenu.MapText = Resources.MenuItem_Document_Migration;

            CSSMenuItem intranetMenu = subDocManuMenu.Add("mnuIntranet", Resources.MenuItem_Intranet, CSSMenuItem.MenuItemType.Command);
            intranetMenu.MapScreenShot = DMCentralDefine.GetAssembyImage("Intrat Admin Page.png");
            intranetMenu.MapIcon = DMCentralDefine.GetAssembyImage("Intrat Admin.png");
            intranetMenu.MapText = Resources.MenuItem_Intranet;
        }
        /// <summary>
        /// Response when menu items are clicked.
        /// </summary>
        /// <param name="sender">Event sender</param>
        /// <param name="e">Event parameter</param>
        public override void PluginMenuClicked(object sender, MenuEventArgs e)
        {
            // Keys here are the ones passed to Add when the menus were built. Each form case
            // constructs a new form instance and hands it to the host through Register.
            switch (e.Key)
            {
                case "mnuMainAreaForm":
                    {
                        DMMainFrameworkForm dmMainForm = new DMMainFrameworkForm();
                        CssContext.Instance.Host.Register(dmMainForm);
                    }
                    break;

                case "mnuFullTextSearch":
                    {
                        DMFullTextSearchFrameworkForm dmForm = new DMFullTextSearchFrameworkForm();
                        CssContext.Instance.Host.Register(dmForm);
                    }
                    break;

                case "mnuIntranet":
                    // Permission is checked at click time, not when the menu is built, so the item
                    // stays visible to users who lack it and they get a warning instead.
                    bool isIntranetAllowed = DMSecurity.HasPermission(DMTask.IntranetAdminMenu);

                    if (isIntranetAllowed)
                    {
                        string intranetFolder = RuntimeHelper.GetIntranetWorkstationFolder();
                        // EnableRaisingEvents is false, so no Exited event is raised; the program
                        // is started and not waited on.
                        Process process = new Process
                                              {
                                                  EnableRaisingEvents = false,
                                                  StartInfo =
                                                      {
                                                          FileName = Path.Combine(intranetFolder, ADMIN_CONFIG_EXE),
                                                          Arguments = INTRANETADMIN_PARAMETER
                                                      }
                                              };
                        // Starts the admin program and returns at once, leaving it to run on its
                        // own.
                        process.Start();

                    }
                    else
                    {
                        // The same warning resource is shown for all three refused maintenance
                        // items.
                        DMMessageBox.ShowWarningMessage(Resources.MSG_MaintenanceMenuNotAllowed);
                    }

                    break;

                case "mnuGlobalSettings":
                    // Global Settings is gated by the DocumentManagerSetupMenu task.
                    bool isGlobalSettingsAllowed = DMSecurity.HasPermission(DMTask.DocumentManagerSetupMenu);

                    if (isGlobalSettingsAllowed)
                    {
                        DMGlobalSettingsFrameworkForm dmForm = new DMGlobalSettingsFrameworkForm();
                        CssContext.Instance.Host.Register(dmForm);
                    }
                    else
                    {
                        DMMessageBox.ShowWarningMessage(Resources.MSG_MaintenanceMenuNotAllowed);
                    }

                    break;

                case "mnuDMDocumentMigration":
                    // Migration is gated by the DocumentMigrationMenu task.
                    bool isMigrationAllowed = DMSecurity.HasPermission(DMTask.DocumentMigrationMenu);

                    if (isMigrationAllowed)
                    {
                        DMDocumentMigrationFrameworkForm dmForm = new DMDocumentMigrationFrameworkForm();
                        CssContext.Instance.Host.Register(dmForm);
                    }
                    else
                    {
                        DMMessageBox.ShowWarningMessage(Resources.MSG_MaintenanceMenuNotAllowed);
                    }

                    break;
            }
        }
    }
}
