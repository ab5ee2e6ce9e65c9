using System.Text.RegularExpressions;
using System;
using System.IO;

using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.BO.DMBusiness.FileStore;
using VALNEVIK.KM.BO.DMBusiness.Properties;

using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.Lib.FileStore;
using Newtonsoft.Json.Linq;
using System.Windows.Forms;
using Newtonsoft.Json;
using VALNEVIK.KM.BO.DMBusiness.PracticeOnlineService;

namespace VALNEVIK.KM.BO.DMBusiness.BusinessObjects
{
    /// <summary>
    /// Points to the FileStore where the document shoud be saved
    /// </summary>
    public static class DocumentManager
    {
        /// <summary>
        /// Returns the path of the FileStore DLL as defined in the Configuration table
        /// </summary>
        /// <returns>string containing the path of the FileStore DLL</returns>
        public static string DMFileStorePath()
        {
            return CentralConfiguration.GetConfigurationValue("DMFileStore");
        }

        #region "Document function"

        /// <summary>
        /// Get the latest Sub Folder saved in the configuration table and the maximum count: 
        ///  - If we don't have one, create as the number that relates to today's date.
        ///  - If we have a sub directory, find if it relates to today's date and if
        ///    it is below the maximum value, if so then return it, otherwise increase it 
        ///    and return the new value.
        /// </summary>
        /// <returns>The sub folder as a string</returns>
        public static string GetCurrentSubPath()
        {
            string subFolderPath = string.Empty;
            string currentFolderName = string.Empty;

            int currentCount = 0;
            // Read as a string and parsed only when a latest folder exists, so a missing count key
            // is not parsed on first use.
            string latestCount = DMConfiguration.GetConfigurationValue("DM_CURRENT_FILES_COUNT");
            // Convert.ToInt32 throws if DM_MAXIMUM_NUMBER_OF_FILES is missing or not numeric.
            Int32 maxCount = Convert.ToInt32(DMConfiguration.GetConfigurationValue("DM_MAXIMUM_NUMBER_OF_FILES"));
            string latestFolder = DMConfiguration.GetConfigurationValue("DM_LATEST_FS_FOLDER");
            if (latestFolder != null && latestFolder.Length > 0)
            {
                // Assumes the stored folder has the form yyyy\yyyyMMddHHmmss and takes the eight
                // date characters after the year and separator, e.g. 2005\20050831152139 gives
                // 20050831. A shorter stored value makes Substring throw.
                currentFolderName = latestFolder.Substring(5, 8); // e.g. 2005\\20050831152139 => 20050831
                currentCount = Convert.ToInt32(latestCount);
            }

            // The folder is reused only when it was created today and still holds fewer than the
            // maximum number of files. A new day, or reaching the limit, starts a new timestamped
            // folder with a count of 1.
            if (currentFolderName == DateTime.Now.ToString("yyyyMMdd") && currentCount < maxCount)
            {
                // The count is raised and saved before the caller copies its file, so a failed
                // copy still uses up a slot in the folder.
                currentCount++;
                DMConfiguration.SetConfigurationValue("DM_CURRENT_FILES_COUNT", currentCount.ToString());
                subFolderPath = latestFolder;
            }
            else
            {
                currentCount = 1;
                subFolderPath = GetLatestFolderName();
                // The configuration keys are updated when they already exist and added the first
                // time through. This branch keys off latestFolder, not the count key.
                if (latestFolder != null && latestFolder.Length > 0)
                {
                    DMConfiguration.SetConfigurationValue("DM_LATEST_FS_FOLDER", subFolderPath);
                    DMConfiguration.SetConfigurationValue("DM_CURRENT_FILES_COUNT", currentCount.ToString());
                }
                else
                {
                    DMConfiguration.AddConfigurationKey("DM_LATEST_FS_FOLDER", subFolderPath, "Save the name of the latest folder on the FS", true);
                    DMConfiguration.AddConfigurationKey("DM_CURRENT_FILES_COUNT", currentCount.ToString(), "The number of files in the FS server' last folder", true);
                }
            }

            return subFolderPath;
        }
        
        /// <summary>
        /// Determine the Latest Folder Name using the current date e.g. 2005\20050912091200
        /// </summary>
        /// <returns>string containing the latest folder</returns>
        private static string GetLatestFolderName()
        {
            DateTime time = DateTime.Now; // Use current time     

            // The seconds in the name separate folders created on the same day, e.g.
            // 2005\20050912091200 and 2005\20050912143015.
            string latestFolderName = string.Format("{0}\\{1}", time.ToString("yyyy"), time.ToString("yyyyMMddHHmmss"));
            return latestFolderName;
        }

        /// <overloads>
        /// <summary>
        /// Check out a specific document version by passing either DMDocument instance or the document ID
        /// </summary>
        /// <returns>true if success, otherwise false</returns>
        /// <param name="sLocalFilePath">If the local file path is empty, the default checked out
        /// location will be used, otherwise use the defined path</param>
        /// <param name="sDestinationFullPathFilename">The new file name will be returned once
        /// the checked out is success</param>
        /// <param name="bIsAutoCheckin">Determine if this document can be auto checked-in during
        /// several operations e.g. exit from Outlook, compose summary, archive, etc.</param>
        /// </overloads>
        public static bool Document_CheckOut(
            BePrimaryKey docID,
            BePrimaryKey versionID,
            BePrimaryKey checkOutByEmployeeID,
            string sLocalFilePath,
            ref string sDestinationFullPathFilename,
            bool bIsAutoCheckin)
        {
            DMDocument pDoc = new DMDocument(docID);
            return DocumentManager.Document_CheckOut(
                pDoc, versionID, checkOutByEmployeeID, sLocalFilePath, ref sDestinationFullPathFilename, bIsAutoCheckin);
        }
        /// <summary>
        /// Check out a specific document version
        /// </summary>
        /// <param name="doc">A DMDocument to be checked out</param>
        /// <param name="versionID">The DMDocument's version to be checked out</param>
        /// <param name="checkOutByEmployeeID">The Employee who is checking out this document</param>
        /// <param name="sLocalFilePath">If the local file path is empty, the default checked out
        /// location will be used, otherwise use the defined path</param>
        /// <param name="sDestinationFullPathFilename">The new file name will be returned once
        /// the checked out is success</param>
        /// <param name="bIsAutoCheckin">Determine if this document can be auto checked-in during
        /// several operations e.g. exit from Outlook, compose summary, archive, etc.</param>
        /// <returns>true if success, otherwise false</returns>
        public static bool Document_CheckOut(
            DMDocument doc,
            BePrimaryKey versionID,
            BePrimaryKey checkOutByEmployeeID,
            string sLocalFilePath,
            ref string sDestinationFullPathFilename,
            bool bIsAutoCheckin)
        {
            // Cleared first so every failure path returns an empty name.
            sDestinationFullPathFilename = string.Empty;
            IDMFileStore pFS = FileStoreManager.GetInstance().FileStore;

            DocumentVersionInfo versionInfo = doc.GetVersionInfo(versionID);

            // Check if this document version is already checked out
            if (!versionInfo.CheckedOutById.IsNull())
            {
                if (checkOutByEmployeeID != versionInfo.CheckedOutById)
                {
                    CentralEmployee pEmp = new CentralEmployee(versionInfo.CheckedOutById);
                    DMMessageBox.ShowMessage(string.Format(Properties.Resources.MSG_CheckedOutByOtherUser, pEmp.DisplayName));
                }
                else
                {
                    DMMessageBox.ShowMessage(Properties.Resources.MSG_UserAlreadyCheckedOut);
                }
                return false;
            }

            // Trim throws on a null path, so callers must pass string.Empty to ask for the
            // employee's default checkout location.
            string destLocalFileName = sLocalFilePath.Trim();
            if (destLocalFileName == string.Empty)
            {
                // Checkout location
                destLocalFileName = CheckoutLocation.GetCheckoutLocation(checkOutByEmployeeID);
            }

            // Checkout file name
            string destinationFullPathFilename = CreateCheckedOutFileName(destLocalFileName, doc, versionInfo, false);

            try
            {
                // The file is fetched before the checkout status is written. A failed download
                // leaves the version free rather than marked as checked out with no local file.
                if (!GetAndSaveFileTo(versionInfo, destinationFullPathFilename))
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                DMMessageBox.ShowErrorMessage(exc.Message);
                return false;
            }

            // Save the file attribute back to Archive since read only doc cannot be viewed in Outlook
            FileUtil.SetFileAttributeArchive(destinationFullPathFilename);
            // Update the checkout info...
            versionInfo.SetCheckedOutStatus(
                checkOutByEmployeeID,
                destinationFullPathFilename,
                Environment.MachineName,
                bIsAutoCheckin);

            sDestinationFullPathFilename = destinationFullPathFilename;
            return true;
        }

        /// <summary>
        /// Convenience overload for the logged-in employee. Checks in without keeping the checkout.
        /// verId is not range-checked here.
        /// </summary>
        public static bool Document_CheckIn(int docId, int verId, string localFilePath)
        {
            if (localFilePath == null)
            {
                throw new ArgumentNullException("localFilePath");
            }
            if (localFilePath == string.Empty)
            {
                throw new ArgumentOutOfRangeException("localFilePath", Resources.MSG_ArgumentCannotEmpty);
            }
            if (docId <= 0)
            {
                throw new ArgumentOutOfRangeException("docId", Resources.MSG_InvalidDocumentId);
            }

            BePrimaryKey pDocKey = new BePrimaryKey(docId);
            BePrimaryKey pVerKey = new BePrimaryKey(verId);
            BePrimaryKey pEmpKey = new BePrimaryKey(Central.Instance.LoginEmpId);

            return Document_CheckIn(pDocKey, pVerKey, pEmpKey, localFilePath, false);
        }

        /// <summary>
        /// Check in a document
        /// </summary>
        /// <param name="docID">Document ID to be checked in</param>
        /// <param name="versionID">Document Version ID to be checked in</param>
        /// <param name="checkInByEmployeeID">The Employee who is checking in this document</param>
        /// <param name="sLocalFileNameForCheckin">The full-qualified local file to be checked in</param>
        /// <returns>bool</returns>
        public static Boolean Document_CheckIn(BePrimaryKey docID,
                                                BePrimaryKey versionID,
                                                BePrimaryKey checkInByEmployeeID,
                                                String sLocalFileNameForCheckin)
        {
            return DocumentManager.Document_CheckIn(docID,
                                                    versionID,
                                                    checkInByEmployeeID,
                                                    sLocalFileNameForCheckin,
                                                    false);
        }

        /// <summary>
        /// Check in a document
        /// </summary>
        /// <param name="docID">Document ID to be checked in</param>
        /// <param name="versionID">Document Version ID to be checked in</param>
        /// <param name="checkInByEmployeeID">The Employee who is checking in this document</param>
        /// <param name="sLocalFileNameForCheckin">The full-qualified local file to be checked in</param>
        /// <returns>bool</returns>
        public static Boolean Document_CheckIn(BePrimaryKey docID,
                                                BePrimaryKey versionID,
                                                BePrimaryKey checkInByEmployeeID,
                                                String sLocalFileNameForCheckin,
                                                bool bKeepCheckoutStatus)
        {
            // Only the empty string is rejected here. A null path reaches File.Exists in CheckIn,
            // which returns false, so a null path is reported as a missing file.
            if (sLocalFileNameForCheckin == string.Empty)
            {
                throw new ArgumentOutOfRangeException("sLocalFileNameForCheckin", Properties.Resources.MSG_ArgumentCannotEmpty);
            }

            DMDocument pDoc = new DMDocument(docID);
            DocumentVersionInfo docVersionInfo = pDoc.GetVersionInfo(versionID);

            // A version with no recorded checkout location is treated as not checked out and
            // returns false without a message.
            if (string.IsNullOrEmpty(docVersionInfo.CheckedOutLocation))
            {
                return false;
            }

            Response response = CheckIn(docVersionInfo, checkInByEmployeeID, sLocalFileNameForCheckin, bKeepCheckoutStatus);
            if (!response.WasSuccessful)
            {
                // Only the first error and the first warning are shown. A failed copy that does
                // not throw adds neither, so it fails with no message.
                if (response.Errors.Count > 0)
                {
                    DMMessageBox.ShowErrorMessage(response.Errors[0]);
                }
                if (response.Warnings.Count > 0)
                {
                    DMMessageBox.ShowMessage(response.Warnings[0]);
                }
            }
            return response.WasSuccessful;
        }

        /// <summary>
        /// Collects problems in a Response instead of showing them, so SilentCheckIn can run
        /// without dialogs. WasSuccessful stays false on every early return.
        /// </summary>
        private static Response CheckIn(DocumentVersionInfo docVersionInfo, 
                                        BePrimaryKey checkInByEmployeeId,
                                        String sLocalFileNameForCheckin,
                                        bool bKeepCheckoutStatus)
        {
            var response = new Response();
            IDMFileStore pFS = FileStoreManager.GetInstance().FileStore;          
            if (docVersionInfo.CheckedOutById.IsNull())
            {
                response.Warnings.Add(Properties.Resources.MSG_DocumentNotCheckedOut);
                return response;
            }

            // A DM administrator may check in a version held by another employee. Anyone else gets
            // a warning naming the holder.
            if (docVersionInfo.CheckedOutById != checkInByEmployeeId
                && !CentralEmployee.IsDMAdministrator(checkInByEmployeeId))
            {
                CentralEmployee employee = new CentralEmployee(docVersionInfo.CheckedOutById);
                response.Warnings.Add(string.Format(Properties.Resources.MSG_CheckedOutByOtherUser, employee.DisplayName));
                return response;
            }

            if (!System.IO.File.Exists(sLocalFileNameForCheckin))
            {
                // The checkout machine is included in the message because the recorded path is
                // usually local to that machine.
                response.Errors.Add(string.Format(Properties.Resources.Checkin_File_Not_Exist, sLocalFileNameForCheckin, docVersionInfo.CheckedOutMachine));
                return response;
            }

            // Copy the file back to FileStore under the checked out path
            try
            {
                // The file overwrites the version's existing store file under its own sub path and
                // name. No new version is created.
                if (!pFS.CopyFileToFileStore(
                    sLocalFileNameForCheckin,
                    DocumentManager.DMFileStorePath(),
                    docVersionInfo.SubPath,
                    docVersionInfo.FileName))
                {
                    return response;
                }
            }
            catch (Exception exc)
            {
                response.Errors.Add(exc.Message);
                return response;
            }

           // Update the Modified Date when we check in
            docVersionInfo.UpdateDateModifiedToDB(DateTime.Now, checkInByEmployeeId);

            // Passing true saves the content while the user keeps the checkout, so later edits can
            // be checked in again.
            if (!bKeepCheckoutStatus)
            {
                docVersionInfo.ClearCheckedOutStatus();
            }
            response.WasSuccessful = true;
            return response;
        }
        /// <summary>
        /// Check in a document as new version
        /// </summary>
        /// <param name="docID">Document ID to be checked in</param>
        /// <param name="versionID">Document Version ID to be checked in</param>
        /// <param name="authorId">Document Author ID </param>
        /// <param name="sLocalFileNameForCheckin">The full-qualified local file to be checked in</param>
        /// <returns>bool</returns>
        public static Boolean Document_CheckIn_AsNewVersion(BePrimaryKey docID,
                                                                BePrimaryKey versionID,
                                                                BePrimaryKey checkInByEmployeeID,
                                                                BePrimaryKey authorId,
                                                                String sLocalFileNameForCheckin)
        {
            IDMFileStore pFS = FileStoreManager.GetInstance().FileStore;

            DMDocument pDoc = new DMDocument(docID);
            DocumentVersionInfo docVersionInfo = pDoc.GetVersionInfo(versionID);

            if (docVersionInfo.CheckedOutById.IsNull())
            {
                DMMessageBox.ShowMessage(Properties.Resources.MSG_DocumentNotCheckedOut);
                return false;
            }

            if (docVersionInfo.CheckedOutById != checkInByEmployeeID
                && !CentralEmployee.IsDMAdministrator(checkInByEmployeeID))
            {
                CentralEmployee pEmp = new CentralEmployee(docVersionInfo.CheckedOutById);
                DMMessageBox.ShowMessage(string.Format(Properties.Resources.MSG_CheckedOutByOtherUser, pEmp.DisplayName));
                return false;
            }

            // A new version cannot be added while the version being checked in awaits approval.
            // Here the check uses the checked-out version, while the import path checks the
            // current version.
            if (docVersionInfo.DocumentStatus == DocumentStatus.AwaitingApproval)
            {
                DMMessageBox.ShowMessage(Properties.Resources.Error_New_Version_For_Awaiting_Approval);
                return false;
            }

            if (!System.IO.File.Exists(sLocalFileNameForCheckin))
            {
                string message = string.Format(Properties.Resources.Checkin_File_Not_Exist, sLocalFileNameForCheckin, docVersionInfo.CheckedOutMachine);
                DMMessageBox.ShowErrorMessage(message);
                return false;
            }

            // A new version goes into the current dated sub folder, not the folder of the version
            // it came from. Calling this raises the folder's file count.
            string sCurrentSubPath = GetCurrentSubPath();
            // A GUID name keeps new store files from clashing. The extension comes from the
            // existing version, not from the local file.
            string NewFileNmae = Guid.NewGuid().ToString() + docVersionInfo.GetFileExtension();

            // Copy the file back to FileStore under the checked out path
            try
            {
                if (!pFS.CopyFileToFileStore(
                    sLocalFileNameForCheckin,
                    DocumentManager.DMFileStorePath(),
                    sCurrentSubPath,
                    NewFileNmae))
                {
                    return false;
                }
            }
            catch (Exception exc)
            {
                DMMessageBox.ShowErrorMessage(exc.Message);
                return false;
            }

            // The old version's checkout is cleared before the database insert. If the insert
            // fails, the copied file stays in the store and the old version is no longer checked
            // out.
            docVersionInfo.ClearCheckedOutStatus();

            DocumentVersionInfo newCheckedInVersion = new DocumentVersionInfo();
            newCheckedInVersion.DocumentId = docID;
            newCheckedInVersion.AuthorId = authorId;
            newCheckedInVersion.CreatedById = checkInByEmployeeID;
            newCheckedInVersion.DateCreated = DateTime.Now;
            newCheckedInVersion.DateModified = newCheckedInVersion.DateCreated;
            newCheckedInVersion.SubPath = sCurrentSubPath;
            newCheckedInVersion.FileName = NewFileNmae;

            // Flags are taken from the document's current version, which may differ from the
            // version checked out.
            DocumentVersionInfo currentVerInfo = pDoc.GetVersionInfo(pDoc.CurrentVersion);

            // Get the current version info to fetch IsSendViaPost and IsApprovalRequired flag

            newCheckedInVersion.DocumentStatus = DocumentStatus.InProgress;
            // New version will always be In Progress.
            newCheckedInVersion.IsSendViaPost = currentVerInfo.IsSendViaPost;
            // Inherit from current version
            newCheckedInVersion.IsApprovalRequired = currentVerInfo.IsApprovalRequired;
            // Inherit from current version

            // Create a new version of the doc in database
            try
            {
                newCheckedInVersion.CreateNewVersionToDB();
            }
            catch (Exception exc)
            {
                DMMessageBox.ShowErrorMessage("Fail to create new version in database : Reason :" + exc.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// SilentCheckIn (online)
        /// </summary>
        /// <param name="docId"> Doc Id </param>
        /// <param name="versionId"> Version Id</param>
        /// <param name="checkInByEmployeeId"> Employee id </param>
        public static bool SilentCheckIn(BePrimaryKey docId, BePrimaryKey versionId, BePrimaryKey checkInByEmployeeId)
        {
            try
            {
                DMDocument pDoc = new DMDocument(docId);

                // A null version means the document's current version.
                if (versionId.IsNull())
                    versionId = pDoc.CurrentVersion;

                DocumentVersionInfo docVersionInfo = pDoc.GetVersionInfo(versionId);
                if (string.IsNullOrEmpty(docVersionInfo.CheckedOutLocation))
                {
                    return false;
                }

                // Approved and Complete versions are never overwritten by a silent check-in.
                if (docVersionInfo.DocumentStatus == DocumentStatus.Approved
                    || docVersionInfo.DocumentStatus == DocumentStatus.Complete)
                {
                    return false;
                }

                // The file is read back from the location recorded at checkout. This works only on
                // a machine where that path can be reached.
                Response response = CheckIn(docVersionInfo, checkInByEmployeeId, docVersionInfo.CheckedOutLocation, false);

                return response.WasSuccessful;
            }
            catch (Exception ex)
            {
                ValnevikLog.Error(string.Format("DocumentManager.SilentCheckIn Error = {0}", ex.Message));
                return false;
            }
        }

        /// <summary>
        /// Copy a DMDocument's DocumentVersionInfo of a specified verID to Current version as a new version
        /// </summary>
        /// <returns>true - if success
        ///          false - if copy fails</returns>
        public static bool Document_Set_NewVersion(BePrimaryKey docID, BePrimaryKey verID, BePrimaryKey checkInByEmployeeID)
        {
            DMDocument pDoc = new DMDocument(docID);
            string sLocalFilePath_Out = string.Empty;

            if (verID.IsNull())
            {
                verID = pDoc.CurrentVersion;
            }

            // Downloads a read-only copy of the chosen version, then imports that copy as a new
            // version, so reading needs read rights. The temporary copy is left on disk.
            if (Document_Get(docID, verID, checkInByEmployeeID, string.Empty, ref sLocalFilePath_Out))
            {
                // The import records the logged-in employee as author and creator, not
                // checkInByEmployeeID.
                if (DocumentManager.Document_Import_AsNewVersion(docID.ToInt(), sLocalFilePath_Out))
                {
                    return true;
                }
            }

            return false;
        }

        public static bool Document_Import_AsNewVersion(int docId, string localFilePath)
        {
            if (localFilePath == null) throw new ArgumentNullException("localFilePath");
            if (localFilePath == string.Empty)
            {
                throw new ArgumentOutOfRangeException("localFilePath", Resources.MSG_ArgumentCannotEmpty);
            }
            if (docId <= 0)
            {
                throw new ArgumentOutOfRangeException("docId", Resources.MSG_InvalidDocumentId);
            }

            BePrimaryKey pDocKey = new BePrimaryKey(docId);
            BePrimaryKey pEmpKey = new BePrimaryKey(Central.Instance.LoginEmpId);

            // The logged-in employee is both the creator and the author of the new version.
            return Document_Import_AsNewVersion(pDocKey, pEmpKey, pEmpKey, localFilePath);
        }

        /// <summary>
        /// Create a new version of current document
        /// </summary>
        public static Boolean Document_Import_AsNewVersion(BePrimaryKey docID,
                                                                BePrimaryKey checkInByEmployeeID,
                                                                BePrimaryKey authorId,
                                                                String sLocalFileNameForCheckin)     // full-qualified file location to be checked in                                                                                                
        {
            if (sLocalFileNameForCheckin == string.Empty)
            {
                throw new ArgumentOutOfRangeException("sLocalFileNameForCheckin", Properties.Resources.MSG_ArgumentCannotEmpty);
            }

            DMDocument pDoc = new DMDocument(docID);

            // The status and flags come from the current version, whatever version the file came
            // from.
            DocumentVersionInfo currentDocVersionInfo = new DocumentVersionInfo(docID, pDoc.CurrentVersion);

            if (currentDocVersionInfo.DocumentStatus == DocumentStatus.AwaitingApproval)
            {
                DMMessageBox.ShowMessage(Properties.Resources.Error_New_Version_For_Awaiting_Approval);
                return false;
            }

            // Use GUID as file name to prevent name duplication on FileStore
            string newFileName = Guid.NewGuid().ToString() + System.IO.Path.GetExtension(sLocalFileNameForCheckin);
            string currentSubPath = string.Empty;

            // CopyFile works out the sub path and raises the folder count. The ref value is what
            // the new version row must store.
            if (!DocumentManager.CopyFile(sLocalFileNameForCheckin, newFileName, ref currentSubPath))
            {
                return false;
            }

            DocumentVersionInfo pNewVersionInfo = new DocumentVersionInfo();
            pNewVersionInfo.DocumentId = docID;
            pNewVersionInfo.AuthorId = authorId;
            pNewVersionInfo.CreatedById = checkInByEmployeeID;
            pNewVersionInfo.DateCreated = DateTime.Now;
            pNewVersionInfo.DateModified = pNewVersionInfo.DateCreated;
            pNewVersionInfo.SubPath = currentSubPath;
            pNewVersionInfo.FileName = newFileName;

            // New version default is "In Progress"
            pNewVersionInfo.DocumentStatus = DocumentStatus.InProgress;
            pNewVersionInfo.IsSendViaPost = currentDocVersionInfo.IsSendViaPost;
            pNewVersionInfo.IsApprovalRequired = currentDocVersionInfo.IsApprovalRequired;
            // Create a new version of the doc in database
            try
            {
                // If the insert fails, the file already copied to the store has no version row
                // pointing to it.
                pNewVersionInfo.CreateNewVersionToDB();
            }
            catch (Exception exc)
            {
                DMMessageBox.ShowErrorMessage("Fail to create new version in database : Reason :" + exc.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Copy a file to FileStore; retrieve the computed sub path
        /// </summary>
        /// <param name="currentSubPath">output - The computed file store sub path.</param>
        public static bool CopyFile(string localFilePath, string newFileName, ref string currentSubPath)
        {
            return CopyFile(localFilePath, newFileName, true, ref currentSubPath);
        }

        /// <summary>
        /// Optionally don't display errors. Retrieve the computed sub path
        /// </summary>
        /// <param name="currentSubPath">output - The computed file store sub path.</param>
        public static bool CopyFile(string localFilePath, string newFileName, bool bShowError, ref string currentSubPath)
        {
            if (localFilePath == null) throw new ArgumentNullException("localFilePath");
            if (localFilePath == string.Empty)
            {
                throw new ArgumentOutOfRangeException("localFilePath", Resources.MSG_ArgumentCannotEmpty);
            }

            bool success = false;
            try
            {
                IDMFileStore pFS = FileStoreManager.GetInstance().FileStore;

                // The sub path is set before the copy, so the caller gets it even when the copy
                // fails.
                currentSubPath = GetCurrentSubPath();
                success = pFS.CopyFileToFileStore(localFilePath, DMFileStorePath(), currentSubPath, newFileName);
            }
            catch (Exception exc)
            {
                // Errors are swallowed when bShowError is false. The caller sees only false.
                if (bShowError)
                {
                    DMMessageBox.ShowErrorMessage(exc.Message);
                }
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Copy a file to FileStore with a file store sub path
        /// </summary>
        /// <param name="bShowError">If true display errors otherwise don't display errors</param>
        /// <param name="currentSubPath">file store sub path</param>
        public static bool CopyFileUsingDefinedSubPath(string localFilePath, 
                                                       string newFileName,
                                                       bool bShowError, 
                                                       string currentSubPath)
        {
            if (localFilePath == null) throw new ArgumentNullException("localFilePath");
            if (localFilePath == string.Empty)
            {
                throw new ArgumentOutOfRangeException("localFilePath", Resources.MSG_ArgumentCannotEmpty);
            }

            bool success = false;

            // An empty sub path is refused here instead of copying to the store root.
            if (currentSubPath == null || currentSubPath.Length == 0)
            {
                if (bShowError)
                    DMMessageBox.ShowErrorMessage("Cannot copy file to an empty path");

                return success;
            }


            try
            {
                IDMFileStore pFS = FileStoreManager.GetInstance().FileStore;

                success = pFS.CopyFileToFileStore(localFilePath, DMFileStorePath(), currentSubPath, newFileName);
            }
            catch (Exception exc)
            {
                if (bShowError)
                {
                    DMMessageBox.ShowErrorMessage(exc.Message);
                }
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Return the person who currently checked out this document
        /// </summary>
        public static BePrimaryKey Document_CheckedOutBy(BePrimaryKey docID, BePrimaryKey versionID)
        {
            DocumentVersionInfo docVersionInfo = new DocumentVersionInfo(docID, versionID);
            return docVersionInfo.CheckedOutById;
        }

        /// <summary>
        /// The calling person get the rights to undo check out a document.
        /// 1. If the calling person is the one who checked the document, the function allows him to undo the checkout
        /// 2. If the calling person is DM Administrator, the function also grants his rights to undo the checkout
        /// </summary>
        /// <returns>True if success</returns>
        public static Boolean Document_UndoCheckOut(BePrimaryKey docID, BePrimaryKey versionID, BePrimaryKey employeeID)
        {
            Boolean bRetVal = false;
            DMDocument pDoc = new DMDocument(docID);
            DocumentVersionInfo docVersionInfo = pDoc.GetVersionInfo(versionID);

            bool bCanUndo = false;

            // Checked before the null test, so two null keys compare equal and a null caller on a
            // free version goes this way. That depends on how BePrimaryKey compares nulls.
            if (docVersionInfo.CheckedOutById == employeeID) // If the current user = owner of the document
            {
                bCanUndo = true;
            }
            else if (docVersionInfo.CheckedOutById.IsNull()) // If the document has not been checked out
            {
                DMMessageBox.ShowMessage(Properties.Resources.MSG_DocumentNotCheckedOut);
            }
            else if (CentralEmployee.IsDMAdministrator(employeeID))     // If the current user is DM Administrator
            {
                bCanUndo = true;
            }
            else
            {
                CentralEmployee pEmp = new CentralEmployee(docVersionInfo.CheckedOutById);
                DMMessageBox.ShowMessage(string.Format(VALNEVIK.KM.BO.DMBusiness.Properties.Resources.MSG_CheckedOutByOtherUser, pEmp.DisplayName));
            }

            if (bCanUndo)
            {
                // Clears holder, location and machine together. The local file and any unsaved
                // edits are not touched.
                docVersionInfo.SetCheckedOutStatus(BePrimaryKey.NULL_PRIMARY_KEY, string.Empty, string.Empty, false);
                bRetVal = true;
            }
            return bRetVal;
        }

        /// <summary>
        /// Retrieve a document from FileStore to the location specified
        /// </summary>
        /// <param name="sLocalFilePath">If empty the default document location will be used</param>
        /// <param name="sDestinationFullPathFilename">Returns the full path (plus filename) to which the document has been stored</param>
        /// <returns>True if success</returns>
        public static Boolean Document_Get(
            BePrimaryKey docID,
            BePrimaryKey versionID,
            BePrimaryKey employeeID,
            string sLocalFilePath,
            ref string sDestinationFullPathFilename)
        {
            bool bRetVal = false;
            // Read rights are checked for the document, not for one version.
            DMSecurity docSecurity = DMSecurity.GetDocumentSecurityForEmployee(employeeID, docID);
            if (!docSecurity.CanRead)
            {
                DMMessageBox.ShowMessage(Properties.Resources.NO_RIGHT_READ_DOC);
                return false;
            }

            sDestinationFullPathFilename = string.Empty;
            DMDocument pDoc = new DMDocument(docID);
            DocumentVersionInfo docVersionInfo = pDoc.GetVersionInfo(versionID);

            // Trim throws on null, so pass string.Empty to use the employee's read-only location.
            string destLocalFileName = sLocalFilePath.Trim();
            if (destLocalFileName == string.Empty)
            {
                // Checkout location
                destLocalFileName = CheckoutLocation.GetReadOnlyLocation(employeeID);
            }

            string destinationFullPathFilename = CreateCheckedOutFileName(destLocalFileName, pDoc, docVersionInfo, true);
            bool success = GetAndSaveFileTo(docVersionInfo, destinationFullPathFilename);

            if (success)
            {
                bRetVal = true;
                sDestinationFullPathFilename = destinationFullPathFilename;
                // Mark the file as read only.
                FileUtil.SetFileAttributeReadOnly(sDestinationFullPathFilename);
            }
            return bRetVal;
        }

        private static bool GetAndSaveFileTo(DocumentVersionInfo docVersionInfo, string sDestFilePath)
        {
            bool success = false;
            if (docVersionInfo.IsFileStoredOnline)
            {
                try
                {
                    // A file removed from the online store is refused with a message before any
                    // download.
                    if (docVersionInfo.OnlineStoreFileDeleted == true)
                    {
                        DMMessageBox.ShowMessage(Properties.Resources.MSG_CannotViewDeletedOnlineFile);
                        return false;
                    }

                    success =
                        new PracticeOnlineServiceClient().DownloadPortalFile(
                            docVersionInfo.OnlineStoreFileId, sDestFilePath);
                }
                catch (Exception exc)
                {
                    // A failed download is shown as a message and returns false. Store copy
                    // failures are not caught here and reach the caller.
                    DMMessageBox.ShowMessage(exc.Message);                    
                }
            }
            else
            {
                IDMFileStore pFS = FileStoreManager.GetInstance().FileStore;

                success =
                    pFS.CopyFileFromFileStore(
                        DMFileStorePath(),
                        docVersionInfo.SubPath,
                        docVersionInfo.FileName,
                        sDestFilePath);
            }

            return success;
        }

        /// <summary>
        /// Get a local file and renamed it to a specified file name
        /// </summary>
        /// <param name="sLocalFilePath">The local file path to be saved</param>
        /// <param name="sExportFileName">The file name for the exported file
        /// Note - do not include any extension in this file name arguement, 
        /// the file extension will be from the exported file
        /// </param>
        /// <param name="sDestinationFullPathFilename">Destination full path file name to be returned</param>
        /// <returns>True - if success, false - if not success</returns>
        public static Boolean Document_Export(
            BePrimaryKey docID,
            BePrimaryKey versionID,
            string sLocalFilePath,
            string sExportFileName,
            ref string sDestinationFullPathFilename)
        {
            bool bRetVal = false;
            sDestinationFullPathFilename = string.Empty;
            DMDocument pDoc = new DMDocument(docID);
            DocumentVersionInfo docVersionInfo = pDoc.GetVersionInfo(versionID);

            string fileExtension = docVersionInfo.GetFileExtension();
            // The export name holds the caller's name, "_Ref", the reference number and the
            // version's extension. sExportFileName must not have its own extension. An existing
            // file at this path is not renamed around.
            string destinationFullPathFilename =
                DirUtil.MakeDirPath(sLocalFilePath.Trim()) + sExportFileName
                + "_Ref" + DMDocument.MakeReferenceNumber(docID, versionID)
                + fileExtension;

            bool success = GetAndSaveFileTo(docVersionInfo, destinationFullPathFilename);

            if (success)
            {
                bRetVal = true;
                sDestinationFullPathFilename = destinationFullPathFilename;
                FileUtil.SetFileAttributeArchive(sDestinationFullPathFilename);
            }
            return bRetVal;
        }

        /// <summary>
        /// Retrieve the checkout information i.e. ModidifedToFile, CheckedOutBy, CheckedOutMachine 
        /// </summary>
        public static DocumentVersionInfo Document_GetCheckOutInfo(BePrimaryKey docID, BePrimaryKey versionID)
        {
            DMDocument pDoc = new DMDocument(docID);
            DocumentVersionInfo docVersionInfo = pDoc.GetVersionInfo(versionID);
            return docVersionInfo;
        }

        /// <summary>
        /// Create the full-qualified local checkout file name (the file name includes the full path)
        /// The format of the file checked out to local disk contains the Doc # 
        /// and the version # e.g. 5343_1.doc
        /// Start with 5343_1.doc, if filename exists then try 5343_1_1.doc, 5343_1_2.doc, and so on
        /// if 5343_1_2.doc exists then 5343_1_3.doc etc.
        /// </summary>
        /// <param name="sCheckedOutDir">Local directory where file will be checked out to</param>
        /// <param name="doc">DMDocument object used for checkout</param>
        /// <param name="versionInfo">DocumentVersionInfo for the doc versionInfo being checked out</param>
        /// <param name="bReadOnly">Whether the checked out file is read only</param>
        /// <returns>checkout filename (full-qualified name i.e. including path)</returns>
        private static string CreateCheckedOutFileName(
            string sCheckedOutDir,
            DMDocument doc,
            DocumentVersionInfo versionInfo,
            bool bReadOnly)
        {
            // The document and version ids come first so ExtractIdsFromFileName can read them
            // back, e.g. 5343_1-Letter.doc.
            string sName =
                doc.DocumentId.ToInt() + "_" + versionInfo.VersionId.ToInt() +
                "-" + doc.Title;

            if (bReadOnly)
            {
                // "_R" is added before the counter, e.g. 5343_1-Letter_R_2.doc.
                sName = sName + "_R";
            }

            string sExtension = versionInfo.GetFileExtension();

            string sDir = DirUtil.MakeDirPath(sCheckedOutDir);
            string sFilename = sDir + sName + sExtension;

            int i = 0;
            // Counts up from 1 until a free name turns up, so an old checkout in the same folder
            // is never overwritten.
            while (File.Exists(sFilename))
            {
                i++;
                sFilename = sDir + sName + "_" + i + sExtension;
            }

            return sFilename;
        }

        /// <summary>                
        /// Utility function used to extract doc id and version id from filename of a doc version retrieved from FileStore
        /// </summary>
        public static bool ExtractIdsFromFileName(string fileName, out int docId, out int verId)
        {
            if (fileName == null)
            {
                throw new ArgumentNullException("fileName");
            }

            docId = -1;
            verId = -1;

            // The hyphen after the version id is required, so the title, which may hold
            // underscores, cannot change either id.
            const string pattern = "^(?<DOCID>[0-9]+)_(?<VERID>[0-9]+)-(?:.+)"; // match with something like 1234_2-xxx.doc

            var regex = new Regex(pattern,
                RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match match = regex.Match(fileName);

            // Groups.Count counts the whole match too, so a successful match has three groups and
            // this test only ever fails on Success.
            if (match == null || !match.Success || match.Groups.Count < 2)
            {
                return false;
            }

            // int.Parse throws OverflowException for digit runs beyond Int32 range, even though
            // the pattern matched.
            docId = int.Parse(match.Groups["DOCID"].Value);
            verId = int.Parse(match.Groups["VERID"].Value);
            return true;
        }

        public static bool ExtractIdsFromReference(string referenceNumber, out int docId, out int verId)
        {
            if (referenceNumber == null)
            {
                throw new ArgumentNullException("referenceNumber");
            }

            docId = -1;
            verId = -1;

            // Anchored at both ends, so "1234_2" matches but "1234_2x" or a padded value does not.
            const string pattern = "^(?<DOCID>[0-9]+)_(?<VERID>[0-9]+)$"; // match with something like 1234_2

            var regex = new Regex(pattern,
                RegexOptions.IgnoreCase | RegexOptions.Compiled);
            Match match = regex.Match(referenceNumber);

            if (match == null || !match.Success || match.Groups.Count < 2)
            {
                return false;
            }

            docId = int.Parse(match.Groups["DOCID"].Value);
            verId = int.Parse(match.Groups["VERID"].Value);
            return true;
        }

        /// <overloads>
        /// <summary>
        /// Try to check in a document.
        /// </summary>
        /// <param name="localFilePath">The file to be checked in.</param>
        /// <returns>Returns false if the check-in action failed.</returns>
        /// </overloads>
        public static bool TryCheckIn(BePrimaryKey docKey, BePrimaryKey verKey, BePrimaryKey empKey, string localFilePath)
        {
            bool bCanCheckIn = false;

            DMDocument dmDoc = new DMDocument(docKey);
            DocumentVersionInfo documentVersionInfo = dmDoc.GetVersionInfo(verKey);
            // A DM administrator may check in only when the version is actually held by someone. A
            // free version is refused without a message.
            if (documentVersionInfo.CheckedOutById == empKey // If it's the same user
                || (!documentVersionInfo.CheckedOutById.IsNull() // and the owner is not empty
                    && CentralEmployee.IsDMAdministrator(empKey) // and either a DM Administrator
                    )
                )

            {
                bCanCheckIn = true;
            }

            return bCanCheckIn && Document_CheckIn(docKey, verKey, empKey, localFilePath, false);
        }

        /// <summary>
        /// Try to check out a document.
        /// </summary>
        /// <param name="docId">The document ID</param>
        /// <param name="verId">The document version ID</param>
        /// <param name="doCheckOut">true - will mark the document checked out to the current login user
        /// false - will just check to see if the document can be checked out (to the current login user)</param>
        /// <returns>Returns false if the checkout failed.</returns>
        public static bool TryCheckOut(int docId, int verId, bool doCheckOut)
        {
            if (docId <= 0)
            {
                throw new ArgumentOutOfRangeException("docId", Resources.MSG_InvalidDocumentId);
            }
            // Version id 0 is allowed while document id 0 is not.
            if (verId < 0)
            {
                throw new ArgumentOutOfRangeException("verId", Resources.MSG_InvalidVersionId);
            }

            BePrimaryKey pDocKey = new BePrimaryKey(docId);
            BePrimaryKey pVerKey = new BePrimaryKey(verId);

            return TryCheckOut(pDocKey, pVerKey, doCheckOut);
        }

        public static bool TryCheckOut(BePrimaryKey docKey, BePrimaryKey verKey, bool doCheckOut)
        {
            string errorMessage = string.Empty;

            if (!TryCheckOut(docKey, verKey, doCheckOut, ref errorMessage))
            {
                DMMessageBox.ShowMessage(errorMessage);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Try to check out a document for the current login user with an optional error message.
        /// </summary>
        /// <param name="docId">The document ID</param>
        /// <param name="verId">The document version ID</param>
        /// <param name="doCheckOut">true - will mark the document checked out to the current login user
        /// false - will just check to see if the document can be checked out (to the current login user)</param>
        /// <param name="errorMessage">The error message.</param>
        /// <returns>
        /// Returns false if the checkout failed.
        /// </returns>
        public static bool TryCheckOut(int docId, int verId, bool doCheckOut, ref string errorMessage)
        {
            if (docId <= 0)
            {
                throw new ArgumentOutOfRangeException("docId", Resources.MSG_InvalidDocumentId);
            }
            if (verId < 0)
            {
                throw new ArgumentOutOfRangeException("verId", Resources.MSG_InvalidVersionId);
            }

            BePrimaryKey pDocKey = new BePrimaryKey(docId);
            BePrimaryKey pVerKey = new BePrimaryKey(verId);

            return TryCheckOut(pDocKey, pVerKey, doCheckOut, ref errorMessage);
        }

        public static bool TryCheckOut(BePrimaryKey docKey, BePrimaryKey verKey, bool doCheckOut, ref string errorMessage)
        {
            BePrimaryKey empKey = new BePrimaryKey(Central.Instance.LoginEmpId);

            DocumentVersionInfo docVerInfo = new DocumentVersionInfo(docKey, verKey);
            if (!docVerInfo.Exists)
            {
                errorMessage = Resources.MSG_DocumentNotExists;
                return false;
            }

            // The document is not checked out.
            if (docVerInfo.CheckedOutById.IsNull())
            {
                if (doCheckOut)
                {
                    // A checkout made without downloading records the temp folder as its location
                    // and turns on auto check-in.
                    string sCheckedOutLocation = Path.GetTempPath();

                    bool bIsAutoCheckin = true;
                    docVerInfo.SetCheckedOutStatus(empKey, sCheckedOutLocation, Environment.MachineName, bIsAutoCheckin);
                }
                return true;
            }

            // The document is checked out by other user already.
            if (empKey != docVerInfo.CheckedOutById)
            {
                CentralEmployee pEmp = new CentralEmployee(docVerInfo.CheckedOutById);
                errorMessage = string.Format(Resources.MSG_CheckedOutByOtherUser, pEmp.DisplayName);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Check if the specified document/version is checked out by a specified employee. (silent CheckOut - online)
        /// </summary>
        /// <returns>true - checked out, otherwise false</returns>
        public static bool IsCheckedOutByEmployee(BePrimaryKey docId, BePrimaryKey versionId, BePrimaryKey employeeId)
        {
            try
            {
                DMDocument pDoc = new DMDocument(docId);

                // No checkout if documet is a file note
                if (pDoc.IsFileNote)
                {
                    return false;
                }

                if (versionId.IsNull())
                    versionId = pDoc.CurrentVersion;

                DocumentVersionInfo docVersionInfo = new DocumentVersionInfo(docId, versionId);

                if (docVersionInfo.CheckedOutById.IsNull())
                    return false;
                
                return docVersionInfo.CheckedOutById == employeeId;
            }
            catch (Exception ex)
            {
                ValnevikLog.Error(string.Format("DocumentManager.IsCheckedOutByEmployee Error = {0}", ex.Message));                
                return false;
            }
        }

        /// <summary>
        /// Get document properties (Json format)
        /// </summary>
        /// <returns>Json string</returns>
        public static string GetDocumentProperties(BePrimaryKey docId, BePrimaryKey versionId)
        {
            try
            {
                DMDocument pDoc = new DMDocument(docId);

                // File notes return an empty string, the same as when an error is logged below.
                if (pDoc.IsFileNote)
                {
                    return string.Empty;// No doc properties if documet is a file note
                }

                if (versionId.IsNull())
                    versionId = pDoc.CurrentVersion;
                
                DocumentVersionInfo docVersionInfo = pDoc.GetVersionInfo(versionId);
                
                string strJson;
                
                //write json string
                var writer = new JTokenWriter();
                writer.WriteStartObject();
                
                //document properties
                writer.WritePropertyName("documentId");
                // Null keys are written through ToInt, so "no contact", "no author" or "not
                // checked out" show up as whatever ToInt returns for a null key.
                writer.WriteValue(docId.ToInt());
                writer.WritePropertyName("versionId");
                writer.WriteValue(versionId.ToInt());
                writer.WritePropertyName("currentVersion");
                writer.WriteValue(pDoc.CurrentVersion.ToInt());

                writer.WritePropertyName("title");
                writer.WriteValue(pDoc.Title);

                writer.WritePropertyName("contactId");
                writer.WriteValue(pDoc.CentralContactId.ToInt());

                string contactName = string.Empty;
                
                // The name lookup is skipped when the key is null, leaving an empty name.
                if (!pDoc.CentralContactId.IsNull())
                {
                    CentralContact pContact = new CentralContact(pDoc.CentralContactId);
                    contactName = pContact.DisplayName;
                }
                
                writer.WritePropertyName("contactName");
                writer.WriteValue(contactName);
                
                writer.WritePropertyName("isArchived");
                writer.WriteValue(pDoc.IsArchived);

                writer.WritePropertyName("isTrashed");
                writer.WriteValue(pDoc.IsTrashed);

                writer.WritePropertyName("fileExtension");
                writer.WriteValue(docVersionInfo.GetFileExtension().ToLower());

                writer.WritePropertyName("checkedOutBy");
                writer.WriteValue(docVersionInfo.CheckedOutById.ToInt());

                writer.WritePropertyName("documentType");                
                writer.WriteValue(DMDocTypeApplicationTDSet.ConvertToDocumentTypeName(pDoc.DocumentTypeId));
                
                #region Document version properties
                BePrimaryKey empId = docVersionInfo.AuthorId;
                writer.WritePropertyName("authorId");
                writer.WriteValue(empId.ToInt());

                string authorName = string.Empty;
                if (!empId.IsNull())
                {
                    CentralEmployee pEmp = new CentralEmployee(empId);
                    authorName = pEmp.DisplayName;
                }

                writer.WritePropertyName("authorName");
                writer.WriteValue(authorName);


                writer.WritePropertyName("createdById");
                writer.WriteValue(docVersionInfo.CreatedById.ToInt());

                writer.WritePropertyName("createdByName");
                writer.WriteValue(docVersionInfo.CreatedByName);

                writer.WritePropertyName("createdDate");
                writer.WriteValue(docVersionInfo.DateCreated);

                writer.WritePropertyName("modifiedById");
                writer.WriteValue(docVersionInfo.ModifiedById.ToInt());

                writer.WritePropertyName("modifiedBy");
                writer.WriteValue(docVersionInfo.GetModifiedByName());

                writer.WritePropertyName("modifiedDate");
                writer.WriteValue(docVersionInfo.DateModified);

                writer.WritePropertyName("status");
                writer.WriteValue(docVersionInfo.DocumentStatus.Description);

                writer.WritePropertyName("isApprovalRequired");
                writer.WriteValue(docVersionInfo.IsApprovalRequired);

                writer.WritePropertyName("isSent");
                writer.WriteValue(docVersionInfo.IsSent);

                writer.WritePropertyName("isSendViaPost");
                writer.WriteValue(docVersionInfo.IsSendViaPost);
                #endregion

                writer.WritePropertyName("isSourceOutbound");
                writer.WriteValue(pDoc.IsSourceOutbound);

                writer.WriteEndObject();

                // JTokenWriter builds a JObject in memory. ToString gives indented JSON, e.g.
                // {"documentId": 5343, ...}.
                strJson = writer.Token.ToString();
                return strJson;
            }
            catch (Exception ex)
            {
                ValnevikLog.Error(string.Format("DocumentManager.GetDocumentProperties Error = {0}", ex.Message));
                return string.Empty;
            }
        }

        #endregion
    }
}
