// Stand-in for the maker's import program KMShareIt.exe: its one window. The user picks one or more files, a filing
// cabinet and a document type; each file is stored as a new document of the contact as the add-document flow stores
// a file (DocumentManager.CopyFile into the file store, then DMDocument.AddNewDocumentToDB).
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;

namespace KMShareIt
{
    public class ImportForm : Form
    {
        private readonly BePrimaryKey _contactId;
        private readonly BePrimaryKey _employeeId = Central.Instance.LoginEmployeeKey;
        private readonly ListBox lstFiles = new ListBox { Location = new Point(110, 42), Size = new Size(270, 96), HorizontalScrollbar = true };
        private readonly ComboBox cmbFilingCabinet = new ComboBox { Location = new Point(110, 178), Width = 270, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox cmbDocumentType = new ComboBox { Location = new Point(110, 208), Width = 270, DropDownStyle = ComboBoxStyle.DropDownList };

        public ImportForm(BePrimaryKey contactId)
        {
            _contactId = contactId;
            Text = "Import Document(s)";
            ClientSize = new Size(395, 276);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = MaximizeBox = false;

            int defaultFilingCabinetId = 0;
            DMGetFilingCabAllTDSet cabinets = DMGetFilingCabAllTDSet.GetDMFilingCabinetListAll(_employeeId, false, false, ref defaultFilingCabinetId);
            cmbFilingCabinet.DisplayMember = DMGetFilingCabAllTDSet.COL_Name;
            cmbFilingCabinet.ValueMember = DMGetFilingCabAllTDSet.COL_FilingCabinetId;
            cmbFilingCabinet.DataSource = cabinets.dtGetFilingCabAll;
            DataView documentTypes = new DataView(DocumentTypesTDSet.GetDocumentTypes().DocumentTypes);
            documentTypes.RowFilter = DocumentTypesTDSet.COL_b_active + " = true";
            cmbDocumentType.DisplayMember = DocumentTypesTDSet.COL_vc_description;
            cmbDocumentType.ValueMember = DocumentTypesTDSet.COL_id;
            cmbDocumentType.DataSource = documentTypes;
            Load += delegate { if (defaultFilingCabinetId > 0) cmbFilingCabinet.SelectedValue = defaultFilingCabinetId; }; // once the list is bound

            Button addFiles = new Button { Text = "Add Files...", Location = new Point(110, 144), Width = 100 };
            addFiles.Click += delegate { AddFiles(); };
            Button import = new Button { Text = "Import", Location = new Point(224, 242) };
            import.Click += delegate { Import(); };
            Button cancel = new Button { Text = "Cancel", Location = new Point(305, 242), DialogResult = DialogResult.Cancel };
            Controls.Add(new Label { Text = "Contact", Location = new Point(12, 15), AutoSize = true });
            Controls.Add(new Label { Text = CentralContact.GetContactNameWithCode(contactId), Location = new Point(110, 15), AutoSize = true });
            Controls.Add(new Label { Text = "Files", Location = new Point(12, 45), AutoSize = true });
            Controls.Add(lstFiles);
            Controls.Add(addFiles);
            Controls.Add(new Label { Text = "Filing Cabinet", Location = new Point(12, 181), AutoSize = true });
            Controls.Add(cmbFilingCabinet);
            Controls.Add(new Label { Text = "Document Type", Location = new Point(12, 211), AutoSize = true });
            Controls.Add(cmbDocumentType);
            Controls.Add(import);
            Controls.Add(cancel);
            AcceptButton = import;
            CancelButton = cancel;
        }

        private void AddFiles()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true, Title = "Pick the files to import" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    lstFiles.Items.AddRange(dialog.FileNames);
                }
            }
        }

        /// <summary>Stores each picked file as a new document of the contact; a stored file leaves the list.</summary>
        private void Import()
        {
            if (lstFiles.Items.Count == 0 || cmbFilingCabinet.SelectedValue == null || cmbDocumentType.SelectedValue == null)
            {
                DMMessageBox.ShowWarningMessage(this, "Please pick one or more files, a filing cabinet and a document type.");
                return;
            }
            BePrimaryKey filingCabinetId = new BePrimaryKey(Convert.ToInt32(cmbFilingCabinet.SelectedValue));
            BePrimaryKey documentTypeId = new BePrimaryKey(Convert.ToInt32(cmbDocumentType.SelectedValue));
            try
            {
                if (!DMSecurity.GetFilingCabinetSecurityForEmployee(_employeeId, filingCabinetId).CanCreate)
                {
                    DMMessageBox.ShowWarningMessage(this, "You have no right to create documents in this filing cabinet.");
                    return;
                }
                FilingCabinetExtraFieldsTDSet extraValues = FilingCabinetExtraFieldsTDSet.GetLinkedExtraFields(filingCabinetId);
                extraValues.SetDefaultValues();

                while (lstFiles.Items.Count > 0)
                {
                    string localFile = (string)lstFiles.Items[0];
                    string storeFileName = Guid.NewGuid().ToString() + Path.GetExtension(localFile);
                    string subPath = string.Empty;
                    if (!DocumentManager.CopyFile(localFile, storeFileName, ref subPath)) return;

                    DMDocument document = new DMDocument();
                    document.Title = Path.GetFileNameWithoutExtension(localFile);
                    document.FilingCabinetId = filingCabinetId;
                    document.CentralContactId = _contactId;
                    document.CentralAssignmentId = BePrimaryKey.NULL_PRIMARY_KEY;
                    document.DocumentTypeId = documentTypeId;
                    ErrorCollection errors = document.AddNewDocumentToDB(_employeeId, _employeeId, storeFileName, subPath, extraValues, false, null,
                        false, false, false, DateTime.Now, DocumentStatus.InProgress);
                    if (errors.Count > 0)
                    {
                        DMMessageBox.ShowErrorMessage(this, errors[0].Message);
                        return;
                    }
                    DMAuditTrail.AddAuditTrail(document.DocumentId, DMDocument.INITIAL_VERSION, DMAuditTrail.Activity_Create);
                    lstFiles.Items.RemoveAt(0);
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                ValnevikLog.Error("ImportForm.Import: " + ExceptionHelper.GetExceptionDetails(ex));
                DMMessageBox.ShowErrorMessage(this, ex.Message);
            }
        }
    }
}
