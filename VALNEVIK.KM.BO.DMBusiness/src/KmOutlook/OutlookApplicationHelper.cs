/*
 * Drives Outlook through COM interop to create, open, stamp and send mail items for the document
 * manager. Each public method fetches the Outlook Application through
 * OfficeHelper.GetOutlookApplication, unless one is passed in, and works on a MailItem. It
 * releases the COM objects it acquired in a finally block. Errors are caught and returned as
 * messages in a KmOutlookHelperResult or ErrorCollection; the null checks at the top of the public
 * SetEmailReferenceNumber are the exception, since they throw. Some steps are delegated by name to
 * the Outlook add-in or to the RedemptionWrapper singleton. OpenMsgFile can finish by writing a
 * "Reference Number: docId_revision" line into the HTML body, taken from the file name.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using VALNEVIK.KM.BO.DMBusiness.FileStore;
using VALNEVIK.KM.Lib.Core.Util;
using Microsoft.Office.Interop.Outlook;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using System.Windows.Forms;
using Exception = System.Exception;
using Marshal = System.Runtime.InteropServices.Marshal;

namespace VALNEVIK.KM.BO.DMBusiness.KmOutlook
{
    public class OutlookApplicationHelper
    {
        /// <summary>
        /// Label used both to find the text to replace and to build new reference text, giving for
        /// example "Reference Number: 42_3".
        /// </summary>
        private const string StrReferenceNumber = "Reference Number";

        /// <summary>
        /// Passed for the optional COM parameters of Attachments.Add and CreateItemFromTemplate so
        /// Outlook uses its defaults.
        /// </summary>
        private static readonly object Missing = System.Type.Missing;

        /// <summary>
        /// Null arguments become empty strings, so later checks only test for emptiness. The mail
        /// is not shown: after Save it is handed to RedemptionWrapper.SaveNewMsgAndClose together
        /// with sFileName.
        /// </summary>
        public KmOutlookHelperResult CreateNewMail(string title, string emailAddress, string attachFilePath, string sFileName)
        {
            if (title == null)
            {
                title = string.Empty;
            }
            if (emailAddress == null)
            {
                emailAddress = string.Empty;
            }
            if (attachFilePath == null)
            {
                attachFilePath = string.Empty;
            }

            KmOutlookHelperResult result = new KmOutlookHelperResult();
            Microsoft.Office.Interop.Outlook.Application app = null;
            MailItem mailItem = null;
            try
            {
                app = VALNEVIK.KM.BO.DMBusiness.OfficeHelper.GetOutlookApplication();
                
                mailItem = app.CreateItem(OlItemType.olMailItem) as MailItem;
                Debug.Assert(mailItem != null);
                mailItem.Subject = title;

                // On Outlook 2000 an empty HTML shell is assigned as the body; on later versions
                // only the format is switched to HTML.
                if (VALNEVIK.KM.BO.DMBusiness.OfficeHelper.IsOutlook2000(app))
                {
                    mailItem.HTMLBody = CreateHtmlBoby(string.Empty);
                }
                else
                {
                    mailItem.BodyFormat = OlBodyFormat.olFormatHTML;
                }
                
                //using the AddinModule (redemption) to add the recipient
                if (emailAddress != string.Empty)
                {
                    RedemptionWrapper.Instance.AddRecipient(app, mailItem, emailAddress);
                }

                // If the path is a folder, every file directly in it is attached, since
                // Directory.GetFiles does not search subfolders. A path that is neither an
                // existing folder nor an existing file is ignored without error.
                if (!string.IsNullOrEmpty(attachFilePath))
                {
                    if (Directory.Exists(attachFilePath))
                    {
                        var attachFilePaths = Directory.GetFiles(attachFilePath);

                        foreach (var filePath in attachFilePaths)
                        {
                            mailItem.Attachments.Add(filePath, Missing, Missing, Missing);
                        }
                    }
                    else if (File.Exists(attachFilePath))
                    {
                        mailItem.Attachments.Add(attachFilePath, Missing, Missing, Missing);
                    }
                }

                mailItem.Save();

                //using the AddinModule (redemption) to save & close(bug fix DMVSTO05-336)
                RedemptionWrapper.Instance.SaveNewMsgAndClose(app, mailItem, sFileName);
            }
            catch (Exception e)
            {
                result.AddError("OutlookApplicationHelper.CreateNewMail " + e.Message);
            }
            finally
            {
                // Runs on success and on failure; the mail item is released before the application
                // that created it.
                if (mailItem != null)
                {
                    VALNEVIK.KM.BO.DMBusiness.OfficeHelper.ReleaseComObject(mailItem);
                }
                if (app != null)
                {
                    VALNEVIK.KM.BO.DMBusiness.OfficeHelper.ReleaseComObject(app);
                }
            }

            return result;
        }

        /// <summary>
        /// Wraps the text in a minimal HTML document without escaping it, so bodyText is treated as
        /// markup. For example, "Hi" becomes
        /// "&lt;HTML&gt;&lt;BODY&gt;Hi&lt;/BODY&gt;&lt;/HTML&gt;".
        /// </summary>
        private string CreateHtmlBoby(string bodyText)
        {
            if (bodyText == null)
            {
                bodyText = string.Empty;
            }
            return string.Format("<HTML><BODY>{0}</BODY></HTML>", bodyText); 
        }

        public KmOutlookHelperResult OpenMsgFile(string fullPathName, Microsoft.Office.Interop.Outlook.Application app, bool forceRefNum, bool bMailJustCreatedFromWizard)
        {
            KmOutlookHelperResult result = new KmOutlookHelperResult();
            MailItem mailItem = null;
            // A caller-supplied app is only borrowed. This flag keeps the finally block from
            // releasing it, so only an app fetched here is released.
            bool shouldAppNotBeReleasedInFinallyBlock = app != null;

            try
            {
                if (app == null)
                {
                    app = VALNEVIK.KM.BO.DMBusiness.OfficeHelper.GetOutlookApplication();
                }
                // Checked after the app has been fetched. The exception is caught below and
                // returned as an error, and the fetched app is still released in finally.
                if (fullPathName == null)
                {
                    throw new ArgumentNullException("fullPathName");
                }

                if (app == null)
                {
                    throw new ArgumentNullException("app");
                }

                var fileInfo = new FileInfo(fullPathName);
                

                if (bMailJustCreatedFromWizard || !OfficeHelper.IsOutlook2007OrLater(app))
                {
                    // if this was just created from the wizard
                    // then want to tell Outlook that this is a template
                    // and create a new object to be worked with afterwards
                    // If this weren't done, Outlook would treat this as
                    // some existing mail object it'd already been working with
                    // and you could be changing some other mail object, rather than
                    // the one you've just created.
                    mailItem = app.CreateItemFromTemplate(fullPathName, Missing) as MailItem;
                }
                else
                {
                    // Opens the .msg file as an item of the current session. This path is reached
                    // only for existing mail on Outlook 2007 or later.
                    var nameSpace = app.Session;
                    mailItem = nameSpace.OpenSharedItem(fullPathName) as MailItem;
                }
                Debug.Assert(mailItem != null);

                // HTML format is forced on every version except Outlook 2000.
                if (VALNEVIK.KM.BO.DMBusiness.OfficeHelper.IsOutlook2000(app) == false)
                {
                    mailItem.BodyFormat = OlBodyFormat.olFormatHTML;
                }
               
                //---Need to call save here to make sure new files are saved. 
                mailItem.Save();

                // set the MYOBDMFilename user property value through the Outlook addin.
                var arguments = new Object[] { mailItem, "MYOBDMFILENAME", fileInfo.FullName };
                // Asks the add-in's UpdateUserProperty to store the file's full path on the item.
                // This runs after the first Save.
                VALNEVIK.KM.BO.DMBusiness.OfficeHelper.ExecuteOutlookAdinModuleMethod(app, "UpdateUserProperty", arguments);
                //Set the Display window to be active
                mailItem.Display(false);

                //-- for some reason email saved within Outlook didn't behave as if it was already saved while viewing text file exported , thus
                //email file appears to be saved. This causes issue when adding attachments, we need Email to stay saved even after anything works in Outlook.
                //the use of method MailItem.Save fix the behaviour -- TFS Task 1584
                mailItem.Save();

                // Reference stamping runs only when forced or when
                // OfficeHelper.IsReferenceRequired() says so. The early return still passes
                // through finally, which releases the mail item.
                if (!forceRefNum && !OfficeHelper.IsReferenceRequired())
                {
                    return result;
                }

                // GetEntryAssembly is null when the process did not start from a managed
                // executable. In that case the body is edited directly by the public overload, and
                // its ErrorCollection is not kept. Otherwise the work is delegated to the add-in.
                if(Assembly.GetEntryAssembly() == null)
                    SetEmailReferenceNumber(mailItem, fullPathName);
                else
                { 
                    SetEmailReferenceNumber(app, mailItem, fullPathName);
                }
            }
            catch(Exception e)
            {
                result.AddError(string.Format("{0}{1}{2}",
                    "OutlookApplicationHelper.OpenMsgFile",Environment.NewLine, e.Message));
            }
            finally
            {
                if (mailItem != null)
                {
                    VALNEVIK.KM.BO.DMBusiness.OfficeHelper.ReleaseComObject(mailItem);
                }

                if (app != null && !shouldAppNotBeReleasedInFinallyBlock)
                {
                    VALNEVIK.KM.BO.DMBusiness.OfficeHelper.ReleaseComObject(app);
                }
            }

            return result;
        }

        public KmOutlookHelperResult OpenMsgFile(string fullPathName, bool forceRefNum, bool bMailJustCreatedFromWizard)
        {
            return OpenMsgFile(fullPathName, null, forceRefNum, bMailJustCreatedFromWizard);
        }

        /// <summary>
        /// Looks up the add-in by its ProgID in app.COMAddIns and calls the add-in's
        /// SetEmailReferenceNumber by reflection through InvokeUtil. If the add-in or its Object is
        /// null, nothing happens. Both COM references are released after use.
        /// </summary>
        private void SetEmailReferenceNumber(Microsoft.Office.Interop.Outlook.Application app, Microsoft.Office.Interop.Outlook.MailItem mail, String fullPathName)
        {
            Object plugInId = "MYOBKMOutlook.AddinModule";
            Microsoft.Office.Core.COMAddIn outlookPlugin = app.COMAddIns.Item(ref plugInId);

            if (outlookPlugin != null)
            {
                Object plugInObject = outlookPlugin.Object;
                if (plugInObject != null)
                {
                    var arguments = new Object[] { mail, fullPathName };
                    InvokeUtil.CallMethod(plugInObject, "SetEmailReferenceNumber", arguments);
                    VALNEVIK.KM.BO.DMBusiness.OfficeHelper.ReleaseComObject(plugInObject);
                }
                VALNEVIK.KM.BO.DMBusiness.OfficeHelper.ReleaseComObject(outlookPlugin);
            }
        }

        /// <summary>
        /// Document id and revision come from the file name through
        /// DocumentManager.ExtractIdsFromFileName. A name that cannot be parsed returns an empty
        /// result and leaves the mail untouched.
        /// </summary>
        public ErrorCollection SetEmailReferenceNumber(Microsoft.Office.Interop.Outlook.MailItem mail, String fullPathName)
        {
            ErrorCollection result = new ErrorCollection();
            if (mail == null) throw new ArgumentNullException("mail");
            if (fullPathName == null) throw new ArgumentNullException("fullPathName");

            try
            {
                int docId;
                int revisionNo;
                string sFileName = Path.GetFileName(fullPathName);
                bool bResult = VALNEVIK.KM.BO.DMBusiness.BusinessObjects.DocumentManager.ExtractIdsFromFileName(sFileName, out docId, out revisionNo);
                if (!bResult) return result;
               
                // Takes the HTML body from RedemptionWrapper. If that is null or empty, the
                // plain-text body is wrapped in the HTML shell.
                string html = VALNEVIK.KM.BO.DMBusiness.FileStore.RedemptionWrapper.Instance.GetHtmlBody(mail);
                if (string.IsNullOrEmpty(html))
                {
                    html = CreateHtmlBoby(RedemptionWrapper.Instance.GetBody(mail));
                }

                int bodyEndTagPos = -1;
                string originalReference = VALNEVIK.KM.BO.DMBusiness.OfficeHelper.ExtractReferenceFromEmail(html);
                // Existing reference: if it already contains "docId_revision" (a substring test),
                // nothing changes; otherwise it is replaced. For example, with docId 42 and
                // revision 3, "Reference Number: 42_2" becomes "Reference Number: 42_3". The
                // revision is used as parsed here.
                if (originalReference != string.Empty)
                {
                    //reference exist, nothing to do.
                    string newReference = string.Format("{0}_{1}", docId, revisionNo);

                    if (originalReference.Contains(newReference))
                    {
                        return result;
                    }

                    //update reference number

                    string correctReference = string.Format("{0}: {1}", StrReferenceNumber, newReference);
                    mail.HTMLBody = html.Replace(originalReference, correctReference);
                    
                }
                else
                {
                    //Not exist, find the END_BODY position
                    bodyEndTagPos = html.LastIndexOf("</BODY>", StringComparison.InvariantCultureIgnoreCase);

                    if (bodyEndTagPos == -1){ return result;}//not html, exist

                    // In this branch a revision below 1 is shown as 1; for example, docId 42 with
                    // revision 0 gives "42_1".
                    if (revisionNo < 1)
                    {
                        revisionNo = 1;
                    }

                    const string space1 = "<DIV>&nbsp;</DIV>";
                    const string space2 = "<DIV>&nbsp;</DIV>";
                    const string lineStart = "<DIV align=left><FONT face=Arial color=#808080 size=2>";
                    const string lineEnd = "</FONT></DIV>";

                    // Builds two blank DIV lines, then one grey Arial line holding the italic
                    // reference.
                    string refText = space1 + space2;
                    refText += lineStart;
                    refText += string.Format("<EM>  {0}: {1}_{2}</EM>", StrReferenceNumber, docId, revisionNo);
                    refText += lineEnd;

                    // The reference text is inserted just before the final "</BODY>", so the
                    // closing tag and anything after it are kept.
                    string newHtml = string.Format("{0}{1}{2}", 
                        html.Substring(0, bodyEndTagPos), refText, html.Substring(bodyEndTagPos));

                    mail.HTMLBody = newHtml;
                }
            }
            catch(Exception ex)
            {
                result.Add("OutlookApplicationHelper.SetEmailReferenceNumber " + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Unlike CreateNewMail, the recipient is added through the add-in's AddRecipient, and the
        /// body is always set through HTMLBody, including on Outlook 2000.
        /// </summary>
        public KmOutlookHelperResult SendNewEmail(string emailAddress, string title, string bodyText, string attachFilePath, bool showEmail)
        {
            KmOutlookHelperResult result = new KmOutlookHelperResult();

            if (emailAddress == null)
            {
                emailAddress = string.Empty;
            }
            if (title == null)
            {
                title = string.Empty;
            }
            if (bodyText == null)
            {
                bodyText = string.Empty;
            }
            if (attachFilePath == null)
            {
                attachFilePath = string.Empty;
            }

            Microsoft.Office.Interop.Outlook.Application app = null;
            MailItem mailItem = null;
            Recipient oRecipient = null;
            
            try
            {
                app = VALNEVIK.KM.BO.DMBusiness.OfficeHelper.GetOutlookApplication();

                mailItem = app.CreateItem(OlItemType.olMailItem) as MailItem;
                Debug.Assert(mailItem != null);

                mailItem.Subject = title;
                if (!VALNEVIK.KM.BO.DMBusiness.OfficeHelper.IsOutlook2000(app))
                {
                    mailItem.BodyFormat = OlBodyFormat.olFormatHTML;
                }
                mailItem.HTMLBody = CreateHtmlBoby(bodyText);

                if (emailAddress != string.Empty)
                {
                    var arguments = new Object[] { mailItem, emailAddress };
                    VALNEVIK.KM.BO.DMBusiness.OfficeHelper.ExecuteOutlookAdinModuleMethod(app, "AddRecipient", arguments);
                    
                }

                if (attachFilePath != string.Empty)
                {
                    if (Directory.Exists(attachFilePath))
                    {
                        var attachFilePaths = Directory.GetFiles(attachFilePath);

                        foreach (var filePath in attachFilePaths)
                        {
                          mailItem.Attachments.Add(filePath, Missing, Missing, Missing);
                        }
                    }
                    else if (File.Exists(attachFilePath))
                    {
                        mailItem.Attachments.Add(attachFilePath, Missing, Missing, Missing);
                    }
                }

                mailItem.Save();

                // The mail is saved first. Then it is either shown to the user or sent at once
                // without any window.
                if (showEmail)
                {
                    mailItem.Display(false);
                }
                else
                {
                    mailItem.Send();
                }
            }
            catch (Exception e)
            {
                result.AddError("OutlookApplicationHelper.SentNewEmail " + e.Message);
            }
            finally
            {
                if (oRecipient != null)
                {
                    // oRecipient is released here only if it is not null.
                    OfficeHelper.ReleaseComObject(oRecipient);
                }

                if (mailItem != null)
                {
                    OfficeHelper.ReleaseComObject(mailItem);
                }

                if (app != null)
                {
                    OfficeHelper.ReleaseComObject(app);
                }
            }

            return result;
        }

        /// <summary>
        /// Attaches one file to a new mail and displays it without saving. A null path is caught
        /// and returned as an error result.
        /// </summary>
        public KmOutlookHelperResult CreateMailAndAttach(string fullFilePath)
        {
            KmOutlookHelperResult result = new KmOutlookHelperResult();
            Microsoft.Office.Interop.Outlook.Application app = null;
            MailItem mailItem = null;
            try
            {
                if (fullFilePath == null)
                {
                    throw new ArgumentNullException("fullFilePath");
                }

                app = VALNEVIK.KM.BO.DMBusiness.OfficeHelper.GetOutlookApplication();
                mailItem = app.CreateItem(OlItemType.olMailItem) as MailItem;
                Debug.Assert(mailItem != null);

                if (VALNEVIK.KM.BO.DMBusiness.OfficeHelper.IsOutlook2000(app))
                {
                    mailItem.HTMLBody = CreateHtmlBoby(string.Empty);
                }
                else
                {
                    mailItem.BodyFormat = OlBodyFormat.olFormatHTML;
                }
                // The attachment is added before Display so the window opens with it already
                // attached.
                mailItem.Attachments.Add(fullFilePath, Missing, Missing, Missing);

                mailItem.Display(false);
            }
            catch (Exception e)
            {
                result.AddError("OutlookApplicationHelper.CreateMailAndAttach : " + e.Message);
            }
            finally
            {
                if (mailItem != null)
                {
                    OfficeHelper.ReleaseComObject(mailItem);
                }

                if (app != null)
                {
                    OfficeHelper.ReleaseComObject(app);
                }
            }

            return result;
        }


        /// <summary>
        /// This method determines whether the GetActiveObject will throw an exception depending on the user privilege level
        /// and the outlook privilege level. This method will return true if they are the same.
        /// TFS BUG# 5804
        /// </summary>
        public bool CanAccessOutlookWithCurrentUserHighestPrivilegeLevel()
        {
            Microsoft.Office.Interop.Outlook.Application oOutlook = null;

            try
            {
                // GetActiveObject attaches to an Outlook instance that is already running. Any
                // failure returns false, including the case where no instance is running, so false
                // has more than one cause.
                oOutlook = Marshal.GetActiveObject("Outlook.Application") as Microsoft.Office.Interop.Outlook.Application;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {
                // The reference is only needed for this probe, so it is released straight away. On
                // failure it is still null and nothing is released.
                if (oOutlook != null)
                {
                    OfficeHelper.ReleaseComObject(oOutlook);
                }
            }

            return true;
        }
    }
}
