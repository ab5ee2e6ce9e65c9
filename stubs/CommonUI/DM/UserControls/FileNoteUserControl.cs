// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.UserControls): the body of the file note screen -
// subject, dated detail entries and linked items of one file note, read and saved through the business layer.
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using VALNEVIK.KM.BO.DMBusiness;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Data;
using VALNEVIK.KM.Lib.Core.Util;

namespace VALNEVIK.KM.UI.CommonUI.DM.UserControls
{
    public class FileNoteUserControl : UserControl
    {
        public Button btnOK = new Button { Text = "OK", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
        public Button btnCancel = new Button { Text = "Cancel", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

        private readonly TextBox txtSubject = new TextBox { Name = "txtSubject", Dock = DockStyle.Top };
        private readonly RichTextBox txtDetails = new RichTextBox { Name = "txtDetails", Dock = DockStyle.Fill };
        private readonly ListBox lstLinkedItems = new ListBox { Name = "lstLinkedItems", Dock = DockStyle.Bottom, Height = 80 };

        private Form _parentForm;
        private BePrimaryKey _fileNoteHeaderId = BePrimaryKey.NULL_PRIMARY_KEY;
        private BePrimaryKey _employeeId = BePrimaryKey.NULL_PRIMARY_KEY;
        private bool _isViewMode;

        public FileNoteUserControl()
        {
            DocumentId = BePrimaryKey.NULL_PRIMARY_KEY;
            ContactId = BePrimaryKey.NULL_PRIMARY_KEY;
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 34 };
            btnOK.Location = new Point(buttons.Width - 170, 5);
            btnCancel.Location = new Point(buttons.Width - 85, 5);
            buttons.Controls.Add(btnOK);
            buttons.Controls.Add(btnCancel);
            Controls.Add(txtDetails);
            Controls.Add(lstLinkedItems);
            // The subject box leaves room at its right for the error icon of an empty subject.
            Panel subject = new Panel { Dock = DockStyle.Top, Height = txtSubject.Height, Padding = new Padding(0, 0, 20, 0) };
            subject.Controls.Add(txtSubject);
            Controls.Add(subject);
            Controls.Add(new Label { Text = "Subject", Dock = DockStyle.Top, Height = 18 });
            Controls.Add(buttons);
        }

        public BePrimaryKey DocumentId { get; private set; }
        public BePrimaryKey ContactId { get; private set; }

        public bool IsViewMode
        {
            get { return _isViewMode; }
        }

        public string FileNoteSubject
        {
            get { return txtSubject.Text; }
        }

        /// <summary>Loads the file note; in view mode nothing can be changed.</summary>
        public void InitControl(Form parentForm, BePrimaryKey documentId, BePrimaryKey fileNoteHeaderId, BePrimaryKey employeeId, bool viewMode)
        {
            _parentForm = parentForm;
            _fileNoteHeaderId = fileNoteHeaderId;
            _employeeId = employeeId;
            _isViewMode = viewMode;
            DocumentId = documentId;
            try
            {
                if (!documentId.IsNull())
                {
                    DMDocument document = new DMDocument(documentId);
                    ContactId = document.CentralContactId;
                    // A screen opened with its document alone shows the document's file note.
                    if (fileNoteHeaderId.IsNull())
                    {
                        _fileNoteHeaderId = fileNoteHeaderId = document.FileNoteHeaderId;
                    }
                }
                if (!fileNoteHeaderId.IsNull())
                {
                    FileNoteInfoTDSet note = FileNoteInfoTDSet.GetFileNote(fileNoteHeaderId, true);
                    if (note.FileNote.Count > 0)
                    {
                        FileNoteInfoTDSet.FileNoteRow row = note.FileNote[0];
                        txtSubject.Text = row.IsSubjectNull() ? string.Empty : row.Subject;
                        if (!row.IsRtfDetailsNull() && row.RtfDetails.StartsWith(@"{\rtf"))
                            txtDetails.Rtf = row.RtfDetails;
                        else
                            txtDetails.Text = row.IsDetailsNull() ? string.Empty : row.Details;
                        if (!row.IsAttachmentListNull())
                        {
                            foreach (string item in row.AttachmentList.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                                lstLinkedItems.Items.Add(item);
                        }
                        if (DocumentId.IsNull() && !row.IsDocumentIdNull())
                            DocumentId = new BePrimaryKey(row.DocumentId);
                    }
                }
            }
            catch (Exception ex)
            {
                ValnevikLog.Error("FileNoteUserControl.InitControl: " + ExceptionHelper.GetExceptionDetails(ex));
                DMMessageBox.ShowErrorMessage(parentForm, ex.Message);
            }
            txtSubject.ReadOnly = viewMode;
            txtDetails.ReadOnly = viewMode;
        }

        /// <summary>Starts a new detail entry, headed with the time and the employee, at the end of the note.</summary>
        public void AddDetail()
        {
            if (_isViewMode) return;
            string author = _employeeId.IsNull() ? string.Empty : new CentralEmployee(_employeeId).DisplayName;
            if (txtDetails.TextLength > 0 && !txtDetails.Text.EndsWith("\n")) txtDetails.AppendText("\n");
            txtDetails.AppendText(DateTime.Now.ToString("g") + " " + author + ":\n");
            txtDetails.SelectionStart = txtDetails.TextLength;
            txtDetails.Focus();
        }

        /// <summary>Deletes the selected text of the details, or the line the cursor is on.</summary>
        public void DeleteDetail()
        {
            if (_isViewMode) return;
            if (txtDetails.SelectionLength == 0)
            {
                int line = txtDetails.GetLineFromCharIndex(txtDetails.SelectionStart);
                int start = txtDetails.GetFirstCharIndexFromLine(line);
                int next = line + 1 < txtDetails.Lines.Length ? txtDetails.GetFirstCharIndexFromLine(line + 1) : txtDetails.TextLength;
                txtDetails.Select(start, next - start);
            }
            txtDetails.SelectedText = string.Empty;
        }

        public void DeleteLinkedItem()
        {
            if (_isViewMode || lstLinkedItems.SelectedIndex < 0) return;
            lstLinkedItems.Items.RemoveAt(lstLinkedItems.SelectedIndex);
        }

        /// <summary>Copies the selected linked item, else the selected details text, else the whole note.</summary>
        public void CopySelectedItemToClipboard()
        {
            string text;
            if (lstLinkedItems.Focused && lstLinkedItems.SelectedItem != null)
                text = lstLinkedItems.SelectedItem.ToString();
            else if (txtDetails.SelectionLength > 0)
                text = txtDetails.SelectedText;
            else
                text = txtSubject.Text + Environment.NewLine + txtDetails.Text;
            if (text.Length > 0)
            {
                Clipboard.SetText(text);
            }
        }

        public void PrintFileNote()
        {
            string text = txtSubject.Text + Environment.NewLine + Environment.NewLine + txtDetails.Text;
            using (PrintDocument document = new PrintDocument { DocumentName = txtSubject.Text })
            using (PrintDialog dialog = new PrintDialog { Document = document, UseEXDialog = true })
            {
                int printed = 0;
                document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    int chars, lines;
                    e.Graphics.MeasureString(text.Substring(printed), Font, e.MarginBounds.Size, StringFormat.GenericTypographic, out chars, out lines);
                    e.Graphics.DrawString(text.Substring(printed, chars), Font, Brushes.Black, e.MarginBounds, StringFormat.GenericTypographic);
                    printed += chars;
                    e.HasMorePages = chars > 0 && printed < text.Length;
                };
                try
                {
                    if (dialog.ShowDialog(_parentForm) == DialogResult.OK)
                    {
                        document.Print();
                        DMAuditTrail.AddAuditTrail(DocumentId, DMDocument.INITIAL_VERSION, "Print");
                    }
                }
                catch (Exception ex)
                {
                    ValnevikLog.Error("FileNoteUserControl.PrintFileNote: " + ExceptionHelper.GetExceptionDetails(ex));
                    DMMessageBox.ShowErrorMessage(_parentForm, ex.Message);
                }
            }
        }

        public ErrorCollection ValidateControls()
        {
            ErrorCollection errors = new ErrorCollection();
            if (txtSubject.Text.Trim().Length == 0)
            {
                errors.Add(txtSubject.Name, "Please enter the subject of the file note.");
            }
            return errors;
        }

        /// <summary>Saves subject, details and linked items of the file note.</summary>
        public bool SaveToDB()
        {
            try
            {
                string[] items = new string[lstLinkedItems.Items.Count];
                lstLinkedItems.Items.CopyTo(items, 0);
                SqlParameter[] parameters = DAC.GetSpParameterSet(BoInit.DMConnectionString, "DM_pUpdateFileNote");
                parameters[0].Value = _fileNoteHeaderId.ToInt();
                parameters[1].Value = txtSubject.Text.Trim();
                parameters[2].Value = txtDetails.Text;
                parameters[3].Value = txtDetails.Rtf;
                parameters[4].Value = string.Join(";", items);
                DAC.ExecSP(BoInit.DMConnectionString, "DM_pUpdateFileNote", parameters);
                return true;
            }
            catch (DACException ex)
            {
                ValnevikLog.Debug("SqlException FileNoteUserControl.SaveToDB: " + ex.Message);
                DMMessageBox.ShowErrorMessage(_parentForm, ex.Message);
                return false;
            }
        }
    }
}
