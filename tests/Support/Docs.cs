// Adds a document as the program does: the local file is copied into the file store under a new
// name, then the document and its version 1 are added with DMDocument.AddNewDocumentToDB.
using System;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.DM.Tests.Support
{
    internal static class Docs
    {
        /// <summary>
        /// The key of version 1, the only version Add creates.
        /// </summary>
        public static readonly BePrimaryKey Version1 = new BePrimaryKey(1);

        /// <summary>
        /// A cabinetId or contactId of 0 creates a new one; assignmentId is passed as given, and a
        /// null status becomes InProgress.
        /// </summary>
        public static DMDocument Add(int employeeId, string content, int contactId = 0, int assignmentId = 0, int cabinetId = 0,
            bool sendViaPost = false, DocumentStatus status = null)
        {
            // A GUID name keeps store names unique; subPath starts empty, and whatever CopyFile
            // leaves in it through ref is handed to AddNewDocumentToDB.
            string fileName = Guid.NewGuid() + ".docx";
            string subPath = string.Empty;
            if (!DocumentManager.CopyFile(Db.TempFile(content, ".docx"), fileName, false, ref subPath))
            {
                throw new InvalidOperationException("The file was not copied into the file store.");
            }

            DMDocument doc = new DMDocument();
            doc.Title = "Letter " + Db.Unique();
            doc.FilingCabinetId = new BePrimaryKey(cabinetId != 0 ? cabinetId : Db.NewFilingCabinet("Letters " + Db.Unique()));
            doc.CentralContactId = new BePrimaryKey(contactId != 0 ? contactId : Db.NewContact("Owner " + Db.Unique()));
            doc.CentralAssignmentId = new BePrimaryKey(assignmentId);
            // The 'Letter' type must exist in dm_documenttype, or the cast to int fails.
            doc.DocumentTypeId = new BePrimaryKey(Db.Scalar<int>("select documenttypeid from dm_documenttype where description = 'Letter'"));

            BePrimaryKey employee = new BePrimaryKey(employeeId);
            // The same employee key is passed for both employee arguments.
            var errors = doc.AddNewDocumentToDB(employee, employee, fileName, subPath, null, false, null,
                true, sendViaPost, false, DateTime.Now, status ?? DocumentStatus.InProgress);
            // All errors are joined into the message of one exception, so a test fails here rather
            // than later.
            if (errors.Count > 0)
            {
                throw new InvalidOperationException(errors.GetAllErrorMessageString());
            }
            return doc;
        }
    }
}
