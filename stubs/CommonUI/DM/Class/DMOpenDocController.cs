// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.Class): opens a document version - checks it out
// (edit) or fetches a read-only copy (read) through DocumentManager and hands the file to the program that opens it.
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;

namespace VALNEVIK.KM.UI.CommonUI.DM.Class
{
    public class DMOpenDocController
    {
        public enum OpenDocMode
        {
            Default,
            DefaultMode = Default,
            OpenDefault = Default,
            Open = Default,
            PromptForOpenOption = Default,
            Edit,
            EditMode = Edit,
            OpenToEdit = Edit,
            ReadOnly,
            ReadMode = ReadOnly,
            OpenReadOnly = ReadOnly,
            OpenToReadOnlyInShell = ReadOnly,
            View = ReadOnly,
            ViewOnly = ReadOnly
        }

        public static bool OpenDocument(Form parentForm, BePrimaryKey docId, BePrimaryKey versionId, bool isFileNote,
            BePrimaryKey employeeId, string sOverrideCheckOutLocation, bool bIsEditMode)
        {
            return OpenDocument(parentForm, docId, versionId, isFileNote, employeeId, sOverrideCheckOutLocation, bIsEditMode, true);
        }

        /// <summary>
        /// In edit mode the version is checked out to the employee (a version he already has out is opened from
        /// where he put it); otherwise a read-only copy is fetched. The file is then opened with its program.
        /// </summary>
        public static bool OpenDocument(Form parentForm, BePrimaryKey docId, BePrimaryKey versionId, bool isFileNote,
            BePrimaryKey employeeId, string sOverrideCheckOutLocation, bool bIsEditMode, bool bShowError)
        {
            string location = sOverrideCheckOutLocation ?? string.Empty;
            string fileName = string.Empty;
            bool success;
            try
            {
                if (bIsEditMode)
                {
                    DocumentVersionInfo info = DocumentManager.Document_GetCheckOutInfo(docId, versionId);
                    if (info.GetCheckedOutStatus(employeeId) == DocumentVersionInfo.CheckedOutStatus.CheckedOutBySameEmployee
                        && File.Exists(info.CheckedOutLocation))
                    {
                        fileName = info.CheckedOutLocation;
                        success = true;
                    }
                    else
                    {
                        success = DocumentManager.Document_CheckOut(docId, versionId, employeeId, location, ref fileName, false);
                    }
                }
                else
                {
                    success = DocumentManager.Document_Get(docId, versionId, employeeId, location, ref fileName);
                }
                if (success)
                {
                    DMAuditTrail.AddAuditTrail(docId, versionId, bIsEditMode ? "Edit" : "View");
                    Process.Start(fileName);
                }
            }
            catch (Exception ex)
            {
                ValnevikLog.Error("DMOpenDocController.OpenDocument: " + ExceptionHelper.GetExceptionDetails(ex));
                if (bShowError)
                {
                    DMMessageBox.ShowErrorMessage(parentForm, ex.Message);
                }
                success = false;
            }
            return success;
        }

        /// <summary>Shows a text file (e.g. a migration log) in Notepad.</summary>
        public static void OpenWithNotepad(string fileName)
        {
            try
            {
                Process.Start("notepad.exe", "\"" + fileName + "\"");
            }
            catch (Exception ex)
            {
                DMMessageBox.ShowErrorMessage(ex.Message);
            }
        }
    }
}
