// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.WinForm): lists a document's follow-up tasks and adds or deletes one.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.DM.Class;

namespace VALNEVIK.KM.UI.CommonUI.DM.WinForm
{
    public class FollowUpTaskListForDocForm : Form
    {
        private readonly BePrimaryKey _docId;
        private readonly BePrimaryKey _verId;
        private readonly string _docTitle;
        private readonly DataGridView _grid = new DataGridView();

        public FollowUpTaskListForDocForm(BePrimaryKey docId, BePrimaryKey verId, string docTitle)
        {
            _docId = docId;
            _verId = verId;
            _docTitle = docTitle;
            Text = "Follow Up Tasks - " + docTitle;
            Size = new Size(600, 400);
            _grid.Dock = DockStyle.Fill;
            _grid.ReadOnly = true;
            _grid.AllowUserToAddRows = false;
            _grid.RowHeadersVisible = false;
            _grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            _grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 32 };
            Button add = new Button { Text = "Add Task" };
            add.Click += delegate { AddFollowUpTask(); };
            Button delete = new Button { Text = "Delete Task" };
            delete.Click += delegate { DeleteSelectedFollowUpTask(); };
            buttons.Controls.Add(add);
            buttons.Controls.Add(delete);
            Controls.Add(_grid);
            Controls.Add(buttons);
            Load += delegate { RefreshFollowUpTaskList(); };
        }

        public void RefreshFollowUpTaskList()
        {
            try
            {
                _grid.DataSource = FollowUpTaskStore.GetTasksForDocument(_docId.ToInt());
                if (_grid.Columns.Contains("TaskId")) _grid.Columns["TaskId"].Visible = false;
            }
            catch (Exception ex)
            {
                ValnevikLog.Error("FollowUpTaskListForDocForm.RefreshFollowUpTaskList: " + ExceptionHelper.GetExceptionDetails(ex));
                DMMessageBox.ShowErrorMessage(this, ex.Message);
            }
        }

        public void AddFollowUpTask()
        {
            DMDocument doc = new DMDocument(_docId);
            DMFollowUpController controller = new DMFollowUpController(
                new VALNEVIK.KM.UI.CommonUI.DM.Collection.FollowUpDocument(_docId, _verId, doc.FileNoteHeaderId, string.Empty, _docTitle));
            if (controller.ShowNewTask(doc.CentralContactId.IsNull() ? 0 : doc.CentralContactId.ToInt()))
            {
                RefreshFollowUpTaskList();
            }
        }

        public void DeleteSelectedFollowUpTask()
        {
            if (_grid.CurrentRow == null)
            {
                DMMessageBox.ShowWarningMessage(this, "Please select a task.");
                return;
            }
            if (DMMessageBox.ShowYesNoMessage(this, "Delete the selected follow up task?") != DialogResult.Yes)
            {
                return;
            }
            try
            {
                FollowUpTaskStore.DeleteTask(Convert.ToInt32(((DataRowView)_grid.CurrentRow.DataBoundItem)["TaskId"]));
            }
            catch (Exception ex)
            {
                DMMessageBox.ShowErrorMessage(this, ex.Message);
            }
            RefreshFollowUpTaskList();
        }
    }
}
