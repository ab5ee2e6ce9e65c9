/*
 * Adds a document linked to a contact and an assignment. The text overload maps a document-type
 * name to a key, then calls the key overload, which configures and runs a CreateDocumentController
 * and returns whether it started.
 */
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.UI.CommonUI.DM.Class;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents
{
    internal class Cmd_AddDocument
    {
        public static bool Execute(string docTypeText, BePrimaryKey contactId, BePrimaryKey assignmentId)
        {
            var docType = DMDocTypeApplicationTDSet.ConvertToDocumentTypeId(docTypeText);

            // When the text maps to no document type, the null key is passed on to the controller
            // unchanged.
            var docTypeId = BePrimaryKey.NULL_PRIMARY_KEY;
            if (docType != null)
            {
                docTypeId = new BePrimaryKey(docType.DocumentTypeId);
            }

            return Execute(docTypeId, contactId, assignmentId);
        }

        public static bool Execute(BePrimaryKey docTypeId, BePrimaryKey contactId, BePrimaryKey assignmentId)
        {
            var controller = new CreateDocumentController(docTypeId);
            controller.CentralContactKey = contactId;
            controller.CentralAssignmentKey = assignmentId;
            // For file notes, automatic opening is switched off because the note form is opened
            // below, after Start succeeds.
            if (controller.IsCentralFileNote)
            {
                controller.OpenAfterCreation = false;
            }
            // When Start reports failure, nothing is opened and false is returned.
            if (controller.Start())
            {
                if (controller.IsCentralFileNote)
                {
                    DMFileNoteForm.OpenFileNote(controller.CreatedFileNoteKey, controller.CreatedDocumentKey, false);
                }
                return true;
            }
            return false;
        }
    }
}
