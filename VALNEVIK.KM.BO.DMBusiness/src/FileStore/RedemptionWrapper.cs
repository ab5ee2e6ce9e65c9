using Redemption;
using System;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using Microsoft.Office.Interop.Outlook;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using Application = Microsoft.Office.Interop.Outlook.Application;
using Exception = System.Exception;

namespace VALNEVIK.KM.BO.DMBusiness.FileStore
{
    /// <summary>
    /// Process-wide singleton holding one lazily created RDO session and MAPIUtils pair; the
    /// private constructor keeps every caller on the same session so logon state is shared.
    /// </summary>
    public class RedemptionWrapper
    {
        private RedemptionWrapper()
        {
		}

		private static object _missing = System.Type.Missing;
		private static RedemptionWrapper _instance = new RedemptionWrapper();
		public static RedemptionWrapper Instance
		{
			get { return _instance; }
		}

		#region Redemption Objects
		private MAPIUtils _mapiUtils = null;
		public MAPIUtils MapiUtils
		{
			get
			{
				// Created on first use; after Logoff clears the field, the next access builds a
				// fresh object.
				if (_mapiUtils == null) _mapiUtils = RedemptionLoader.NewMAPIUtils();
				return _mapiUtils;
			}
		}

		private RDOSession _rdoSession = null;
		public RDOSession RdoSession
		{
			get
			{
				// Created on first use and not logged on here; callers that need a logged-on
				// session must call Logon first.
				if (_rdoSession == null) _rdoSession = RedemptionLoader.NewRDOSession();
				return _rdoSession;
			}
		}
		#endregion

		#region Logon
		/// <summary>
		/// Tracks only logons made through Logon, so Logoff calls Logoff on the session only when
		/// this wrapper started it.
		/// </summary>
		private bool _isExplicitlyLoggedOn = false;

        /// <summary>
        /// NOTE: 
        /// It's NOT supported to perform logon before completely release RDO objects.
        /// </summary>
        /// <returns></returns>
        public bool Logon()
		{
			try
			{
				// A second call while already logged on does nothing and returns true.
				if (_isExplicitlyLoggedOn == false)
				{
					RdoSession.Logon(_missing, _missing, _missing, _missing, _missing, _missing);
					// MAPIUtils must share the session's MAPI object so both work against the same
					// logged-on profile; this has to follow the session logon.
					MapiUtils.MAPIOBJECT = RdoSession.MAPIOBJECT;
					_isExplicitlyLoggedOn = true;
				}
			}
			catch (Exception e)
			{
				ValnevikLog.Debug(string.Format(CultureInfo.CurrentCulture, "RedemptionWrapper.Logon : {0}", e.Message));
				// Any logon failure is logged and reported as false rather than thrown, and the
				// flag stays false so a later call retries.
				return false;
			}
			return _isExplicitlyLoggedOn;
		}

		public void Logoff()
		{
			try
			{
				// Releases the session before MAPIUtils and nulls both fields, so the lazy getters
				// recreate them and Logon can run again afterwards.
				if (_rdoSession != null)
				{
					if (_isExplicitlyLoggedOn) _rdoSession.Logoff();
					_isExplicitlyLoggedOn = false;
					OfficeHelper.ReleaseComObject(_rdoSession);
					_rdoSession = null;
				}
				if (_mapiUtils != null)
				{
					_mapiUtils.Cleanup();
					OfficeHelper.ReleaseComObject(_mapiUtils);
					_mapiUtils = null;
				}
			}
			catch (Exception e)
			{
				// Errors during release are only logged, so a failing cleanup can leave a field
				// set.
				ValnevikLog.Debug(string.Format(CultureInfo.CurrentCulture, "RedemptionWrapper.Logoff : {0}", e.Message));
			}
		}
		#endregion

        /// <summary>
        /// Delete the Outlook MailItem
        /// </summary>
        /// <param name="mail">Outlook MailItem to delete</param>
        public bool DeleteOutlookItem(MailItem mail)
        {
            if (mail == null)
            {
                throw new ArgumentNullException(nameof(mail));
            }

            bool success = false;
	        // Returns false when the Outlook item does not convert to an RDO mail; a failing
	        // Delete throws to the caller.
	        var rdoMail = GetRdoMailFromOutlookMailItem(mail);
	        if (rdoMail != null)
			{
		        rdoMail.Delete(_missing);
				success = true;
			}

			return success;
        }

        /// <summary>
		/// Save Outlook MailItem Object to disk with specified full path file name
        /// </summary>
        /// <param name="app">Outlook Application Object</param>
        /// <param name="mail">Outlook MailItem to save</param>
        /// <param name="fullPathName">Destination full path name of outlook msg file</param>
        public void SaveNewMsgAndClose(Application app, MailItem mail, string fullPathName)
        {
	        // Delegates the save to the add-in registered under this ProgID via late binding; if
	        // the add-in or its object is absent, nothing happens and no error is raised.
	        object addInParam = "MYOBKMOutlook.AddinModule";
            var addIn = app.COMAddIns.Item(ref addInParam);
            if (addIn != null)
            {
                var addInObj = addIn.Object;
                if (addInObj != null)
                {
	                // The add-in object is released only after the call returns, so an exception
	                // here skips both releases.
	                InvokeUtil.CallMethod(addInObj, "SaveNewMsgAndClose", mail, fullPathName);
                    OfficeHelper.ReleaseComObject(addInObj);
                }
                OfficeHelper.ReleaseComObject(addIn);
            }
        }

        /// <summary>
        /// Save Outlook MailItem Object to disk with specified full path file name
        /// </summary>
        /// <param name="mail">Outlook MailItem to save</param>
        /// <param name="fullPathName">Destination full path name of outlook msg file</param>
        public void SaveMsgOnDisk(MailItem mail, string fullPathName)
        {
			if (mail == null)
            {
                throw new ArgumentNullException(nameof(mail));
            }
            if (fullPathName == null)
            {
                throw new ArgumentNullException(nameof(fullPathName));
            }

            SafeMailItem safeMail = null;
            try
            {
                var fileInfo = new FileInfo(fullPathName);
                // An existing target file is deleted first so SaveAs writes a fresh file; a
                // read-only one is left alone and the save is skipped with only a log entry.
                if (fileInfo.Exists)
                {
	                if ((fileInfo.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
	                {
		                ValnevikLog.Error(string.Format("{0} : A readonly file with the same name exists.", nameof(RedemptionWrapper) + "." + nameof(SaveMsgOnDisk)));
                        return;
	                }

	                File.Delete(fullPathName);
                }
				safeMail = RedemptionLoader.NewSafeMailItem();
                safeMail.Item = mail;
                // Saved through the safe mail layer in MSG format; errors are shown to the user in
                // a message box instead of being thrown.
                safeMail.SaveAs(fullPathName, Microsoft.Office.Interop.Outlook.OlSaveAsType.olMSG);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, nameof(RedemptionWrapper) + "." + nameof(SaveMsgOnDisk));
            }
            finally
            {
                if (safeMail != null)
                {
                    OfficeHelper.ReleaseComObject(safeMail);
                }
            }
        }

		/// <summary>
        /// CSS addin is required for setting a new recipient that only the receipant's name is presented
        /// </summary>
        /// <param name="app">Outlook Application Object</param>
        /// <param name="mail">Outlook MailItem is attached or will be attached</param>
        /// <param name="emailAddress">Email address of a new recipient to be added</param>
        public void AddRecipient(Application app, MailItem mail, string emailAddress)
        {
	        // Same late-bound add-in call as the save path; used when only the recipient's name is
	        // known and the add-in must set it.
	        object addInParam = "MYOBKMOutlook.AddinModule";
            var addIn = app.COMAddIns.Item(ref addInParam);
            if (addIn != null)
            {
                var addInObj = addIn.Object;
                if (addInObj != null)
                {
	                InvokeUtil.CallMethod(addInObj, "AddRecipient", mail, emailAddress);
                    OfficeHelper.ReleaseComObject(addInObj);
                }
                OfficeHelper.ReleaseComObject(addIn);
            }
        }

        /// <summary>
		/// Add new recipient to Outlook MailItem Object
        /// </summary>
        /// <param name="mail">Outlook MailItem is attached or will be attached</param>
        /// <param name="emailAddress">Email address of a new recipient to be added</param>
        public void AddRecipient(MailItem mail, string emailAddress)
        {
            if (mail == null)
            {
                throw new ArgumentNullException(nameof(mail));
            }
            if (emailAddress == null)
            {
				throw new ArgumentNullException(nameof(emailAddress));
            }

            SafeMailItem safeMail = null;
            try
            {
                safeMail = RedemptionLoader.NewSafeMailItem();
                safeMail.Item = mail;
                safeMail.Recipients.Add(emailAddress);
                // Resolves every recipient, not only the new one, so existing unresolved entries
                // are resolved too.
                safeMail.Recipients.ResolveAll();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, nameof(RedemptionWrapper) + "." + nameof(AddRecipient));
            }
            finally
            {
                if (safeMail != null)
                {
                    OfficeHelper.ReleaseComObject(safeMail);
                }
            }
        }

		#region Check/Get MailItem properties
		/// <summary>
        /// Check if the mail item is sent not received.
        /// </summary>
        /// <param name="mail">Outlook MailItem</param>
        /// <returns>True if the mail is sent, false otherwise.</returns>
        public bool IsOutgoingMail(MailItem mail)
        {
            if (mail == null)
            {
                throw new ArgumentNullException(nameof(mail));
            }

            // Defaults to outgoing; an unsaved mail, or one where an error occurs, is always
            // treated as outgoing.
            bool isOutgoingMail = true;
            SafeMailItem safeMail = null;
            try
            {
                safeMail = RedemptionLoader.NewSafeMailItem();
                if (mail.Saved)
                {
                    safeMail.Item = mail;
                    string sender = safeMail.SenderName;
                    // A saved mail with no sender name counts as outgoing, one with a sender as
                    // received.
                    isOutgoingMail = string.IsNullOrEmpty(sender);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, nameof(RedemptionWrapper) + "." + nameof(IsOutgoingMail));
            }
            finally
            {
                if (safeMail != null)
                {
                    OfficeHelper.ReleaseComObject(safeMail);
                }
            }
            return isOutgoingMail;
        }

        /// <summary>
        /// Retrieves the body of the Outlook MailItem.
        /// </summary>
        /// <param name="mail">MailItem that contains the body to return.</param>
        /// <returns>Body of the Outlook MailItem whose format type is text plain.</returns>
        public string GetBody(MailItem mail)
        {
            if (mail == null)
            {
                throw new ArgumentNullException(nameof(mail));
            }

            // Returns an empty string rather than null when reading the body fails; the error is
            // only logged.
            string body = string.Empty;
            SafeMailItem safeMail = null;
            try
            {
                safeMail = RedemptionLoader.NewSafeMailItem();
                safeMail.Item = mail;
                body = safeMail.Body;
            }
            catch (Exception ex)
            {
                ValnevikLog.Error(string.Format(CultureInfo.CurrentCulture, "RedemptionWrapper.GetBody : {0}", ex.Message));
            }
            finally
            {
                if (safeMail != null)
                {
                    OfficeHelper.ReleaseComObject(safeMail);
                }
            }
            return body;
        }

        /// <summary>
        /// Retrieves the body of the Outlook MailItem.
        /// </summary>
        /// <param name="mail">MailItem that contains the body to return.</param>
        /// <returns>Body of the Outlook MailItem whose format type is text html.</returns>
        public string GetHtmlBody(MailItem mail)
        {
            if (mail == null)
            {
                throw new ArgumentNullException(nameof(mail));
            }

            // Returns an empty string when reading the HTML body fails; the error is only logged.
            string htmlBody = string.Empty;
            SafeMailItem safeMail = null;
            try
            {
                safeMail = RedemptionLoader.NewSafeMailItem();
                safeMail.Item = mail;
                htmlBody = safeMail.HTMLBody;
            }
            catch (Exception ex)
            {
                ValnevikLog.Error(string.Format(CultureInfo.CurrentCulture, "RedemptionWrapper.GetHtmlBody : {0}", ex.Message));
            }
            finally
            {
                if (safeMail != null)
                {
                    OfficeHelper.ReleaseComObject(safeMail);
                }
            }
            return htmlBody;
        }
        #endregion

        #region UserProperty
        /// <summary>
        /// Sets user property of a sent mail as NOT printable in Outlook
        /// </summary>
        /// <param name="mail">an Outlook MailItem of a sent mail</param>
        /// <param name="propertyName">Name of an user property</param>
        public void SetUserPropertyNonPrintable(MailItem mail, string propertyName)
        {
            if (mail == null)
            {
                throw new ArgumentNullException(nameof(mail));
            }
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            var rdoMail = GetRdoMailFromOutlookMailItem(mail);
            if (rdoMail != null)
            {
                var properties = rdoMail.UserProperties;

                // To avoid rdoUserPropertyValueCreationConflict,
                // We have to get the property by name instead of Count and index
                object addIfNew = true;
                // Find with addIfNew set creates the property when it is missing, so a non-null
                // result is expected even for a new name.
                var targetProperty = properties.Find(propertyName, addIfNew);
                if (targetProperty != null && targetProperty.Printable)
                {
                    // Set the property as not printable and save the mail item
                    targetProperty.Printable = false;
                    // Saves only when the printable flag actually changed, avoiding a save on
                    // mails already set.
                    mail.Save();
                }
            }
        }

        /// <summary>
        /// Update user property name and value for exisitng email
        /// </summary>
        /// <param name="mail">Outlook MailItem to update</param>
        /// <param name="propertyName">A user property name</param>
        /// <param name="propertyValue">A user property value assigned to a user property</param>
        public void UpdateUserProperty(MailItem mail, string propertyName, string propertyValue)
        {
            if (mail == null)
            {
                throw new ArgumentNullException(nameof(mail));
            }
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            var rdoMail = GetRdoMailFromOutlookMailItem(mail);
            if (rdoMail == null) return;

            // GetRdoUserProperty creates a missing property, so the Add branch below runs only if
            // Find returns null.
            var existingProp = GetRdoUserProperty(rdoMail, propertyName);
            if (existingProp != null)
            {
                // A null or empty value removes the property instead of storing an empty string.
                if (string.IsNullOrEmpty(propertyValue))
                {
                    existingProp.Delete();
                }
                else
                {
                    existingProp.Printable = false;  // tp show the user property to user 
                    existingProp.Value = propertyValue;  
                }
            }
            else
            {
                var properties = rdoMail.UserProperties;
                var prop = properties.Add(propertyName, rdoUserPropertyType.rdoText, _missing, _missing);
                prop.Printable = false;  // tp show the user property to user 
                prop.Value = propertyValue;
            }
            // Saved through the Outlook item, not the RDO mail, after every path including
            // deletion.
            mail.Save();
        }

        /// <summary>
        /// Get the user property value of the Outlook MailItem object
        /// </summary>
        /// <param name="mail">Outlook MailItem to get the user property</param>
        /// <param name="propertyName">User property name that the value have to return</param>
        /// <returns>User property value</returns>
        public string GetEmailUserPropertyValue(MailItem mail, string propertyName)
        {
            if (mail == null)
            {
                throw new ArgumentNullException(nameof(mail));
            }
            if (propertyName == null)
            {
                throw new ArgumentNullException(nameof(propertyName));
            }

            var rdoMail = GetRdoMailFromOutlookMailItem(mail);
            if (rdoMail == null) return null;

            var targetProperty = GetRdoUserProperty(rdoMail, propertyName);
            // Throws InvalidCastException if the stored value is not a string; a missing property
            // yields a new one, whose value is cast as is.
            return (string)targetProperty?.Value;
        }
		#endregion

		/// <summary>
		/// Returns null when the converted object is not an RDO mail; uses the lazily created
		/// session, which may not be logged on.
		/// </summary>
		private RDOMail GetRdoMailFromOutlookMailItem(MailItem mail)
        {
            return RdoSession.GetRDOObjectFromOutlookObject(mail, _missing) as RDOMail;
        }

        private RDOUserProperty GetRdoUserProperty(RDOMail mail, string propertyName)
		{
			if (mail==null) return null;

			var properties = mail.UserProperties;
			// To avoid rdoUserPropertyValueCreationConflict, get the property by name instead of Count and index
			object addIfNew = true;
			var targetProperty = properties.Find(propertyName, addIfNew);
			return targetProperty;
		}
	}
}
