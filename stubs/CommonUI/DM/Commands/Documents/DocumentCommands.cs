// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.Commands.Documents): the document commands (check out,
// check in, undo check out, checked-out info, export, properties, audit history), each done through DocumentManager.
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Npgsql;
using VALNEVIK.KM.BO.DMBusiness;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;

namespace VALNEVIK.KM.UI.CommonUI.DM.Commands.Documents
{
    internal static class CommandHelper
    {
        public static BePrimaryKey CurrentEmployee
        {
            get { return new BePrimaryKey(VALNEVIK.CSS.CssContext.Instance.Host != null ? VALNEVIK.CSS.CssContext.Instance.Host.EmployeeId : 0); }
        }

        public static bool Run(Form parentForm, string what, Func<bool> action)
        {
            try
            {
                return action();
            }
            catch (Exception ex)
            {
                ValnevikLog.Error(what + ": " + ExceptionHelper.GetExceptionDetails(ex));
                DMMessageBox.ShowErrorMessage(parentForm, ex.Message);
                return false;
            }
        }
    }

    public static class Cmd_CheckOutDocument
    {
        /// <summary>Checks the version out to the employee's check-out folder.</summary>
        public static bool Execute(Form parentForm, BePrimaryKey docId, BePrimaryKey versionId, BePrimaryKey employeeId, bool isFileNote)
        {
            if (isFileNote)
            {
                DMMessageBox.ShowMessage("A file note is edited in its own window and cannot be checked out.");
                return false;
            }
            return CommandHelper.Run(parentForm, "Cmd_CheckOutDocument", delegate
            {
                string fileName = string.Empty;
                bool success = DocumentManager.Document_CheckOut(docId, versionId, employeeId, string.Empty, ref fileName, false);
                if (success) DMAuditTrail.AddAuditTrail(docId, versionId, "Check Out");
                return success;
            });
        }
    }

    public static class Cmd_CheckInDocument
    {
        public static bool Execute(Form parentForm, BePrimaryKey docId, BePrimaryKey versionId, BePrimaryKey employeeId)
        {
            return Execute(parentForm, docId, versionId, employeeId, false);
        }

        /// <summary>Checks in the file from where the version was checked out to.</summary>
        public static bool Execute(Form parentForm, BePrimaryKey docId, BePrimaryKey versionId, BePrimaryKey employeeId, bool isFileNote)
        {
            return CommandHelper.Run(parentForm, "Cmd_CheckInDocument", delegate
            {
                DocumentVersionInfo info = DocumentManager.Document_GetCheckOutInfo(docId, versionId);
                if (info.CheckedOutById.IsNull())
                {
                    DMMessageBox.ShowMessage("The document is not checked out.");
                    return false;
                }
                bool success = DocumentManager.TryCheckIn(docId, versionId, employeeId, info.CheckedOutLocation);
                if (success) DMAuditTrail.AddAuditTrail(docId, versionId, DMAuditTrail.Activity_Check_In_Replace_Original);
                return success;
            });
        }
    }

    public static class Cmd_UndoCheckOut
    {
        public static bool Execute(Form parentForm, BePrimaryKey docId, BePrimaryKey versionId, BePrimaryKey employeeId)
        {
            return Execute(parentForm, docId, versionId, employeeId, false);
        }

        public static bool Execute(Form parentForm, BePrimaryKey docId, BePrimaryKey versionId, BePrimaryKey employeeId, bool isFileNote)
        {
            if (DMMessageBox.ShowYesNoMessage(parentForm, "Undo the check out? Changes made to the checked out file will not be kept.") != DialogResult.Yes)
            {
                return false;
            }
            return CommandHelper.Run(parentForm, "Cmd_UndoCheckOut", delegate
            {
                bool success = DocumentManager.Document_UndoCheckOut(docId, versionId, employeeId);
                if (success) DMAuditTrail.AddAuditTrail(docId, versionId, DMAuditTrail.Activity_Undo_Checkout);
                return success;
            });
        }
    }

    public static class Cmd_CheckedOutInfo
    {
        public static void Execute(BePrimaryKey docId, BePrimaryKey versionId)
        {
            Execute(docId, versionId, false);
        }

        /// <summary>Shows who has the version checked out, since when, where and on which machine.</summary>
        public static void Execute(BePrimaryKey docId, BePrimaryKey versionId, bool isFileNote)
        {
            CommandHelper.Run(null, "Cmd_CheckedOutInfo", delegate
            {
                DocumentVersionInfo info = DocumentManager.Document_GetCheckOutInfo(docId, versionId);
                if (info.CheckedOutById.IsNull())
                {
                    DMMessageBox.ShowMessage("The document is not checked out.");
                    return false;
                }
                DMMessageBox.ShowMessage(string.Format("Reference: {0}\nChecked out by: {1}\nChecked out at: {2}\nLocation: {3}\nMachine: {4}",
                    DMDocument.MakeReferenceNumber(docId, versionId), new CentralEmployee(info.CheckedOutById).DisplayName,
                    info.CheckedOutTime, info.CheckedOutLocation, info.CheckedOutMachine));
                return true;
            });
        }
    }

    public static class Cmd_ExportDocument
    {
        public static bool Execute(Form parentForm, BePrimaryKey docId, BePrimaryKey versionId)
        {
            return Execute(parentForm, docId, versionId, CommandHelper.CurrentEmployee, false);
        }

        /// <summary>Saves a copy of the version, named after its title and reference, in a folder the user picks.</summary>
        public static bool Execute(Form parentForm, BePrimaryKey docId, BePrimaryKey versionId, BePrimaryKey employeeId, bool isFileNote)
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { Description = "Export the document to" })
            {
                if (dialog.ShowDialog(parentForm) != DialogResult.OK)
                {
                    return false;
                }
                return CommandHelper.Run(parentForm, "Cmd_ExportDocument", delegate
                {
                    string title = new DMDocument(docId).Title;
                    foreach (char c in System.IO.Path.GetInvalidFileNameChars()) title = title.Replace(c, '_');
                    string fileName = string.Empty;
                    bool success = DocumentManager.Document_Export(docId, versionId, dialog.SelectedPath, title, ref fileName);
                    if (success)
                    {
                        DMAuditTrail.AddAuditTrail(docId, versionId, "Export");
                        DMMessageBox.ShowMessage("The document was exported to " + fileName);
                    }
                    return success;
                });
            }
        }
    }

    public static class Cmd_DocumentProperties
    {
        /// <summary>Shows the version's properties and lets the title be changed; true when it was saved.</summary>
        public static bool Execute(BePrimaryKey docId, BePrimaryKey versionId)
        {
            return CommandHelper.Run(null, "Cmd_DocumentProperties", delegate
            {
                DMDocument doc = new DMDocument(docId);
                DocumentVersionInfo info = doc.GetVersionInfo(versionId);
                using (Form form = new Form())
                {
                    form.Text = "Document Properties - " + DMDocument.MakeReferenceNumber(docId, versionId);
                    form.FormBorderStyle = FormBorderStyle.FixedDialog;
                    form.StartPosition = FormStartPosition.CenterParent;
                    form.MinimizeBox = form.MaximizeBox = false;
                    form.ClientSize = new Size(420, 230);
                    TextBox title = new TextBox { Text = doc.Title, Bounds = new Rectangle(100, 10, 310, 20) };
                    TextBox details = new TextBox
                    {
                        Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Bounds = new Rectangle(10, 40, 400, 145),
                        Text = string.Format("File: {0}\r\nCreated: {1} by {2}\r\nModified: {3}\r\nStatus: {4}\r\nApproval required: {5}\r\nApplication: {6}",
                            info.FileName, info.DateCreated, info.CreatedByName, info.DateModified, info.DocumentStatus.Description,
                            info.IsApprovalRequired, doc.Application.ApplicationString)
                    };
                    Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(250, 195, 75, 25) };
                    Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(335, 195, 75, 25) };
                    form.Controls.AddRange(new Control[] { new Label { Text = "Title", Bounds = new Rectangle(10, 13, 85, 20) }, title, details, ok, cancel });
                    form.AcceptButton = ok;
                    form.CancelButton = cancel;
                    if (form.ShowDialog() != DialogResult.OK || title.Text.Trim() == doc.Title || title.Text.Trim().Length == 0)
                    {
                        return false;
                    }
                    string previousTitle = doc.Title;
                    doc.Title = title.Text.Trim();
                    doc.UpdateDocument();
                    DMAuditTrail.AddAuditTrail(docId, versionId, DMAuditTrail.Activity_Title, Central.Instance.LoginEmployeeKey, DateTime.Now, previousTitle, doc.Title);
                    return true;
                }
            });
        }
    }

    public static class Cmd_DocumentAuditHistory
    {
        /// <summary>Lists the document's audit trail.</summary>
        public static void Execute(BePrimaryKey docId)
        {
            CommandHelper.Run(null, "Cmd_DocumentAuditHistory", delegate
            {
                DataTable table = new DataTable("AuditTrail");
                using (NpgsqlConnection conn = new NpgsqlConnection(BoInit.DMConnectionString))
                using (NpgsqlCommand cmd = new NpgsqlCommand(
                    "select t.datechanged as \"Date\", t.versionid as \"Version\", a.activity as \"Activity\", c.fullname as \"Changed By\", " +
                    "t.prevvalue as \"Previous\", t.newvalue as \"New\" from dm_audittrail t join dm_audittype a on a.audittypeid = t.audittypeid " +
                    "left join employee e on e.employeeid = t.changedby left join contact c on c.contactid = e.contactid " +
                    "where t.documentid = @documentid order by t.datechanged desc", conn))
                {
                    conn.Open();
                    cmd.Parameters.AddWithValue("documentid", docId.ToInt());
                    using (NpgsqlDataReader reader = cmd.ExecuteReader())
                    {
                        table.Load(reader);
                    }
                }
                using (Form form = new Form { Text = "Audit History - " + new DMDocument(docId).Title, Size = new Size(700, 400), StartPosition = FormStartPosition.CenterParent })
                {
                    form.Controls.Add(new DataGridView
                    {
                        Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false,
                        AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill, DataSource = table
                    });
                    form.ShowDialog();
                }
                return true;
            });
        }
    }
}
