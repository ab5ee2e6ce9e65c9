/*
 * Hosts a file note editor inside a borderless form that the CSS host shows in its main area,
 * together with a side bar of note actions. The static OpenFileNote entry point checks whether
 * another employee holds the note's checkout, lets the user fall back to view mode or give up, and
 * then registers a DMFileNoteFrameworkForm with the host. This form's constructor reads the
 * document id, header id and view mode from that framework form and hands them to
 * FileNoteUserControl. On load, edit mode checks the note out to the current employee, and an
 * audit entry is written in either mode. Closing through OK, Cancel or the host's close request
 * runs ProcedureBeforeClose, which releases the checkout only if the current employee still holds
 * it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALNEVIK.CSS;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.CommonUI.DM.Class;
using VALNEVIK.KM.UI.CommonUI.DM.Collection;
using VALNEVIK.KM.UI.CommonUI.DM.UserControls;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
using Janus.Windows.EditControls;
using System.ComponentModel;
using System.Drawing;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    /// <summary>
    /// Implements ICSSDisplayMainArea so the host can call Register to show the form and get its
    /// side bar, and CloseForm to close it.
    /// </summary>
    public class DMFileNoteForm : KMBaseForm, ICSSDisplayMainArea
    {
        private IContainer components;

        private UIButton btnWizardBack;
        private FileNoteUserControl fileNoteControl;
        public int _collectionID;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.btnWizardBack = new Janus.Windows.EditControls.UIButton();
            this.fileNoteControl = new VALNEVIK.KM.UI.CommonUI.DM.UserControls.FileNoteUserControl();
            this.SuspendLayout();
            // 
            // btnWizardBack
            // 
            this.btnWizardBack.Location = new System.Drawing.Point(0, 0);
            this.btnWizardBack.Name = "btnWizardBack";
            this.btnWizardBack.Size = new System.Drawing.Size(75, 23);
            this.btnWizardBack.TabIndex = 0;
            // 
            // fileNoteControl
            // 
            this.fileNoteControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fileNoteControl.BackColor = System.Drawing.Color.White;
            this.fileNoteControl.Location = new System.Drawing.Point(0, 7);
            this.fileNoteControl.Name = "fileNoteControl";
            this.fileNoteControl.Size = new System.Drawing.Size(793, 600);
            this.fileNoteControl.TabIndex = 10;
            // 
            // DMFileNoteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(793, 615);
            this.Controls.Add(this.fileNoteControl);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DMFileNoteForm";
            this.Text = "File Note";
            this.Load += new System.EventHandler(this.DMFileNoteForm_Load);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Starts as NULL_PRIMARY_KEY and is copied from the framework form in the constructor;
        /// checkout, checkout release and follow-up all use this copy.
        /// </summary>
        public BePrimaryKey _fileNoteHeaderId = BePrimaryKey.NULL_PRIMARY_KEY;
        public DMFileNoteForm(DMFileNoteFrameworkForm form)            
        {
            InitializeComponent();

            _helpContext = Resources.VALNEVIK_KM_UI_DMCentralPlugIn_DMFileNoteForm;
            // The OK and Cancel buttons belong to the user control, so their clicks are wired here
            // to this form's handlers, which decide on saving and closing.
            this.fileNoteControl.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.fileNoteControl.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            BePrimaryKey currentUserId = Central.Instance.LoginEmployeeKey;
            // After this call the form consults the control's IsViewMode, not form.ViewMode, for
            // checkout, side bar items and saving.
            fileNoteControl.InitControl(this, form.DocumentId, form.FileNoteHeaderId, currentUserId, form.ViewMode);
            _fileNoteHeaderId = form.FileNoteHeaderId;
        }

        private void InitialResourceText()
        {
        }

        /// <summary>
        /// Open File Note Window, or Open specified File note.
        /// </summary>
        /// <param name="fileNoteHeaderId"></param>
        /// <param name="documentId"></param>
        public static bool OpenFileNote(BePrimaryKey fileNoteHeaderId, BePrimaryKey documentId, bool viewOnly)
        {
            // In view mode the checkout state is not read at all and the note opens read-only.
            if (!viewOnly)
            {
                // check out
                BePrimaryKey checkedoutBy = FileNoteManager.FileNote_CheckedOutBy(fileNoteHeaderId);
                // A null key means nobody holds the note; a checkout by the current employee also
                // falls through, so reopening one's own note opens it for editing again.
                if (!checkedoutBy.IsNull())
                {
                    // changed from checkedout to open in view mode
                    BePrimaryKey currentUserId = CentralHelper.GetCurrentLoginEmployeeId();
                    if (checkedoutBy != currentUserId)
                    {
                        CentralEmployee checkedoutUser = new CentralEmployee(checkedoutBy);

                        // Yes downgrades to view mode; No returns false and registers no form.
                        if (System.Windows.Forms.DialogResult.Yes == DMMessageBox.ShowYesNoMessage(string.Format(Resources.MSG_DocumenOpenedByOtherUser, checkedoutUser.DisplayName)))
                        {
                            viewOnly = true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
            }

            // Show Framework 
            DMFileNoteFrameworkForm form = new DMFileNoteFrameworkForm(documentId);
            form.FileNoteHeaderId = fileNoteHeaderId;
            form.ViewMode = viewOnly;
            // True tells the caller a form was handed to the host.
            CssContext.Instance.Host.Register(form);
            return true;
        }

        public static void OpenFileNote(BePrimaryKey fileNoteHeaderId, BePrimaryKey documentId)
        {
            // Asks for edit mode and discards whether a form was actually opened.
            OpenFileNote(fileNoteHeaderId, documentId, false);
        }

        private void DMFileNoteForm_Load(object sender, EventArgs e)
        {
            InitialResourceText();
            
            // Only edit mode takes the checkout that OpenFileNote later tests through
            // FileNote_CheckedOutBy; the audit entry that follows is written in both modes,
            // labelled View or Edit, against the document's initial version.
            if (!fileNoteControl.IsViewMode)
            {
                BePrimaryKey currentUserId = CentralHelper.GetCurrentLoginEmployeeId();
                FileNoteManager.FileNote_CheckOut(this._fileNoteHeaderId, currentUserId);
            }
            
            // Save AuditTrail for open file note
            DMAuditTrail.AddAuditTrail(this.fileNoteControl.DocumentId, DMDocument.INITIAL_VERSION, this.fileNoteControl.IsViewMode ? "View" : "Edit",
                CentralHelper.GetCurrentLoginEmployeeId(), DateTime.Now);
        }

        /// <summary>
        /// for CSSInterface.ICSSDisplayMainArea.CloseForm
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void CloseForm(object sender, CSSCancelEventArgs e)
        {
            // ProcedureBeforeClose as written always returns true, so e.Cancel is not set here,
            // and Close runs in either case.
            if (!ProcedureBeforeClose())
            {
                e.Cancel = true;
            }
            Close();
        }

        public int CollectionID
        {
            get { return _collectionID; }
            set { _collectionID = value; }
        }

        public SideBarGroups Register()
        {
            // The form is shown before the side bar groups are built and returned to the host.
            Show();  

            SideBarGroups sideBarGroups = new SideBarGroups("FileNote");            

            bool isViewMode = this.fileNoteControl.IsViewMode;

            SideBarGroup sideBarGroup = sideBarGroups.Add(Resources.File_Note);            
            // The detail and linked-item entries exist only in edit mode; Copy and Follow Up are
            // added in both modes with !isViewMode as their fourth argument, while Print passes
            // true.
            if (!isViewMode)
            {
                // Add Details
                sideBarGroup.Add(Resources.Add_Detail, Resources.IconAddFileNote.ToBitmap(), true, !isViewMode, new SideBarCallBack(this.SideBarCallBack_AddDetail));

                // Delete Details
                sideBarGroup.Add(Resources.Delete_Detail, Resources.IconDeleteItem.ToBitmap(), true, !isViewMode, new SideBarCallBack(this.SideBarCallBack_DeleteDetail));

                // Delete Linked Item
                sideBarGroup.Add(Resources.Delete_Linked_Item, Resources.IconDeleteAttach.ToBitmap(), true, !isViewMode, new SideBarCallBack(this.SideBarCallBack_DeleteLinkedItem));
            }
            
            // Copy to clipboard
            sideBarGroup.Add(Resources.Copy_to_clipboard, VALNEVIK.KM.UI.CommonUI.DM.Class.DMCommonImages.Image_Copy, true, !isViewMode, new SideBarCallBack(this.SideBarCallBack_CopyToClipboard));

            // Follow Up
            sideBarGroup.Add(Resources.Follow_Up, DMCentralDefine.GetAssembyImage("FollowUp.ico"), true, !isViewMode, new SideBarCallBack(this.SideBarCallBack_FollowUp));

            // Print
            sideBarGroup.Add(Resources.Print_File_Note, DMCentralDefine.GetAssembyImage("FilePrint.ico"), true, true, new SideBarCallBack(this.SideBarCallBack_PrintFileNote));

            return sideBarGroups;
        }

        private bool ProcedureBeforeClose()
        {
            // No path below sets this to false.
            bool result = true;
            if (!this.fileNoteControl.IsViewMode)
            {
                BePrimaryKey checkedoutBy = FileNoteManager.FileNote_CheckedOutBy(this._fileNoteHeaderId);
                BePrimaryKey currentUserId = CentralHelper.GetCurrentLoginEmployeeId();
                // Releases only a checkout the current employee holds, so a note locked by someone
                // else stays locked.
                if (checkedoutBy == currentUserId)
                {
                    FileNoteManager.FileNote_ClearCheckOut(this._fileNoteHeaderId);
                }
            }
            return result;
        }

        #region Side Bar operation

        private void SideBarCallBack_AddDetail(object sender, SideBarEventArgs e)
        {
            fileNoteControl.AddDetail();
        }

        private void SideBarCallBack_DeleteDetail(object sender, SideBarEventArgs e)
        {
            fileNoteControl.DeleteDetail();
        }
        private void SideBarCallBack_PrintFileNote(object sender, SideBarEventArgs e)
        {
            fileNoteControl.PrintFileNote();
        }

        private void SideBarCallBack_DeleteLinkedItem(object sender, SideBarEventArgs e)
        {
            fileNoteControl.DeleteLinkedItem();
        }

        private void SideBarCallBack_CopyToClipboard(object sender, SideBarEventArgs e)
        {
            fileNoteControl.CopySelectedItemToClipboard();
        }

        private void SideBarCallBack_FollowUp(object sender, SideBarEventArgs e)
        {
            // Follow-up needs the ContactFollowUp permission; without it only a warning is shown.
            bool hasDMTaskPermission = DMSecurity.HasPermission(DMTask.ContactFollowUp);
            if (hasDMTaskPermission)
            {
                // FollowUp Operation
                {
                    DMFollowUpController followUpCtrl = new DMFollowUpController();
                    // The note is attached to the controller as a follow-up document, identified
                    // by document id, initial version, header id, a fixed label and the note's
                    // subject, before the new-task dialog opens for the note's contact.
                    followUpCtrl.AddDocument(new FollowUpDocument(
                        fileNoteControl.DocumentId,
                        DMDocument.INITIAL_VERSION,
                        this._fileNoteHeaderId,
                        "VALNEVIK FILE NOTE",
                        fileNoteControl.FileNoteSubject));

                    followUpCtrl.ShowNewTask(fileNoteControl.ContactId.ToInt());
                }                
            }
            else
            {
                DMMessageBox.ShowWarningMessage(Resources.MSG_NoAccessToDMTask);
            }
        }

        #endregion Side Bar operation

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Cancel saves nothing; it releases the checkout and closes with DialogResult.Cancel.
            if (ProcedureBeforeClose())
            {
                this.DialogResult = DialogResult.Cancel;                
                this.Close();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            bool saveResult = false;
            // In view mode there is nothing to save, so OK only releases and closes.
            if (this.fileNoteControl.IsViewMode)
            {
                saveResult = true;
            }
            else
            {
                // Earlier error marks are cleared first; if validation reports any error they are
                // displayed and the form stays open without saving.
                this.ResetAllErrors();
                ErrorCollection err = fileNoteControl.ValidateControls();
                if (err.Count > 0)
                {
                    this.DisplayErrors(err);
                    return;
                }
                saveResult = this.fileNoteControl.SaveToDB();
            }
            // If SaveToDB returns false the form stays open and keeps its checkout, so the user
            // can retry.
            if (saveResult)
            {
                if (ProcedureBeforeClose())
                {
                    this.DialogResult = DialogResult.OK;                    
                    this.Close();
                }
            }
        }
    }
}
