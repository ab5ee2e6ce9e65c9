// Stand-in for the maker's import program KMShareIt.exe, which the plug-in starts from the program's folder
// (Cmd_ImportDocument, with -C<contact id> when a contact is known): sets up the business layer, asks for the
// contact through the host's find when none is given, lets the user pick the files, a filing cabinet and a
// document type (ImportForm), stores each file as a new document of the contact, then exits.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VALNEVIK.CSS;
using VALNEVIK.KM.BO.DMBusiness;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.FileStore;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;

namespace KMShareIt
{
    public static class Program
    {
        [STAThread]
        public static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            if (!Connect())
            {
                DMMessageBox.ShowErrorMessage("Cannot connect to the Document Manager database.");
                return 1;
            }

            BePrimaryKey contactId = BePrimaryKey.NULL_PRIMARY_KEY;
            int id;
            foreach (string arg in args)
            {
                if (arg.StartsWith("-C") && int.TryParse(arg.Substring(2), out id))
                {
                    contactId = new BePrimaryKey(id);
                }
            }
            if (contactId.IsNull())
            {
                // As the add-document dialog does: the contact is chosen through the host's find.
                id = Central.Instance.FindContact();
                if (id <= 0)
                {
                    return 0;
                }
                contactId = new BePrimaryKey(id);
            }

            using (ImportForm form = new ImportForm(contactId))
            {
                form.ShowDialog();
            }
            return 0;
        }

        /// <summary>
        /// Sets the business layer up as it is set up outside Central: on the database and login of the start
        /// program's dm.settings when it lies beside this program, otherwise on Central's current database.
        /// </summary>
        private static bool Connect()
        {
            string connectionString;
            string settingsFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "dm.settings");
            if (File.Exists(settingsFile))
            {
                Dictionary<string, string> settings = File.ReadAllLines(settingsFile)
                    .Where(line => line.Contains("=") && !line.TrimStart().StartsWith("#"))
                    .ToDictionary(line => line.Substring(0, line.IndexOf('=')).Trim(), line => line.Substring(line.IndexOf('=') + 1).Trim());
                CssContext.Instance.CurrentLogin = new LoginInfo
                {
                    ConnectionKey = settings["ConnectionKey"],
                    ConnectionString = settings["ConnectionString"],
                    EmployeeId = int.Parse(settings["EmployeeId"]),
                    UserName = settings["UserName"]
                };
                connectionString = settings["ConnectionString"];
            }
            else
            {
                connectionString = Central.Instance.CurrentDbConnection;
            }
            return BoInit.Init(connectionString, Path.Combine(DMFile.GetUserDataAppLocation(), "DMError.log"));
        }
    }
}
