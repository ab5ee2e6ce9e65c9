/*
 * Publishes selected document versions of a client to the online portal. Execute first builds one
 * DMPublishFileInfo per (document, version) pair, rejecting the whole batch if any version is
 * neither Complete nor Approved. It then exports each version to the temp folder and passes the
 * list to PracticeOnlineServiceClient.PublishMultipleDocuments. Progress is shown in a
 * VALNEVIKProgressForm that DisplayProgressForm updates; the service calls it back, and it
 * marshals each update onto the synchronisation context captured when the object was created.
 * IsPublishAllowed is a separate static check of file-note status and read permission.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using VALNEVIK.AF.Core.CommonControls;
using VALNEVIK.AF.Core.DataObjects;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.PracticeOnlineService;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents
{
    internal class Cmd_PublishFilesToPortal
    {
        /// <summary>
        /// Captured at construction, so the object has to be created on the UI thread; on a thread
        /// without a context, Current is null and DisplayProgressForm's Send call cannot run.
        /// </summary>
        readonly SynchronizationContext _uiContext = SynchronizationContext.Current;

        VALNEVIKProgressForm _progressForm;

        private Form _parentForm;

        /// <summary>
        /// In each pair, Key is the document id and Value is the version id. Returns true only when
        /// the service reports success; returns false for an empty or rejected list, a failed
        /// export, or an exception.
        /// </summary>
        public bool Execute(Form parentForm, BePrimaryKey clientId, List<KeyValuePair<BePrimaryKey, BePrimaryKey>> docVersionDataList)
        {
            List<DMPublishFileInfo> documentList = ConnstructPublishDocumentList(clientId, docVersionDataList);

            //  there is no document that can be published
            //  so return directly
            if (documentList.Count == 0)
                return false;

            try
            {
                _parentForm = parentForm;
                _parentForm.Cursor = Cursors.WaitCursor;
                _progressForm = new VALNEVIKProgressForm();
                // The initial call with null status shows the form with an empty message at 0
                // percent; it runs on a separate thread and reaches the form through the captured
                // UI context.
                var msThread = new System.Threading.Thread(() =>
                    DisplayProgressForm(null));
                msThread.Start();

                foreach (DMPublishFileInfo fi in documentList)
                {
                    string fileLocation = string.Empty;
                    // Each version is exported into the system temp folder under its own file
                    // name, and the full path comes back through fileLocation.
                    string tempPath = System.IO.Path.GetTempPath();
                    if (DocumentManager.Document_Export(fi.Document.DocumentId, fi.VersionInfo.VersionId, tempPath, fi.VersionInfo.FileName,ref fileLocation))
                    {
                        fi.FileLocation = fileLocation;
                    }
                    else
                    {
                        DMMessageBox.ShowErrorMessage(string.Format("Fail to export file to {0}",tempPath));
                        // The first failed export stops the batch before anything is published;
                        // the finally block still restores the cursor and hides the progress form.
                        return false;
                    }
                }

                // DisplayProgressForm is passed as the callback so the service can report
                // progress. clientId is the selected client, while each file carries its own
                // ClientId.
                bool result = new PracticeOnlineServiceClient().PublishMultipleDocuments(clientId.ToInt(), documentList, DisplayProgressForm);
                return result;
            }
            catch (Exception ex)
            {
                // The exception message is shown, and control then falls through to return false
                // after the finally block.
                DMMessageBox.ShowErrorMessage(ex.Message);
            }
            finally
            {
                _parentForm.Cursor = Cursors.Default;
                _progressForm.Hide();
            }

            return false;
        }

        private List<DMPublishFileInfo> ConnstructPublishDocumentList(BePrimaryKey clientId, List<KeyValuePair<BePrimaryKey, BePrimaryKey>> docVersionDataList)
        {
            if (docVersionDataList.Count == 0)
                return new List<DMPublishFileInfo>();

            // Contact id of the selected client, used below to tell whether a document is filed
            // under that client or under another contact.
            BePrimaryKey myContactId = CentralClient.GetContactId(clientId);

            List<DMPublishFileInfo> publishFileInfoList = new List<DMPublishFileInfo>();
            foreach (KeyValuePair<BePrimaryKey, BePrimaryKey> pair in docVersionDataList)
            {
                BePrimaryKey docId = pair.Key;
                BePrimaryKey versionId = pair.Value;
                DocumentVersionInfo documentVersionInfo = new DocumentVersionInfo(docId, versionId);

                // Example: for statuses Complete, Approved and Draft, the third fails, a warning
                // is shown and an empty list is returned, so nothing is exported or published.
                if (documentVersionInfo.DocumentStatus != DocumentStatus.Complete && 
                    documentVersionInfo.DocumentStatus != DocumentStatus.Approved)
                {
                    DMMessageBox.ShowWarningMessage(Properties.Resources.DocumentStatusMustBeComplete);
                    return new List<DMPublishFileInfo>();
                }

                var fi = new DMPublishFileInfo { VersionInfo = documentVersionInfo, 
                                                    Document = new DMDocument(docId)};
               
                // Documents filed under another contact get that contact's client id; all others
                // use the selected client's id.
                if (fi.Document.CentralContactId != myContactId)
                {
                    fi.ClientId = CentralClient.GetClientId(fi.Document.CentralContactId);
                }
                else
                {
                    fi.ClientId = clientId.ToInt();
                }

                publishFileInfoList.Add(fi);
            }

            return publishFileInfoList;
        }

        /// <summary>
        /// Pass the Action method to the WebSerivce, 
        /// it will invoke this method to notify the clients
        /// </summary>
        /// <param name="progressStatus">the ProgressStatus object transfered from WCF serivce</param>
        private void DisplayProgressForm(PortalPublishFileProgressStatus progressStatus)
        {
            // Pending window messages are pumped before and after the marshalled update.
            Application.DoEvents();
            // Avoid the form refresh in WCF service which has no UI thread
            var backgroundThread = new SendOrPostCallback(
                o =>
                    {
                        _progressForm.ShowWithPercentageCompleted(
                            progressStatus != null ? progressStatus.Message : "", 
                            progressStatus != null ?progressStatus.CompletedPercentage :0, 
                            _parentForm);
                        Application.DoEvents();
                        // This sleep runs on the UI thread inside the callback, holding each
                        // progress update for half a second.
                        System.Threading.Thread.Sleep(500);
                    });
            // Send is synchronous: the calling thread waits until the callback has finished on the
            // UI context.
            _uiContext.Send(backgroundThread, null);
            Application.DoEvents();
        }

        /// <summary>
        /// Checks if publish file is allowed. 
        /// Publish will not be allowed if:
        /// The document is a file note.
        /// The employee does not have read permission on the document.
        /// </summary>
        /// <param name="docId"></param>
        /// <param name="employeeLoginId"></param>
        /// <param name="bIsFileNote"></param>
        /// <returns></returns>
        public static bool IsPublishAllowed(BePrimaryKey docId, BePrimaryKey employeeLoginId, bool bIsFileNote)
        {
            bool bCanPublish = true;

            DMSecurity dmSecurity = DMSecurity.GetDocumentSecurityForEmployee(employeeLoginId, docId);

            // A file note can never be published; for any other document, read permission decides.
            // The initial true is always overwritten here.
            bCanPublish = (!bIsFileNote && dmSecurity.CanRead);

            return bCanPublish;
        }
    }
}
