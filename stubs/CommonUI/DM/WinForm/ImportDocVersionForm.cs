// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.WinForm): imports a file the user picks as a new
// version of a document through DocumentManager.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;

namespace VALNEVIK.KM.UI.CommonUI.DM.WinForm
{
    public class ImportDocVersionForm : Form
    {
        private readonly TextBox txtFileName = new TextBox { Name = "txtFileName", Location = new Point(12, 32), Width = 380 };

        public ImportDocVersionForm()
        {
            Text = "Import New Version";
            ClientSize = new Size(440, 110);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            DocumentId = BePrimaryKey.NULL_PRIMARY_KEY;
            EmployeeLoginId = BePrimaryKey.NULL_PRIMARY_KEY;
            Button browse = new Button { Text = "...", Location = new Point(398, 30), Width = 30 };
            browse.Click += delegate
            {
                using (OpenFileDialog dialog = new OpenFileDialog { Title = "Select the file of the new version" })
                {
                    if (dialog.ShowDialog(this) == DialogResult.OK) txtFileName.Text = dialog.FileName;
                }
            };
            Button ok = new Button { Text = "Import", Location = new Point(272, 72) };
            Button cancel = new Button { Text = "Cancel", Location = new Point(353, 72), DialogResult = DialogResult.Cancel };
            ok.Click += delegate { ImportFile(); };
            Controls.Add(new Label { Text = "File:", Location = new Point(12, 12), AutoSize = true });
            Controls.Add(txtFileName);
            Controls.Add(browse);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public BePrimaryKey DocumentId { get; set; }
        public BePrimaryKey EmployeeLoginId { get; set; }

        private void ImportFile()
        {
            string fileName = txtFileName.Text.Trim();
            if (!File.Exists(fileName))
            {
                DMMessageBox.ShowWarningMessage(this, "Please select an existing file.");
                return;
            }
            try
            {
                if (DocumentManager.Document_Import_AsNewVersion(DocumentId, EmployeeLoginId, EmployeeLoginId, fileName))
                {
                    DMAuditTrail.AddAuditTrail(DocumentId.ToInt(), new DMDocument(DocumentId).MaxVersion, DMAuditTrail.Activity_New_Version);
                    DialogResult = DialogResult.OK;
                }
            }
            catch (Exception ex)
            {
                ValnevikLog.Error("ImportDocVersionForm.ImportFile: " + ExceptionHelper.GetExceptionDetails(ex));
                DMMessageBox.ShowErrorMessage(this, ex.Message);
            }
        }
    }
}
