/*
 * Opens a document for the logged-in employee, first choosing read or edit mode from the requested
 * mode and the document's application settings. File notes go to the file note form after checks
 * on the employee's document rights and the note's status, where yes/no prompts can switch to read
 * mode or cancel. Other documents go to DMOpenDocController, after an optional prompt to switch to
 * the current version. Returns false when the user cancels or lacks read access.
 */
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.UI.CommonUI.DM.Class;
using System.Windows.Forms;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
namespace VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents
{
    /// <summary>
    /// Open Doc Command
    /// </summary>
    class Cmd_OpenDocument
    {
        /// <summary>
        /// Same as the full overload with the current-version check turned on.
        /// </summary>
        public static bool Execute(Form parentForm, BePrimaryKey docId, BePrimaryKey versionId, string sOverrideCheckOutLocation, DMOpenDocController.OpenDocMode openMode)
        {
            return Execute(parentForm, docId, versionId, sOverrideCheckOutLocation, openMode, true);
        }

        public static bool Execute(Form parentForm, BePrimaryKey docId, BePrimaryKey versionId, string sOverrideCheckOutLocation, DMOpenDocController.OpenDocMode openMode, bool bCheckCurrentVersion)
        {
            bool isDocOpen = false;

            DMDocument oDoc = new DMDocument(docId);

            bool bIsEditMode = true;

            // Checks run in this order: ReadMode wins, then an Archive application forces read
            // mode even for EditMode, and only then does the requested mode apply. Any mode not
            // tested here leaves edit mode on.
            if (openMode == DMOpenDocController.OpenDocMode.ReadMode)
            {
                bIsEditMode = false;
            }
            else if (oDoc.Application.Application == DMApplication.ApplicationType.Archive)
            {
                bIsEditMode = false;
            }
            else if (openMode == DMOpenDocController.OpenDocMode.EditMode)
            {
                bIsEditMode = true;
            }
            else if (openMode == DMOpenDocController.OpenDocMode.DefaultMode)
            {
                // Only a DefaultOpenMode of 'E' gives edit mode here; every other value gives read
                // mode.
                bIsEditMode = (oDoc.Application.DefaultOpenMode == 'E');
            }

            BePrimaryKey empId = CentralHelper.GetCurrentLoginEmployeeId();

            if (oDoc.IsFileNote)
            {

                //Here we can call the file note form
                // Chk security permission first

                DMSecurity objDocSecurityRights = DMSecurity.GetDocumentSecurityForEmployee(empId, docId);


                // Without the edit right, or when the file note is Complete, Yes switches to read
                // mode and No cancels the open.
                if (bIsEditMode)
                {
                    if (!objDocSecurityRights.CanEdit)
                    {
                        if (DMMessageBox.ShowYesNoMessage(Resources.No_Edit_Access_For_Doc) == System.Windows.Forms.DialogResult.Yes)
                        {
                            bIsEditMode = false;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        FileNoteInfoTDSet oFileNoteTd = FileNoteInfoTDSet.GetFileNote(oDoc.FileNoteHeaderId, true);
                        if (oFileNoteTd.DocumentStatus == DocumentStatus.Complete)
                        {
                            if (DMMessageBox.ShowYesNoMessage(Resources.Cannot_edit_complete_doc) == System.Windows.Forms.DialogResult.Yes)
                            {
                                bIsEditMode = false;
                            }
                            else
                            {
                                return isDocOpen;
                            }
                        }
                    }
                }
                // This runs after any switch to read mode, so a user who accepted read mode but
                // has no read right is still stopped here.
                if (!bIsEditMode && !objDocSecurityRights.CanRead)
                {
                    DMMessageBox.ShowMessage(Resources.No_read_Access_For_Doc);
                    return false;
                }

                DMFileNoteForm.OpenFileNote(oDoc.FileNoteHeaderId, docId, bIsEditMode);

                isDocOpen = true;
            }
            else
            {
                // Answering No keeps the requested older version and goes on opening it rather
                // than cancelling.
                if (bCheckCurrentVersion && (oDoc.CurrentVersion != versionId))
                {
                    DialogResult dlgRes = DMMessageBox.ShowYesNoMessage(Resources.Confirm_open_Non_current_Version);
                    if (dlgRes == System.Windows.Forms.DialogResult.Yes)
                    {
                        versionId = oDoc.CurrentVersion;
                    }
                }
                

                // oDoc.IsFileNote is always false on this branch, since file notes were handled
                // above.
                isDocOpen = DMOpenDocController.OpenDocument(parentForm, docId, versionId, oDoc.IsFileNote, empId, sOverrideCheckOutLocation, bIsEditMode);
            }



            return isDocOpen;
        }
    }
}
