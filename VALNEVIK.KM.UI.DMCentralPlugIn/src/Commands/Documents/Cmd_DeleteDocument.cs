/*
 * Soft-deletes a document once the user confirms it: a non-null key and a Yes answer move it to
 * the trash, recorded against the logged-in employee.
 */
using System.Windows.Forms;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
using VALNEVIK.KM.Lib.FileStore;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents
{
    class Cmd_DeleteDocument
    {
        public static bool Execute(BePrimaryKey documentId)
        {
            bool bResult = false;

            // The null check short-circuits, so a null key returns false without a prompt; a No
            // answer also returns false.
            if (! documentId.IsNull()
                    && DMMessageBox.ShowYesNoMessage(Resources.MSG_Confirm_Soft_Delete_Doc) == DialogResult.Yes)
            {
                //Move the document to the trash.
                bResult = DMDocument.SetDocumentTrashedStatus(documentId, true, CentralHelper.GetCurrentLoginEmployeeId());
            }

            return bResult;
        }
    }
}
