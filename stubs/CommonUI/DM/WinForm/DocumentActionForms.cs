// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.WinForm): the forms that act on several ticked documents
// (move to trash, mark as sent, export, link, send by e-mail). Each lists the documents added to it and, on OK, does its
// action on every one through the business layer.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.FileStore;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.DM.Class;

namespace VALNEVIK.KM.UI.CommonUI.DM.WinForm
{
    public class DocumentActionForm : Form
    {
        protected class Item
        {
            public BePrimaryKey DocumentId;
            public BePrimaryKey VersionId;
            public string Title;
            public string ApplicationTypeName;
            public bool IsFileNote;
            public BePrimaryKey ContactId;
        }

        protected readonly List<Item> _items = new List<Item>();
        private readonly ListView _list = new ListView();
        protected readonly BePrimaryKey _employeeId;

        protected DocumentActionForm(string caption, BePrimaryKey employeeId)
        {
            _employeeId = employeeId;
            Text = caption;
            Size = new Size(520, 340);
            StartPosition = FormStartPosition.CenterParent;
            _list.View = System.Windows.Forms.View.Details;
            _list.Dock = DockStyle.Fill;
            _list.SmallImageList = new ImageList();
            _list.Columns.Add("Reference", 90);
            _list.Columns.Add("Title", 380);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK" };
            ok.Click += delegate
            {
                if (DoAction())
                {
                    DialogResult = DialogResult.OK;
                }
            };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_list);
            Controls.Add(buttons);
            CancelButton = cancel;
        }

        protected void AddItem(Item item)
        {
            _items.Add(item);
            ListViewItem row = new ListViewItem(item.VersionId == null || item.VersionId.IsNull() ? item.DocumentId.ToString() : DMDocument.MakeReferenceNumber(item.DocumentId, item.VersionId));
            row.SubItems.Add(item.Title);
            _list.Items.Add(row);
        }

        /// <summary>Does the form's action on every listed document; false keeps the form open.</summary>
        protected virtual bool DoAction() { return true; }

        protected bool ForEach(string what, Action<Item> action)
        {
            try
            {
                foreach (Item item in _items)
                {
                    action(item);
                }
                return true;
            }
            catch (Exception ex)
            {
                ValnevikLog.Error(what + ": " + ExceptionHelper.GetExceptionDetails(ex));
                DMMessageBox.ShowErrorMessage(this, ex.Message);
                return false;
            }
        }
    }

    public class SoftDeleteDocumentsForm : DocumentActionForm
    {
        public SoftDeleteDocumentsForm(BePrimaryKey employeeId) : base("Move Documents to Trash", employeeId)
        {
            DeletedDocSet = new SoftDeleteDocTDSet();
        }

        /// <summary>The documents moved to the trash.</summary>
        public SoftDeleteDocTDSet DeletedDocSet { get; private set; }

        public void AddDocumentForDelete(BePrimaryKey documentId, string title, string applicationTypeName)
        {
            AddItem(new Item { DocumentId = documentId, VersionId = BePrimaryKey.NULL_PRIMARY_KEY, Title = title, ApplicationTypeName = applicationTypeName });
        }

        protected override bool DoAction()
        {
            return ForEach("SoftDeleteDocumentsForm", delegate(Item item)
            {
                if (DMDocument.SetDocumentTrashedStatus(item.DocumentId, true, _employeeId))
                {
                    DeletedDocSet.Documents.AddDocumentsRow(item.DocumentId.ToInt(), item.Title, item.ApplicationTypeName);
                }
            });
        }
    }

    public class MarkAsSentForm : DocumentActionForm
    {
        public MarkAsSentForm(BePrimaryKey employeeId) : base("Mark Documents as Sent", employeeId) { }

        public void AddDocumentForMarkAsSent(BePrimaryKey documentId, BePrimaryKey versionId, string applicationTypeName)
        {
            AddItem(new Item { DocumentId = documentId, VersionId = versionId, Title = new DMDocument(documentId).Title, ApplicationTypeName = applicationTypeName });
        }

        protected override bool DoAction()
        {
            return ForEach("MarkAsSentForm", delegate(Item item)
            {
                DocumentVersionInfo info = new DocumentVersionInfo(item.DocumentId, item.VersionId);
                info.IsSent = true;
                info.SentDate = DateTime.Now;
                info.UpdateToDB();
                DMAuditTrail.AddAuditTrail(item.DocumentId, item.VersionId, DMAuditTrail.Activity_Mark_as_Sent);
            });
        }
    }

    public class ExportMultiDocumentsForm : DocumentActionForm
    {
        public ExportMultiDocumentsForm(BePrimaryKey employeeId) : base("Export Documents", employeeId) { }

        public void AddDocumentForExport(BePrimaryKey documentId, BePrimaryKey versionId, string title, string applicationTypeName, bool isFileNote)
        {
            AddItem(new Item { DocumentId = documentId, VersionId = versionId, Title = title, ApplicationTypeName = applicationTypeName, IsFileNote = isFileNote });
        }

        /// <summary>Saves a copy of each version in a folder the user picks.</summary>
        protected override bool DoAction()
        {
            using (FolderBrowserDialog dialog = new FolderBrowserDialog { Description = "Export the documents to" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return false;
                return ForEach("ExportMultiDocumentsForm", delegate(Item item)
                {
                    string title = item.Title ?? string.Empty;
                    foreach (char c in Path.GetInvalidFileNameChars()) title = title.Replace(c, '_');
                    string fileName = string.Empty;
                    if (DocumentManager.Document_Export(item.DocumentId, item.VersionId, dialog.SelectedPath, title, ref fileName))
                    {
                        DMAuditTrail.AddAuditTrail(item.DocumentId, item.VersionId, "Export");
                    }
                });
            }
        }
    }

    public class LinkDocumentsForm : DocumentActionForm
    {
        public LinkDocumentsForm() : base("Link Documents", BePrimaryKey.NULL_PRIMARY_KEY) { }

        public void AddDocumentToBeLinked(BePrimaryKey documentId, string title, string contactName, string authorName, DateTime dateCreated, string applicationTypeName)
        {
            AddItem(new Item { DocumentId = documentId, VersionId = BePrimaryKey.NULL_PRIMARY_KEY, Title = title, ApplicationTypeName = applicationTypeName });
        }

        /// <summary>Links the documents by a new file note, filed with the first of them, whose attachment list names them.</summary>
        protected override bool DoAction()
        {
            if (_items.Count == 0) return true;
            List<string> references = new List<string>();
            if (!ForEach("LinkDocumentsForm", delegate(Item item)
            {
                item.VersionId = new DMDocument(item.DocumentId).CurrentVersion;
                references.Add(DMDocument.MakeReferenceNumber(item.DocumentId, item.VersionId));
            }))
            {
                return false;
            }
            DMDocument first = new DMDocument(_items[0].DocumentId);
            DMDocument note = new DMDocument();
            note.Title = "Linked documents";
            note.FilingCabinetId = first.FilingCabinetId;
            note.CentralContactId = first.CentralContactId;
            note.CentralAssignmentId = first.CentralAssignmentId;
            note.DocumentTypeId = new BePrimaryKey(DMApplication.GetApplicationDocType(DMApplication.APP_NAME_CENTRAL));
            BePrimaryKey employeeId = Central.Instance.LoginEmployeeKey;
            ErrorCollection errors = note.AddNewFileNoteDocumentToDB(employeeId, DateTime.Now, employeeId, null, false, null, false,
                employeeId, DateTime.Now, DocumentStatus.InProgress, string.Join(";", references.ToArray()), string.Empty, string.Empty);
            if (errors.Count > 0)
            {
                DMMessageBox.ShowErrorMessage(this, errors[0].Message);
                return false;
            }
            return ForEach("LinkDocumentsForm", delegate(Item item) { DMAuditTrail.AddAuditTrail(item.DocumentId, item.VersionId, DMAuditTrail.Activity_Link_document); });
        }
    }

    public class SendViaEmailForm : DocumentActionForm
    {
        public SendViaEmailForm() : base("Send Documents via E-mail", BePrimaryKey.NULL_PRIMARY_KEY) { }

        /// <summary>True once documents were sent, so the caller shows their new sent state.</summary>
        public bool RequireRefreshParentView { get; private set; }

        public void AddDocumentForSendViaEmail(BePrimaryKey documentId, BePrimaryKey versionId, BePrimaryKey contactId, string applicationTypeName)
        {
            AddItem(new Item { DocumentId = documentId, VersionId = versionId, ContactId = contactId, Title = new DMDocument(documentId).Title, ApplicationTypeName = applicationTypeName });
        }

        /// <summary>Hands each version's file to the business layer's e-mail creation, addressed to the document's contact.</summary>
        protected override bool DoAction()
        {
            return ForEach("SendViaEmailForm", delegate(Item item)
            {
                string fileName = string.Empty;
                if (DocumentManager.Document_Get(item.DocumentId, item.VersionId, Central.Instance.LoginEmployeeKey, string.Empty, ref fileName))
                {
                    DMFile.SendNewEmail(item.DocumentId.ToInt(), item.Title, string.Empty, fileName);
                    RequireRefreshParentView = true;
                }
            });
        }
    }
}
