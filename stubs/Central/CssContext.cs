// Stand-in for the host program Central: the context of the running host (current login, host, DAL, find, form events).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using VALNEVIK.CSSInterface;

namespace VALNEVIK.CSS
{
    /// <summary>The employee logged in to the host and the database the login uses.</summary>
    public class LoginInfo
    {
        public int EmployeeId { get; set; }
        public string UserName { get; set; }
        public string ConnectionKey { get; set; }
        public string ConnectionString { get; set; }
        public bool IsAOMode { get; set; }

        /// <summary>The address the employee's mail is sent from; empty when none is set up.</summary>
        public string EmailAddress { get; set; }
    }

    public class CssContext
    {
        private static readonly CssContext _instance = new CssContext();

        public static CssContext Instance
        {
            get { return _instance; }
        }

        /// <summary>The running host; null when no host runs.</summary>
        public ICSSHost Host { get; set; }

        private LoginInfo _currentLogin;

        /// <summary>
        /// Set by the program that starts the host once the employee has logged in. As the host
        /// does at login, the employee, user and connection key are kept in the user's settings.
        /// </summary>
        public LoginInfo CurrentLogin
        {
            get { return _currentLogin; }
            set
            {
                _currentLogin = value;
                if (value != null)
                {
                    const string loginKey = @"HKEY_CURRENT_USER\SOFTWARE\VB and VBA Program Settings\CentralConnection\Login";
                    Microsoft.Win32.Registry.SetValue(loginKey, "EmpId", value.EmployeeId.ToString());
                    Microsoft.Win32.Registry.SetValue(loginKey, "User", value.UserName ?? string.Empty);
                    Microsoft.Win32.Registry.SetValue(loginKey, "ConnKey", value.ConnectionKey ?? string.Empty);
                }
            }
        }

        /// <summary>True when an employee is logged in to a database.</summary>
        public bool Login()
        {
            LoginInfo login = CurrentLogin;
            return login != null && login.EmployeeId > 0 && !string.IsNullOrEmpty(login.ConnectionString);
        }

        /// <summary>
        /// The DAL of the database with the given connection key; a null key means the database of
        /// the current login. Null when there is no such login.
        /// </summary>
        public object GetDAL(string connectionKey)
        {
            LoginInfo login = CurrentLogin;
            if (login == null || (connectionKey != null && connectionKey != login.ConnectionKey))
            {
                return null;
            }
            return new VALNEVIK.DAL.DAL(login.ConnectionKey, login.ConnectionString);
        }

        /// <summary>
        /// Lets the user pick a record of the given kind by its id; empty when the user cancels.
        /// </summary>
        public CSSFindResult[] Find(EntityType entityType, bool singleSelection, IWin32Window owner)
        {
            using (Form dialog = new Form())
            {
                Label label = new Label { Text = entityType + " id:", Location = new Point(12, 15), AutoSize = true };
                NumericUpDown idBox = new NumericUpDown { Location = new Point(100, 12), Width = 120, Maximum = int.MaxValue };
                Button okButton = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(64, 48) };
                Button cancelButton = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(148, 48) };
                dialog.Text = "Find " + entityType;
                dialog.ClientSize = new Size(240, 84);
                dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
                dialog.StartPosition = FormStartPosition.CenterParent;
                dialog.Controls.AddRange(new Control[] { label, idBox, okButton, cancelButton });
                dialog.AcceptButton = okButton;
                dialog.CancelButton = cancelButton;

                // The id is read from the text: under Mono a typed number is not always committed to Value.
                int id;
                if (dialog.ShowDialog(owner) != DialogResult.OK || !int.TryParse(idBox.Text, out id) || id <= 0)
                {
                    return new CSSFindResult[0];
                }
                return new[] { new CSSFindResult(id, FindName(entityType, id)) };
            }
        }

        /// <summary>
        /// The name of a found contact or employee, read from the database of the current login;
        /// other records are named by their kind and id.
        /// </summary>
        private string FindName(EntityType entityType, int id)
        {
            string sql = entityType == EntityType.Employee
                ? "select c.fullname from employee e join contact c on c.contactid = e.contactid where e.employeeid = @id"
                : entityType == EntityType.Contact ? "select fullname from contact where contactid = @id" : null;
            if (sql == null)
            {
                return entityType + " " + id;
            }
            return Convert.ToString(((VALNEVIK.DAL.DAL)GetDAL(null)).ExecScalar(sql, "id", id));
        }
    }

    /// <summary>Named form events that plug-ins handle and the host raises.</summary>
    public class CSSFormEventHandler
    {
        private static readonly CSSFormEventHandler _instance = new CSSFormEventHandler();
        private readonly Dictionary<string, EventHandler> _handlers = new Dictionary<string, EventHandler>();

        public static CSSFormEventHandler Instance
        {
            get { return _instance; }
        }

        public void AddHandle(string category, string eventName, EventHandler handler)
        {
            string key = category + "/" + eventName;
            EventHandler handlers;
            _handlers.TryGetValue(key, out handlers);
            _handlers[key] = handlers + handler;
        }

        public void RemoveHandle(string category, string eventName, EventHandler handler)
        {
            string key = category + "/" + eventName;
            EventHandler handlers;
            if (_handlers.TryGetValue(key, out handlers))
            {
                _handlers[key] = handlers - handler;
            }
        }

        /// <summary>True while a handler of the event is added.</summary>
        public bool HasHandlers(string category, string eventName)
        {
            EventHandler handlers;
            return _handlers.TryGetValue(category + "/" + eventName, out handlers) && handlers != null;
        }

        /// <summary>Calls every handler of the event; handlers answer through the property bag of e.</summary>
        public void RaiseEvent(string category, string eventName, object sender, FrameworkEventArgs e)
        {
            EventHandler handlers;
            if (_handlers.TryGetValue(category + "/" + eventName, out handlers) && handlers != null)
            {
                handlers(sender, e);
            }
        }
    }
}
