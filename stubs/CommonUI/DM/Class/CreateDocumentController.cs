// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.Class): creates a new document of a document type
// (a file note, or a blank document of the type's application made by DMFile.CreateDocument) or a copy of a document
// version, asking the user for its title, filing cabinet, extra values and, when none is given, its contact (the host's
// find dialog), and stores it through the business layer.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.FileStore;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.DM.WinForm;

namespace VALNEVIK.KM.UI.CommonUI.DM.Class
{
    public class CreateDocumentController
    {
        private readonly BePrimaryKey _documentTypeId;
        private readonly DMApplication _application = new DMApplication();

        public CreateDocumentController(BePrimaryKey documentTypeId)
        {
            _documentTypeId = documentTypeId;
            CentralContactKey = BePrimaryKey.NULL_PRIMARY_KEY;
            CentralAssignmentKey = BePrimaryKey.NULL_PRIMARY_KEY;
            CreatedDocumentKey = BePrimaryKey.NULL_PRIMARY_KEY;
            CreatedFileNoteKey = BePrimaryKey.NULL_PRIMARY_KEY;
            OpenAfterCreation = true;
            if (!documentTypeId.IsNull())
            {
                _application.LoadFromDocumentType(documentTypeId);
            }
        }

        public BePrimaryKey CentralContactKey { get; set; }
        public BePrimaryKey CentralAssignmentKey { get; set; }
        public bool OpenAfterCreation { get; set; }
        public BePrimaryKey CreatedDocumentKey { get; private set; }
        public BePrimaryKey CreatedFileNoteKey { get; private set; }

        public bool IsCentralFileNote
        {
            get { return _application.Application == DMApplication.ApplicationType.Central; }
        }

        /// <summary>Asks for title, filing cabinet and extra values and creates the document; false when cancelled or failed.</summary>
        public bool Start()
        {
            return Create(null, string.Empty);
        }

        /// <summary>Makes a new document from a copy of a version's file, with the source's contact, assignment and type.</summary>
        public static bool MakeACopy(BePrimaryKey documentId, BePrimaryKey versionId, bool openAfterCreation)
        {
            try
            {
                DMDocument source = new DMDocument(documentId);
                string sourceFile = string.Empty;
                if (!DocumentManager.Document_Get(documentId, versionId, Central.Instance.LoginEmployeeKey, string.Empty, ref sourceFile))
                {
                    return false;
                }
                CreateDocumentController controller = new CreateDocumentController(source.DocumentTypeId);
                controller.CentralContactKey = source.CentralContactId;
                controller.CentralAssignmentKey = source.CentralAssignmentId;
                controller.OpenAfterCreation = openAfterCreation;
                return controller.Create(sourceFile, "Copy of " + source.Title, source.FilingCabinetId);
            }
            catch (Exception ex)
            {
                ValnevikLog.Error("CreateDocumentController.MakeACopy: " + ExceptionHelper.GetExceptionDetails(ex));
                DMMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }

        private bool Create(string sourceFile, string title)
        {
            return Create(sourceFile, title, BePrimaryKey.NULL_PRIMARY_KEY);
        }

        private bool Create(string sourceFile, string title, BePrimaryKey filingCabinetId)
        {
            BePrimaryKey employeeId = Central.Instance.LoginEmployeeKey;
            try
            {
                using (NewDocumentForm form = new NewDocumentForm(employeeId, title, filingCabinetId))
                {
                    if (form.ShowDialog() != DialogResult.OK) return false;
                    title = form.DocumentTitle;
                    filingCabinetId = form.FilingCabinetId;
                }
                if (CentralContactKey.IsNull())
                {
                    // No contact was given: the user picks it in the host's find dialog.
                    int contactId = Central.Instance.FindContact();
                    if (contactId <= 0)
                    {
                        DMMessageBox.ShowWarningMessage("Please choose a contact for the document.");
                        return false;
                    }
                    CentralContactKey = new BePrimaryKey(contactId);
                }
                if (!DMSecurity.GetFilingCabinetSecurityForEmployee(employeeId, filingCabinetId).CanCreate)
                {
                    DMMessageBox.ShowWarningMessage("You have no right to create documents in this filing cabinet.");
                    return false;
                }

                FilingCabinetExtraFieldsTDSet extraValues = FilingCabinetExtraFieldsTDSet.GetLinkedExtraFields(filingCabinetId);
                extraValues.SetDefaultValues();
                if (extraValues.LinkedExtraFields.Count > 0)
                {
                    using (SetFilingCabinetExtraValueForm valueForm = new SetFilingCabinetExtraValueForm())
                    {
                        valueForm.InitData(filingCabinetId, extraValues);
                        if (valueForm.ShowDialog() != DialogResult.OK) return false;
                        extraValues.CopyDataFrom(valueForm.FilingCabinetExtraFieldsSet);
                    }
                }

                DMDocument document = new DMDocument();
                document.Title = title;
                document.FilingCabinetId = filingCabinetId;
                document.CentralContactId = CentralContactKey;
                document.CentralAssignmentId = CentralAssignmentKey;
                document.DocumentTypeId = _documentTypeId;

                ErrorCollection errors;
                if (IsCentralFileNote && sourceFile == null)
                {
                    errors = document.AddNewFileNoteDocumentToDB(employeeId, employeeId, extraValues, false, null, false);
                }
                else
                {
                    string localFile = sourceFile;
                    if (localFile == null)
                    {
                        // A new document is made by the business layer: a blank document of the type's application.
                        errors = DMFile.CreateDocument(DMFile.GetUserDataAppLocation(), _application.Application, BePrimaryKey.NULL_PRIMARY_KEY,
                            BePrimaryKey.NULL_PRIMARY_KEY, string.Empty, title, string.Empty, ref localFile);
                        if (errors.Count > 0 || !File.Exists(localFile))
                        {
                            DMMessageBox.ShowErrorMessage(errors.Count > 0 ? errors[0].Message : "Failed to create the document " + localFile);
                            return false;
                        }
                    }
                    string storeFileName = Guid.NewGuid().ToString() + Path.GetExtension(localFile);
                    string subPath = string.Empty;
                    if (!DocumentManager.CopyFile(localFile, storeFileName, ref subPath)) return false;
                    errors = document.AddNewDocumentToDB(employeeId, employeeId, storeFileName, subPath, extraValues, false, null,
                        false, false, false, DateTime.Now, DocumentStatus.InProgress);
                }
                if (errors.Count > 0)
                {
                    DMMessageBox.ShowErrorMessage(errors[0].Message);
                    return false;
                }

                CreatedDocumentKey = document.DocumentId;
                CreatedFileNoteKey = document.FileNoteHeaderId;
                DMAuditTrail.AddAuditTrail(CreatedDocumentKey, DMDocument.INITIAL_VERSION, DMAuditTrail.Activity_Create);
                if (OpenAfterCreation)
                {
                    DMOpenDocController.OpenDocument(null, CreatedDocumentKey, DMDocument.INITIAL_VERSION, document.IsFileNote, employeeId, null, true);
                }
                return true;
            }
            catch (Exception ex)
            {
                ValnevikLog.Error("CreateDocumentController.Create: " + ExceptionHelper.GetExceptionDetails(ex));
                DMMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }

        /// <summary>Asks for the title and the filing cabinet (among those the employee may read) of the new document.</summary>
        private class NewDocumentForm : Form
        {
            private readonly TextBox txtTitle = new TextBox { Location = new Point(110, 12), Width = 270 };
            private readonly ComboBox cmbFilingCabinet = new ComboBox { Location = new Point(110, 42), Width = 270, DropDownStyle = ComboBoxStyle.DropDownList };

            public NewDocumentForm(BePrimaryKey employeeId, string title, BePrimaryKey filingCabinetId)
            {
                Text = "New Document";
                ClientSize = new Size(395, 110);
                FormBorderStyle = FormBorderStyle.FixedDialog;
                StartPosition = FormStartPosition.CenterParent;
                MinimizeBox = MaximizeBox = false;
                txtTitle.Text = title;
                int defaultFilingCabinetId = 0;
                DMGetFilingCabAllTDSet cabinets = DMGetFilingCabAllTDSet.GetDMFilingCabinetListAll(employeeId, false, false, ref defaultFilingCabinetId);
                if (!filingCabinetId.IsNull()) defaultFilingCabinetId = filingCabinetId.ToInt();
                cmbFilingCabinet.DisplayMember = DMGetFilingCabAllTDSet.COL_Name;
                cmbFilingCabinet.ValueMember = DMGetFilingCabAllTDSet.COL_FilingCabinetId;
                cmbFilingCabinet.DataSource = cabinets.dtGetFilingCabAll;
                Load += delegate { if (defaultFilingCabinetId > 0) cmbFilingCabinet.SelectedValue = defaultFilingCabinetId; }; // once the list is bound (Mono binds it after BindingContextChanged)
                Button ok = new Button { Text = "OK", Location = new Point(224, 76) };
                Button cancel = new Button { Text = "Cancel", Location = new Point(305, 76), DialogResult = DialogResult.Cancel };
                ok.Click += delegate
                {
                    if (txtTitle.Text.Trim().Length == 0 || cmbFilingCabinet.SelectedValue == null)
                    {
                        DMMessageBox.ShowWarningMessage(this, "Please enter a title and choose a filing cabinet.");
                        return;
                    }
                    DialogResult = DialogResult.OK;
                };
                Controls.Add(new Label { Text = "Title", Location = new Point(12, 15), AutoSize = true });
                Controls.Add(txtTitle);
                Controls.Add(new Label { Text = "Filing Cabinet", Location = new Point(12, 45), AutoSize = true });
                Controls.Add(cmbFilingCabinet);
                Controls.Add(ok);
                Controls.Add(cancel);
                AcceptButton = ok;
                CancelButton = cancel;
            }

            public string DocumentTitle
            {
                get { return txtTitle.Text.Trim(); }
            }

            public BePrimaryKey FilingCabinetId
            {
                get { return new BePrimaryKey(Convert.ToInt32(cmbFilingCabinet.SelectedValue)); }
            }
        }
    }
}
