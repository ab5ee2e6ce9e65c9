// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.Class): makes follow-up tasks for documents. A task is
// one of Central's activity actions (table activityaction) linked to the document version through BOFollowUpTask.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Npgsql;
using VALNEVIK.KM.BO.DMBusiness;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.DM.Collection;

namespace VALNEVIK.KM.UI.CommonUI.DM.Class
{
    public class DMFollowUpController
    {
        private readonly List<FollowUpDocument> _documents = new List<FollowUpDocument>();

        public DMFollowUpController() { }

        public DMFollowUpController(FollowUpDocument document)
        {
            AddDocument(document);
        }

        public void AddDocument(FollowUpDocument document)
        {
            _documents.Add(document);
        }

        /// <summary>Asks for the task's subject and due date and makes one task per document, for the contact.</summary>
        public bool ShowNewTask(int contactId)
        {
            if (_documents.Count == 0)
            {
                return false;
            }
            string subject;
            DateTime dueDate;
            if (!AskTask("Follow up: " + _documents[0].Title, out subject, out dueDate))
            {
                return false;
            }
            try
            {
                foreach (FollowUpDocument document in _documents)
                {
                    int taskId = FollowUpTaskStore.AddTask(contactId, CurrentEmployeeId, subject, dueDate);
                    BOFollowUpTask.AddFollowUpDocLinkInfo(new BePrimaryKey(taskId), document.DocumentId, document.VersionId);
                }
                return true;
            }
            catch (Exception ex)
            {
                ValnevikLog.Error("DMFollowUpController.ShowNewTask: " + ExceptionHelper.GetExceptionDetails(ex));
                DMMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }

        internal static int CurrentEmployeeId
        {
            get { return VALNEVIK.CSS.CssContext.Instance.Host != null ? VALNEVIK.CSS.CssContext.Instance.Host.EmployeeId : 0; }
        }

        internal static bool AskTask(string defaultSubject, out string subject, out DateTime dueDate)
        {
            using (Form form = new Form())
            {
                form.Text = "New Follow Up Task";
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = form.MaximizeBox = false;
                form.ClientSize = new Size(380, 110);
                TextBox txtSubject = new TextBox { Text = defaultSubject, Bounds = new Rectangle(80, 10, 290, 20) };
                DateTimePicker dtDue = new DateTimePicker { Value = DateTime.Today.AddDays(7), Format = DateTimePickerFormat.Short, Bounds = new Rectangle(80, 40, 120, 20) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(210, 75, 75, 25) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(295, 75, 75, 25) };
                form.Controls.AddRange(new Control[] { new Label { Text = "Subject", Bounds = new Rectangle(10, 13, 65, 20) }, txtSubject,
                    new Label { Text = "Due date", Bounds = new Rectangle(10, 43, 65, 20) }, dtDue, ok, cancel });
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                bool accepted = form.ShowDialog() == DialogResult.OK && txtSubject.Text.Trim().Length > 0;
                subject = txtSubject.Text.Trim();
                dueDate = dtDue.Value.Date;
                return accepted;
            }
        }
    }

    /// <summary>Central's follow-up tasks (activity actions) linked to documents.</summary>
    internal static class FollowUpTaskStore
    {
        private static NpgsqlConnection Open()
        {
            NpgsqlConnection conn = new NpgsqlConnection(BoInit.DMConnectionString);
            conn.Open();
            return conn;
        }

        public static int AddTask(int contactId, int employeeId, string subject, DateTime dueDate)
        {
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = new NpgsqlCommand(
                "insert into activityaction (contactid, employeeid, subject, duedate) values (@contactid, @employeeid, @subject, @duedate) returning activityactionid", conn))
            {
                cmd.Parameters.AddWithValue("contactid", contactId > 0 ? (object)contactId : DBNull.Value);
                cmd.Parameters.AddWithValue("employeeid", employeeId > 0 ? (object)employeeId : DBNull.Value);
                cmd.Parameters.AddWithValue("subject", subject);
                cmd.Parameters.AddWithValue("duedate", dueDate);
                return Convert.ToInt32(cmd.ExecuteScalar());
            }
        }

        /// <summary>The tasks linked to the document (any version), with who they are for.</summary>
        public static DataTable GetTasksForDocument(int documentId)
        {
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = new NpgsqlCommand(
                "select a.activityactionid as \"TaskId\", l.versionid as \"Version\", a.subject as \"Subject\", a.duedate as \"DueDate\", " +
                "a.completed as \"Completed\", c.fullname as \"Employee\" from dm_followupdoclink l " +
                "join activityaction a on a.activityactionid = l.activityactionid " +
                "left join employee e on e.employeeid = a.employeeid left join contact c on c.contactid = e.contactid " +
                "where l.documentid = @documentid order by a.duedate", conn))
            {
                cmd.Parameters.AddWithValue("documentid", documentId);
                DataTable table = new DataTable("Tasks");
                using (NpgsqlDataReader reader = cmd.ExecuteReader())
                {
                    table.Load(reader);
                }
                return table;
            }
        }

        public static void DeleteTask(int taskId)
        {
            BOFollowUpTask.DeleteFollowUpDocLinkInfo(new BePrimaryKey(taskId));
            using (NpgsqlConnection conn = Open())
            using (NpgsqlCommand cmd = new NpgsqlCommand("delete from activityaction where activityactionid = @id", conn))
            {
                cmd.Parameters.AddWithValue("id", taskId);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
