/*
 * Records the results of online signing in the document store. A signed file returned from the
 * online store becomes a new version of its document, and removing that file online flags the
 * matching version as deleted. Versions are linked to an online file by its Guid and the "signed"
 * category, and IsDocumentSignedOnline tests for that same pair. Errors are raised as a plain
 * Exception whose message names the document, version and online file.
 */
using System;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.BO.DMBusiness.PracticeOnlineService
{
    public class OnlineFileStoreService
    {
        public const string OnlineStoreFileSignedCategory = "signed";

        /// <summary>
        /// versionId is the version that was sent for signing. Its post and approval flags are
        /// copied to the new version, and the employee is recorded as both author and creator.
        /// </summary>
        public void SynchronizeOnlineSignedDocument(BePrimaryKey docId, BePrimaryKey versionId, Guid onlineStoreFileId, 
            string onlineFileName, DateTime signedDateTime, int employeeId)
        {

            var document = new DMDocument(docId);
            // File notes are rejected before any version is read or written. Fail always throws,
            // so execution stops here.
            if (document.IsFileNote)
            {
                Fail("Cannot synchronize back as document is a File Note");
            }
            var baseVersionInfot = document.GetVersionInfo(versionId);
            BePrimaryKey authorId = new BePrimaryKey(employeeId);
            var versionInfo = new DocumentVersionInfo();
            versionInfo.DocumentId = docId;
            versionInfo.AuthorId = authorId;
            versionInfo.CreatedById = authorId;
            versionInfo.SubPath = String.Empty;
            versionInfo.FileName = onlineFileName;
            versionInfo.IsSendViaPost = baseVersionInfot.IsSendViaPost;
            versionInfo.IsApprovalRequired = baseVersionInfot.IsApprovalRequired;
            // For example, a base version that needs approval gives an Approved signed version,
            // and any other gives Complete.
            versionInfo.DocumentStatus = versionInfo.IsApprovalRequired ? DocumentStatus.Approved : DocumentStatus.Complete;
            versionInfo.DateCreated = signedDateTime;
            versionInfo.DateModified = signedDateTime;
            versionInfo.OnlineStoreFileId = onlineStoreFileId;
            versionInfo.OnlineStoreFileCategory = OnlineStoreFileSignedCategory;

            try
            {
                versionInfo.CreateNewVersionToDB();
            }
            catch (Exception exception)
            {
                Fail(String.Format("Fail to create new version of signed document in database DocId = {0}, VerId= {1}, OnlineFileId = {2}: Reason : {3}", docId, versionId, onlineStoreFileId.ToString(), exception.Message));
            }
        }

        public void OnlineSignedDocumentDeleted(BePrimaryKey docId,Guid onlineStoreFileId)
        {
            var document = new DMDocument(docId);
            BePrimaryKey versionId = document.GetOnlineFileVersion(onlineStoreFileId);
            // A file id with no matching version is ignored without any error.
            if (versionId.IsNull())
            {
                return;
            }
            var verInfo = document.GetVersionInfo(versionId);
            verInfo.OnlineStoreFileDeleted = true;
            try
            {
                verInfo.UpdateToDB();
            }
            catch (Exception exception)
            {
                Fail(String.Format("Fail to update the deletion of online signed document in database DocId = {0}, VerId= {1}, OnlineFileId = {2}: Reason : {3}", docId, versionId, onlineStoreFileId.ToString(), exception.Message));
            }
        }

        /// <summary>
        /// Always throws, so callers do not go on after calling it.
        /// </summary>
        private void Fail(string message)
        {
            throw new Exception(message);
        }

        public bool IsDocumentSignedOnline(Guid? onlineStoreFileId, string onlineStoreFileCategory)
        {
            // Needs both a Guid and an exact, case-sensitive "signed" category. A file with an id
            // but any other category returns false.
            return onlineStoreFileId != null && onlineStoreFileCategory == OnlineStoreFileSignedCategory;
        }
    }
}
