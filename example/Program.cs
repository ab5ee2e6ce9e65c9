// The host's part in starting the plug-in, as Central does it: log in, start the applet, add its
// menus, toolbar and sidebars, and open the screen or record named on the command line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VALNEVIK.CSS;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.UI.DMCentralPlugIn;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;

namespace DMExample
{
    public static class Program
    {
        /// <summary>Reads the Key=Value lines of the settings file; lines starting with # are comments.</summary>
        public static Dictionary<string, string> ReadSettings(string path)
        {
            return File.ReadAllLines(path)
                .Where(line => line.Contains("=") && !line.TrimStart().StartsWith("#"))
                .ToDictionary(line => line.Substring(0, line.IndexOf('=')).Trim(), line => line.Substring(line.IndexOf('=') + 1).Trim());
        }

        /// <summary>Logs the settings' employee in to the host stand-in and returns the host.</summary>
        public static CentralHost LogIn(string settingsPath)
        {
            Dictionary<string, string> settings = ReadSettings(settingsPath);
            CssContext.Instance.CurrentLogin = new LoginInfo
            {
                ConnectionKey = settings["ConnectionKey"],
                ConnectionString = settings["ConnectionString"],
                EmployeeId = int.Parse(settings["EmployeeId"]),
                UserName = settings["UserName"]
            };
            CentralHost host = new CentralHost();
            host.LoginWithMyValnevik = settings.ContainsKey("LoginWithMyValnevik") && settings["LoginWithMyValnevik"] == "1";
            CssContext.Instance.Host = host;
            return host;
        }

        [STAThread]
        public static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            CentralHost host = LogIn(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dm.settings"));

            DMApplet applet = new DMApplet();
            applet.RaiseLogIn();
            host.AddMenus(new DMMenus());
            host.AddToolBarItems(new DMToolBarButtons());
            foreach (CSSTabSideBarItems sideBar in new CSSTabSideBarItems[] { new DMClientSidebars(), new FindCotactSideBars() })
            {
                host.AddTabSideBarItems(sideBar, new PropertyBag { AvailableArea = sideBar.Area });
            }

            // Central opens the home page at login; a screen named on the command line opens beside it.
            IAddonStandardHomepage homePage = new MyDocumentsHomePage();
            if (homePage.HasPermission)
            {
                host.Register(homePage.MetaForm);
            }
            if (args.Length > 0)
            {
                // A contact, client, employee or assignment and its id, e.g. "Employee 1", opens that record's screen.
                EntityType entityType;
                if (Enum.TryParse(args[0], out entityType))
                {
                    host.OpenRecord(entityType, int.Parse(args[1]));
                }
                else
                {
                    Type formType = typeof(DMApplet).Assembly.GetTypes().First(t => t.Name == args[0] && typeof(FrameworkForm).IsAssignableFrom(t));
                    // Further arguments are the screen's keys (a number is a record id) or texts, e.g. a document id.
                    object[] values = args.Skip(1).Select(a => { int id; return int.TryParse(a, out id) ? (object)new BePrimaryKey(id) : a; }).ToArray();
                    host.Register((FrameworkForm)Activator.CreateInstance(formType, values));
                }
            }

            host.Window.FormClosed += (sender, e) =>
            {
                applet.RaiseLogOut();
                applet.RaiseShutDown();
            };
            Application.Run(host.Window);
        }
    }
}
