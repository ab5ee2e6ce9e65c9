using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.Threading;
using System.Runtime.InteropServices;

using VALNEVIK.CSSInterface;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.MailMerge.Collection;
using VALNEVIK.KM.OfficeHelper.Word;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.BO.DMBusiness.KmOutlook;
using VALNEVIK.KM.Intranet.API;

using Excel = Microsoft.Office.Interop.Excel;
using PowerPoint = Microsoft.Office.Interop.PowerPoint;
using Word  = Microsoft.Office.Interop.Word;

using MailItem = Microsoft.Office.Interop.Outlook.MailItem;

namespace VALNEVIK.KM.BO.DMBusiness.FileStore
{
	/// <summary>
	/// Class holds paths and file names.
	/// </summary>
    public class DMFile
    {
        private DMFile() { }

        static readonly Object Missing = Type.Missing;


        #region public static method

        public static string GetUserDataAppLocation()
        {
            string userFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            string tempFolder = Path.Combine( userFolder, "Document Manager\\Temp");
            ErrorCollection errors = new ErrorCollection();
            // On failure the user gets a message box and an empty string. Callers must treat an
            // empty string as failure.
            if (!CreateDirectoryIfNotExists(tempFolder, ref errors))
            {
                if (errors.Count > 0)
                {
                    MessageBox.Show(errors[0].Message, "Fail to create directory", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return string.Empty;
                }
            }
            return tempFolder;
        }

		/// <summary>
		/// Creates the temp folder
		/// </summary>
		/// <returns>The path of the temp file</returns>
        public static string GetTempImportFolder()
        {
            // The timestamp to the second makes each import folder unique, though two calls within
            // the same second share a folder.
            string dir = string.Format("Document Manager\\{0}", System.DateTime.Now.ToString("yyyyMMddHHmmss"));
            string userFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
            string tempFolder = Path.Combine(userFolder, dir);
            ErrorCollection errors = new ErrorCollection();
            if (!CreateDirectoryIfNotExists(tempFolder, ref errors))
            {
                if (errors.Count > 0)
                {
                    MessageBox.Show(errors[0].Message, "DMFile.GetTempImportFolder", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return string.Empty;
                }
            }
            return tempFolder;
        }

		/// <summary>
		/// Gets a valid filename
		/// </summary>
		/// <param name="oldName">The original file name</param>
		/// <returns>Valid file name</returns>
		public static string GetValidFileName( string oldName )
		{
			if (string.IsNullOrEmpty(oldName))
			{
				return string.Empty;
			}

			// Removes every Windows-illegal path character except control characters. For example
			// "a/b:c?.doc" becomes "abc.doc". The result can become empty if the name had only
			// such characters.
			string sPattern = @"[\/:*?""<>|]";	// \/:*?"<>|
			string sReplacement = "";
			string newName = Regex.Replace( oldName, sPattern, sReplacement );

			return newName;
		}

		/// <summary>
		/// Create a document in the current directory either using DocGen
		/// (if standard and/or stationery) or using a system blank doc.
		/// </summary>
		/// <param name="sFileLocation">File location (ends with a \\)</param>
		/// <param name="appType">The DMApplication's type</param>
		/// <param name="standardId">The standard's primary key</param>
		/// <param name="stationeryId">The stationery's primary key</param>
		/// <param name="sCreatedFileName">The file name that is returned to the user</param>
		/// <returns>Any errors that have occurred</returns>
        public static ErrorCollection CreateDocument(string sFileLocation,
                                                                                     DMApplication.ApplicationType appType,
                                                                                     BePrimaryKey standardId, BePrimaryKey stationeryId,
																					 string addressText, string title, string attachFilePath, 
                                                                                     ref string sCreatedFileName )
		{
			ErrorCollection errors = new ErrorCollection();

			if (!CreateDirectoryIfNotExists(sFileLocation, ref errors))
			{
				return errors;
			}

			// A new GUID gives each created document a unique name. Each creator adds the
			// extension itself, so sCreatedFileName comes back changed through ref.
			string sFileName = System.Guid.NewGuid().ToString();
			sCreatedFileName = Path.Combine(sFileLocation, sFileName);			

			switch (appType)
			{
				case DMApplication.ApplicationType.Excel:
					// A standard or a stationery selects the template route. For Excel only the
					// standard is used; a stationery-only Excel request becomes a workbook created
					// from no template.
					if (!standardId.IsNull() || !stationeryId.IsNull())
					{
						try
						{
							// Template failures are shown in a message box and added to errors.
							errors.Add(CreateSpreadSheet(standardId, ref sCreatedFileName));
						}
						catch (Exception excep)
						{
							DMMessageBox.ShowErrorMessage(excep.Message);
							errors.Add(excep.Message);
						}
					}
					else
					{
						errors.Add(CreateBlankSpreadSheet(ref sCreatedFileName));
					}

					break;
				// PowerPoint always produces a blank single-slide presentation; standard and
				// stationery ids are ignored.
				case DMApplication.ApplicationType.PowerPoint:
					errors.Add(CreatePresentation(ref sCreatedFileName));
					break;
				case DMApplication.ApplicationType.Word:
					if (!standardId.IsNull() || !stationeryId.IsNull())
					{
						try
						{
                            errors.Add( CreateNewIntranetDocument(standardId, stationeryId, ref sCreatedFileName) );
						}
						catch (Exception excep)
						{
							DMMessageBox.ShowErrorMessage(excep.Message);
							errors.Add(excep.Message);
						}
					}
					else
					{
						try
						{
							WordApplication.CreateBlankWordDocument(ref sCreatedFileName);
						}
						catch (Exception excep)
						{
							string msgCaught = string.Format("Errors Occured in Office Helper and Failed to create Word document in {0}.\nReason: {1}", sCreatedFileName, excep.Message);
							errors.Add(msgCaught);
							ValnevikLog.Error(msgCaught + "\n" + excep.StackTrace);
						}
					}
					break;
				case DMApplication.ApplicationType.Outlook:
					errors.Add(CreateNewMail(title, addressText, attachFilePath, ref sCreatedFileName));
					break;
                case DMApplication.ApplicationType.Central:
                    errors.Add("Central application type is handled by different method.");
                    break;
				case DMApplication.ApplicationType.Unknown:
				default:
                    // Unsupported types clear the output name, so callers do not act on a file
                    // that was never created.
                    sCreatedFileName = string.Empty;
					errors.Add("Document Manager does not support the creation of this application type.");
					break;
			}

			return errors;
		}

        /// <summary>
        /// Never throws; an IO failure becomes an error entry and a false return. If the directory
        /// already exists, nothing happens.
        /// </summary>
        private static bool CreateDirectoryIfNotExists(string path, ref ErrorCollection errors)
        {
            bool result = true;
            try
            {
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
            }
            catch (Exception excep)
            {
                // No need to do resourcing
                errors.Add("DMFile.CreateDirectoryIfNotExists : " + excep.Message);
                result = false;
            }
            return result;
        }

		/// <summary>
		/// Creates a new VALNEVIK Intranet document
		/// </summary>
		/// <param name="standardId">The standard's primary key</param>
		/// <param name="stationeryId">The stationery's primary key</param>
        /// <param name="sCreatedFileName">The file name that is the result</param>
        /// <returns>Any errors that have occurred</returns>
        public static ErrorCollection CreateNewIntranetDocument( BePrimaryKey standardId, BePrimaryKey stationeryId, ref string sCreatedFileName )
		{
			ErrorCollection errors = new ErrorCollection();
            string newFilePath = string.Empty;

            // If only stationery exist, create a copy of it
            if ((standardId.ToInt() == 0) && (stationeryId.ToInt() > 0))
            {
                // use a new file name as sCreateFileName will be used aslist view name.
                string newCreatedFileName = Path.GetFullPath(sCreatedFileName) + Path.GetFileName(sCreatedFileName) + stationeryId;
                errors = CopyWordDocument(stationeryId, ref newCreatedFileName);

                if (errors.Count == 0 && newCreatedFileName != string.Empty)
                {
                    string newFileExt = Path.GetExtension(newCreatedFileName).ToLower();
                    // The template's extension is added to the GUID name, so the caller gets, for
                    // example, <guid>.docx.
                    sCreatedFileName = sCreatedFileName + newFileExt;
                    FileUtil.SetFileAttributeArchive(newCreatedFileName);
                    // Archive is set on the intermediate copy first, before it is copied to the
                    // final name and then deleted.
                    File.Copy(newCreatedFileName, sCreatedFileName);
                    File.Delete(newCreatedFileName);                    
                }
            }
            else
            {
                try
                {
                    CombinedDocument combinedDoc = new CombinedDocument(BoInit.DMConnectionString);
                    newFilePath = combinedDoc.CreateCombinedDocument(standardId.ToInt(), stationeryId.ToInt(), string.Empty);                    
                    // A null path only skips the debug log; it is then treated as success and
                    // File.Copy throws, which is caught below.
                    if (newFilePath != null)
                    {
                        ValnevikLog.Debug("Created a combined document " + newFilePath);
                    }

                    if (newFilePath == string.Empty)
                    {
                        errors.Add("Failed to create document from VALNEVIK Intranet.");
                    }
                    else
                    {
                        string newFileExt = Path.GetExtension(newFilePath).ToLower();
                        sCreatedFileName = sCreatedFileName + newFileExt;

                        File.Copy(newFilePath, sCreatedFileName);
                        File.Delete(newFilePath);                        
                    }                    
                }
                catch (Exception e)
                {
                    // No need to do resourcing
                    errors.Add("DMFile.CreateNewIntranetDocument : " + e.Message);
                }                
            }
            
			return errors;
		}

		/// <summary>
		/// Do a mail merge
		/// </summary>
		/// <param name="sFilePath">The destination path of the doc file (not the temporary one)</param>
		/// <param name="contactId">The address's contact</param>
		/// <param name="addressId">The address's primary key</param>
		/// <param name="sAddressText">The address text</param>
		/// <param name="sSalutation">The salutation</param>
		/// <param name="sDocTitle">The document's title</param>
		/// <param name="sAuthor">The author of the document</param>
		/// <param name="sRefNum">The reference number of the document</param>
		/// <param name="docId">The id of the document</param>
		/// <param name="versionId">The id of the document's version</param>
		/// <returns>Any errors that occurred</returns>
		public static ErrorCollection DoMailMerge(string sFilePath,
												                BePrimaryKey contactId, BePrimaryKey addressId, 
												                string sAddressText, string sSalutation,
												                string sDocTitle, string sAuthor, string sRefNum,
												                BePrimaryKey docId, BePrimaryKey versionId)
		{
			ErrorCollection errors;
			DataTable reportData = null;
			errors = DoMailMerge(sFilePath, contactId, addressId, sAddressText, sSalutation, sDocTitle, sAuthor, sRefNum, docId, versionId, reportData, null);
			return errors;
		}

        /// <summary>
        /// Do mail merge.
        /// </summary>
        /// <param name="sFilePath"> The destination path of the doc file (not the temporary one)</param>
        /// <param name="contactId"> The address's contact </param>
        /// <param name="addressId"> The address's primary key </param>
        /// <param name="sAddressText"> The address text </param>
        /// <param name="sSalutation"> The salutation </param>
        /// <param name="sDocTitle"> The document's title </param>
        /// <param name="sAuthor"> The author of the document </param>
        /// <param name="sRefNum"> The reference number of the document </param>
        /// <param name="docId"> The id of the document </param>
        /// <param name="versionId"> The id of the document's version </param>
        /// <param name="reportData"> The report data as some merge field are populated by data from report. </param>
        /// <returns> Any errors that occurred.</returns>
        public static ErrorCollection DoMailMerge(string sFilePath,
                                                                            BePrimaryKey contactId, BePrimaryKey addressId,
                                                                            string sAddressText, string sSalutation,
                                                                            string sDocTitle, string sAuthor, string sRefNum,
                                                                            BePrimaryKey docId, BePrimaryKey versionId,
                                                                            DataTable reportData, MailMergeReportInfo reportInfo)
        {
            ErrorCollection errors;
            ContactProfile cp = new ContactProfile(contactId.ToInt(), addressId.ToInt(),
                                                                                    sAddressText, sSalutation,
                                                                                    sDocTitle, sAuthor,
                                                                                    docId.ToInt(), versionId.ToInt(), sRefNum);

            DocumentMailMerge dmm = new DocumentMailMerge();
            // This overload has no selected address types or relationships, so the merge is given
            // an XML order with one empty row per section.
            string xmlEmptyAddressRelationships = BuildXmlEmptyAddressRelationships();

            errors = dmm.ExecuteMailMerge(sFilePath, cp, xmlEmptyAddressRelationships, reportData, reportInfo);
            if (errors.Count == 0)
            {
                // The merge writes its output to cp.FileName, a temporary file. It is copied over
                // the destination and then deleted. Copy and delete errors are collected
                // separately, so a failed delete still leaves the copied result.
                if (File.Exists(cp.FileName))
                {
                    try
                    {
                        File.Copy(cp.FileName, sFilePath, true);
                    }
                    catch (Exception excep)
                    {
						string msg = "DoMailMerge. File Copy. ";
                        ValnevikLog.Error( msg + excep.Message );
                        errors.Add("DoMailMerge. Error: " + excep.Message);
                    }
                    try
                    {
                        // The Archive attribute replaces the others, read-only included, so the
                        // delete that follows can succeed.
                        File.SetAttributes(cp.FileName, System.IO.FileAttributes.Archive);
                        File.Delete(cp.FileName);
                    }
                    catch (Exception excep2)
                    {
						string msg = "DoMailMerge. File delete. ";
						ValnevikLog.Error( msg + excep2.Message );
                        errors.Add("DoMailMerge. Error: " + excep2.Message);
                    }
                }
				else
				{
					ValnevikLog.Error("DoMailMerge. Source template does not exist.");
					errors.Add("DoMailMerge. Source template does not exist.");
				}

            }

            return errors;
        }

		/// <summary>
		/// Do a mail merge
		/// </summary>
		/// <param name="sFilePath">The destination path of the doc file (not the temporary one)</param>
		/// <param name="cp">The contact's profile</param>
		public static ErrorCollection DoMailMerge( string sFilePath, ContactProfile cp )
		{
			DataTable reportData = null;
			ErrorCollection errors = new ErrorCollection();

			DocumentMailMerge dmm = new DocumentMailMerge();
			PrecedenceBusinessLogic binPrecedenceBinLogic = new PrecedenceBusinessLogic();
			string xmlAddressRelationships = binPrecedenceBinLogic.BuildXmlAddressRelationships( cp.AddressTypeId, cp.RelationshipId );

			errors = dmm.ExecuteMailMerge(sFilePath, cp, xmlAddressRelationships, reportData, null);
			if (errors.Count == 0)
			{
				errors = FinaliseMailMerge(cp, sFilePath);
			}

			return errors;
		}

		/// <summary>
		/// Do a mail merge
		/// </summary>
		/// <param name="sFilePath">The destination path of the doc file (not the temporary one)</param>
		/// <param name="cp">The contact's profile</param>
		/// <param name="mmType">The type of mail merge to execute</param>
		/// <param name="dsSelectedAddressTypes">The address types and their order</param>
		/// <param name="dsSelectedRelationships">The address relationships and their order</param>
		public static ErrorCollection DoMailMerge( string sFilePath, ContactProfile cp,
																								MergeType mmType,
																								CentralAddressTypesTDSet dsSelectedAddressTypes,
																								CentralRelationshipsTDSet dsSelectedRelationships,
                                                                                                DataTable reportData,
                                                                                                MailMergeReportInfo reportInfo )
		{
			ErrorCollection errors = new ErrorCollection();

			DocumentMailMerge dmm = new DocumentMailMerge(mmType);
			PrecedenceBusinessLogic precedenceBinLogic = new PrecedenceBusinessLogic();
			string xmlAddressRelationships = precedenceBinLogic.BuildXmlAddressRelationships(dsSelectedAddressTypes, dsSelectedRelationships);
			
			errors = dmm.ExecuteMailMerge(sFilePath, cp, xmlAddressRelationships, reportData, reportInfo);
			if (errors.Count == 0)
			{
				errors = FinaliseMailMerge(cp, sFilePath);
			}

			return errors;
		}

		/// <summary>
		/// Do a mail merge
		/// </summary>
		/// <param name="sFilePath">The destination path of the doc file (not the temporary one)</param>
		/// <param name="contactProfilesList">Collection of contact in link</param>
		/// <param name="mmType">The type of mail merge to execute</param>
		/// <param name="dsSelectedAddressTypes">The address types and their order</param>
		/// <param name="dsSelectedRelationships">The address relationships and their order</param>
        /// <param name="cpLink"> Contact profile used as link info for single contact lookup. </param>
        /// <param name="reportData"> The data for report. </param>
        /// <param name="reportInfo"> The information of the report. </param>
		public static ErrorCollection DoMailMerge( string sFilePath, ContactProfilesList contactProfilesList,
                                                                                MergeType mmType,
                                                                                CentralAddressTypesTDSet dsSelectedAddressTypes,
                                                                                CentralRelationshipsTDSet dsSelectedRelationships,
                                                                                DataTable reportData,
                                                                                ContactProfile cpLink, 
                                                                                MailMergeReportInfo reportInfo)
		{
			ErrorCollection errors = new ErrorCollection();

			DocumentMailMerge dmm = new DocumentMailMerge(mmType);
			
			PrecedenceBusinessLogic precedenceBinLogic = new PrecedenceBusinessLogic();
			string xmlAddressRelationships = precedenceBinLogic.BuildXmlAddressRelationships(dsSelectedAddressTypes, dsSelectedRelationships);
			
			errors = dmm.ExecuteMailMerge(sFilePath, contactProfilesList, xmlAddressRelationships, reportData, cpLink, reportInfo);
			if (errors.Count == 0)
			{
				errors = FinaliseMailMerge(cpLink, sFilePath);
			}

			return errors;
		}

		/// <summary>
		/// Produces &lt;addressorder&gt;&lt;row id=""
		/// order=""/&gt;&lt;/addressorder&gt;&lt;relorder&gt;&lt;row id="" order=""
		/// Reverse=""/&gt;&lt;/relorder&gt; as two sibling root elements. The writer is set up for
		/// a fragment, not a single-root document.
		/// </summary>
		private static string BuildXmlEmptyAddressRelationships()
		{
			StringWriter stringWriter = new StringWriter();
			XmlTextWriter xmlW = new XmlTextWriter(stringWriter);

			// Address order
			xmlW.WriteStartElement("addressorder");
			xmlW.WriteStartElement("row");
			xmlW.WriteAttributeString("id", "");
			xmlW.WriteAttributeString("order", "");
			xmlW.WriteEndElement();
			xmlW.WriteEndElement();

			// Relationship order
			xmlW.WriteStartElement("relorder");
			xmlW.WriteStartElement("row");
			xmlW.WriteAttributeString("id", "");
			xmlW.WriteAttributeString("order", "");
			xmlW.WriteAttributeString("Reverse", "");
			xmlW.WriteEndElement();
			xmlW.WriteEndElement();

			xmlW.Flush();

			string xmlEmptyAddressRelationships = stringWriter.ToString();

			return xmlEmptyAddressRelationships;
		}

		private static ErrorCollection FinaliseMailMerge(ContactProfile cp, string sFilePath)
		{
			ContactProfilesList cpClx = new ContactProfilesList();
			cpClx.Add(cp);

			return FinaliseMailMerge(cpClx, sFilePath);
		}

		/// <summary>
		/// Every profile's temporary result is copied to the same sFilePath with overwrite, so with
		/// several profiles the last existing one wins. After a successful delete, each profile's
		/// FileName is pointed at the destination.
		/// </summary>
		private static ErrorCollection FinaliseMailMerge( ContactProfilesList cpClx, string sFilePath )
		{
			ErrorCollection errors = new ErrorCollection();
			string msg = string.Empty;

			foreach( ContactProfile cp in cpClx )
			{
				if (File.Exists(cp.FileName))
				{
					try
					{
						File.Copy(cp.FileName, sFilePath, true);
					}
					catch (Exception excep)
					{
						msg = "DoMailMerge. File Copy. ";
						ValnevikLog.Error(msg + excep.Message);
						errors.Add("DoMailMerge. Error: " + excep.Message);
					}
					try
					{
						File.SetAttributes(cp.FileName, System.IO.FileAttributes.Archive);
						File.Delete(cp.FileName);
						cp.FileName = sFilePath;
					}
					catch (Exception excep2)
					{
						msg = "DoMailMerge. File delete. ";
						ValnevikLog.Error(msg + excep2.Message);
						errors.Add("DoMailMerge. Error: " + excep2.Message);
					}
				}
				else
				{
					ValnevikLog.Error("DoMailMerge. Source template does not exist.");
					errors.Add("DoMailMerge. Source template does not exist.");
				}
			}

			return errors;
		}

        /// <summary>
        /// Get document from intranet based on the type that requested.
        /// </summary>
        /// <param name="standardKey">Primary key of document</param>
        /// <param name="appType">Document type</param>
        /// <returns>String lead to document location</returns>
        public static string GetIntranetDocumentForType(BePrimaryKey standardKey, DMApplication.ApplicationType appType)
        {
            // A null key is rejected here, before the int overload queries the intranet.
            if (standardKey == BePrimaryKey.NULL_PRIMARY_KEY)
            {
                throw new ArgumentOutOfRangeException("standardKey", Properties.Resources.MSG_InvalidPrimaryKey);
            }
            return GetIntranetDocumentForType(standardKey.ToInt(), appType);
        }

        /// <summary>
        /// Get document from intranet based on the type that requested.
        /// </summary>
        /// <param name="standardId">Id of the document</param>
        /// <param name="appType">Document type</param>
        /// <returns>String lead to document location</returns>
        public static string GetIntranetDocumentForType(int standardId, DMApplication.ApplicationType appType)
        {
            string fullPath = string.Empty;

            IntranetController intra = new IntranetController(BoInit.DMConnectionString);
            VALNEVIK.KM.Intranet.API.DocumentInfo info = intra.GetDocumentInfo(standardId);
            if (info != null)
            {
                fullPath = Path.Combine(intra.DocumentStoreLocation, info.PhysicalFileName);
            }

            // Returns null for an unknown document id. The same happens when the extension does
            // not match the application type, and only that case shows an error.
            if (string.IsNullOrEmpty(fullPath))
                return null;

            string documentFileExt = Path.GetExtension(fullPath);
            documentFileExt = documentFileExt.ToLower();
            // Only Word and Excel extensions, including macro-enabled ones, are accepted; any
            // other application type always fails this check.
            if (((appType == DMApplication.ApplicationType.Excel) &&
                ((documentFileExt == ".xls") || (documentFileExt == ".xlsx") || (documentFileExt == ".xlsm")))
            || ((appType == DMApplication.ApplicationType.Word) &&
                ((documentFileExt == ".doc") || (documentFileExt == ".docx") || (documentFileExt == ".docm"))))
            {
               return fullPath;
            }

            DMMessageBox.ShowErrorMessage(string.Format("{0}{1}{2}",
                                            Properties.Resources.MSG_IncorrectIntranetType, Environment.NewLine, fullPath));
            return null;
        }

        #endregion public static method


        #region Private static method

        /// <summary>
        /// Major version 9 or below counts as PowerPoint 2000 or earlier. Convert.ToInt32 throws if
        /// the Version string does not start with digits.
        /// </summary>
        private static bool IsPowerPoint2000(PowerPoint.Application app)
        {
            string comVersion = StringHelper.LeftOf(app.Version,'.');

            return (Convert.ToInt32(comVersion) <= 9);
        }

        /// <summary>
        /// Creates the specified presentation
        /// </summary>
        /// <param name="sFileName">The name of the new document</param>
        /// <returns>Any errors that have occurred</returns>
        private static ErrorCollection CreatePresentation(ref string sFileName)
		{
			ErrorCollection errors = new ErrorCollection();

			PowerPoint.Application appPowerPoint = null;
			PowerPoint.Presentation presentation = null;
			try
			{
                appPowerPoint = OfficeHelper.GetPowerPointApplication();

                // msoTrue opens the new presentation in a visible window.
                presentation = appPowerPoint.Presentations.Add(Microsoft.Office.Core.MsoTriState.msoTrue);

				if (presentation != null)
				{					
                    // A blank slide is added at index 1 so the saved file is not an empty deck.
                    presentation.Slides.Add(1, PowerPoint.PpSlideLayout.ppLayoutBlank);

					presentation.SaveAs(sFileName,
                                        PowerPoint.PpSaveAsFileType.ppSaveAsDefault,
                                        Microsoft.Office.Core.MsoTriState.msoFalse);
					// FullName includes the extension PowerPoint chose, so the ref path then
					// points at the real file.
					sFileName = presentation.FullName;	// Needed for Zip

					presentation.Close();
				}
			}
			catch (Exception excep)
			{
				string msgCaught = string.Format("Failed to create PowerPoint Presentation as {0}.\nReason: {1}", sFileName, excep.Message);
				errors.Add(msgCaught);
				ValnevikLog.Error(msgCaught + "\n" + excep.StackTrace);
			}
			finally
			{
				// These assignments only drop references; PowerPoint itself is left running.
				presentation = null;
				appPowerPoint = null;
			}

			return errors;
		}

		private static bool IsExcel2000(Excel.Application app)
		{
            string comVersion = StringHelper.LeftOf(app.Version, '.');
			return (Convert.ToInt32( comVersion ) <= 9);
		}

        /// <summary>
        /// Major versions 10 and 11. 12 and later use the branches that choose the format from the
        /// extension.
        /// </summary>
        private static bool IsExcel20022003(Excel.Application app)
        {
            string comVersion = StringHelper.LeftOf(app.Version, '.');
            return ((Convert.ToInt32(comVersion) > 9) && (Convert.ToInt32(comVersion) < 12));
        }

        public static bool IsExcel2013(Excel.Application app)
        {
            string comVersion = StringHelper.LeftOf(app.Version, '.');
            return (Convert.ToInt32(comVersion) == 15);
        }

		public static bool IsExcel2016(Excel.Application app)
		{
			string comVersion = StringHelper.LeftOf(app.Version, '.');
			return (Convert.ToInt32(comVersion) == 16);
		}

		/// <summary>
		/// Creates a specified Excel Spreadsheet
		/// </summary>
		/// <param name="stdKey">The standard document's primary key</param>
		/// <param name="sFileName">The name of the new document</param>
		/// <returns>Any errors that have occurred</returns>
		private static ErrorCollection CreateSpreadSheet( BePrimaryKey stdKey, ref string sFileName)
		{
			ErrorCollection errors = new ErrorCollection();
			Excel.Application appExcel = null;
			Excel.Workbook wbNew = null;
			object format = Excel.XlFileFormat.xlOpenXMLWorkbookMacroEnabled;
            string fileExt = string.Empty;

			try
			{
				object Doc = Missing;
				// A missing or invalid template leaves Doc as Missing, and Workbooks.Add then
				// creates a default blank workbook.
				if (stdKey != null && stdKey != BePrimaryKey.NULL_PRIMARY_KEY)
				{
					string docName = GetIntranetDocumentForType(stdKey, DMApplication.ApplicationType.Excel);
					if (docName != null && docName != string.Empty)
					{
						Doc = docName;
                        fileExt = Path.GetExtension(Doc.ToString()).ToLower();
					}
				}

                appExcel = OfficeHelper.GetExcelApplication();
				wbNew = appExcel.Workbooks.Add(Doc);
				if (wbNew != null)
				{
					// For Excel 2000 and earlier the 11-argument SaveAs is called late-bound,
					// because the early-bound interop signature takes 12 arguments.
					if (IsExcel2000(appExcel))
					{
						Object[] args = {sFileName, Missing, Missing, Missing, Missing,
										 Missing, Excel.XlSaveAsAccessMode.xlNoChange, Missing, Missing, Missing, Missing};
						InvokeUtil.CallMethod(wbNew, "SaveAs", args);
					}
					else if (IsExcel20022003(appExcel))
					{
						wbNew.SaveAs(sFileName, Missing, Missing, Missing, Missing, Missing,
										 Excel.XlSaveAsAccessMode.xlNoChange, Missing, Missing, Missing, Missing, Missing);
					}
					else if (fileExt.Contains(".xlsm")) // Excel 2007 or later
					{
						wbNew.SaveAs(sFileName, format, Missing, Missing, Missing, Missing,
										 Excel.XlSaveAsAccessMode.xlNoChange, Missing, Missing, Missing, Missing, Missing);
					}
					else
					{
						wbNew.SaveAs(sFileName, Missing, Missing, Missing, Missing, Missing,
										 Excel.XlSaveAsAccessMode.xlNoChange, Missing, Missing, Missing, Missing, Missing);
					}

					// FullName includes the extension Excel added to the GUID name, so the caller
					// gets the real file path.
					sFileName = wbNew.FullName;	// Needed for Zip

					object saveChanges = true;
					wbNew.Close(saveChanges, Missing, Missing);
				}
			}
			catch (Exception excep)
			{
				string msgCaught = string.Format("Failed to create Excel spreadsheet in {0}.\nReason: {1}", sFileName, excep.Message);
				errors.Add(msgCaught);
				ValnevikLog.Error(msgCaught + "\n" + excep.StackTrace);
			}
			finally
			{
				wbNew = null;
				appExcel = null;
			}

			return errors;
		}

		/// <summary>
		/// Creates a blank excel spreadsheet.
		/// </summary>
		/// <param name="sFileName">The full filepathname to create.</param>
		/// <returns>Any errors that have occurred.</returns>
		private static ErrorCollection CreateBlankSpreadSheet(ref string sFileName)
		{
			ErrorCollection errors = new ErrorCollection();
			Excel.Application appExcel = null;
			Excel.Workbook wbNew = null;
			object formatMacroEnabled = Excel.XlFileFormat.xlOpenXMLWorkbookMacroEnabled;
			object formatNonMacro = Excel.XlFileFormat.xlOpenXMLWorkbook;
            // The name passed in is a bare GUID with no extension, so fileExt is normally empty
            // and the default-save-format branch below is taken.
            string fileExt = Path.GetExtension(sFileName);
            
			try
			{
				object strTemplate = Missing;

                appExcel = OfficeHelper.GetExcelApplication();
                wbNew = appExcel.Workbooks.Add(strTemplate);

				if (wbNew != null)
				{
					object objFilename = sFileName;

					// Save the workbook
					if (IsExcel2000(appExcel))
					{
						Object[] args = {objFilename, Missing, Missing, Missing, Missing,
										 Missing, Excel.XlSaveAsAccessMode.xlNoChange, Missing, Missing, Missing, Missing};
						InvokeUtil.CallMethod(wbNew, "SaveAs", args);
					}
					else if (IsExcel20022003(appExcel))
					{
						wbNew.SaveAs(objFilename, Missing, Missing, Missing, Missing, Missing,
										 Excel.XlSaveAsAccessMode.xlNoChange, Missing, Missing, Missing, Missing, Missing);
					}
					else if (fileExt.Contains(".xlsm"))
					{
						wbNew.SaveAs(sFileName, formatMacroEnabled, Missing, Missing, Missing, Missing,
										 Excel.XlSaveAsAccessMode.xlNoChange, Missing, Missing, Missing, Missing, Missing);
					}
					else if (fileExt.Contains(".xlsx"))
					{
						wbNew.SaveAs(sFileName, formatNonMacro, Missing, Missing, Missing, Missing,
										 Excel.XlSaveAsAccessMode.xlNoChange, Missing, Missing, Missing, Missing, Missing);
					}
					else
					{
						// DefaultSaveFormat follows the user's Excel settings, so the created
						// extension can vary between machines.
						wbNew.SaveAs(sFileName, appExcel.DefaultSaveFormat, Missing, Missing, Missing, Missing,
										 Excel.XlSaveAsAccessMode.xlNoChange, Missing, Missing, Missing, Missing, Missing);
					}

					sFileName = wbNew.FullName;	// Needed for Zip

					object saveChanges = true;
					wbNew.Close(saveChanges, Missing, Missing);
				}
			}
			catch (Exception excep)
			{
				string msgCaught = string.Format("Failed to create Excel spreadsheet in {0}.\nReason: {1}", sFileName, excep.Message);
				errors.Add(msgCaught);
				ValnevikLog.Error(msgCaught + "\n" + excep.StackTrace);
			}
			finally
			{
				wbNew = null;
				appExcel = null;
			}

			return errors;
		}

		/// <summary>
		/// Create an Excel footer containing the reference number, then insert it into the Excel file.
		/// </summary>
		private static void CreateExcelFooterAndInsertReferenceNumber(string fileLocation)
		{
            if (fileLocation == null)
            {
                throw new ArgumentNullException("fileLocation");
            }

            string fileName = Path.GetFileName(fileLocation);
			int documentId;
			int versionId;
            // The document and version ids come from the reference-number file name. Their return
            // value is ignored here, so a non-conforming name still goes ahead with whatever ids
            // come back.
            DocumentManager.ExtractIdsFromFileName(fileName, out documentId, out versionId);

			BePrimaryKey docKey = new BePrimaryKey(documentId);
			BePrimaryKey verKey = new BePrimaryKey(versionId);
			DocumentVersionInfo docVersionInf = new DocumentVersionInfo(docKey, verKey);
			// We need to ensure the footer is visible so don't allow if completed.
            if (!docVersionInf.DocumentStatus.Equals(DocumentStatus.Complete))
            {
                // Launch Excel
                Excel.Application appExcel = OfficeHelper.GetExcelApplication();   
                Excel.Workbook wbNew = null;

                // Events and link-update prompts are turned off so workbook macros and dialogs
                // cannot interrupt the scripted open, edit and save. The finally block turns both
                // back on even after a failure.
                appExcel.EnableEvents = false;
                appExcel.AskToUpdateLinks = false;

                try
                {
                    // A workbook the user already has open is reused. Opening the same file again
                    // in the same Excel instance would fail or prompt.
                    if (!IsExcelDocummentAlreadyOpened(fileName))
                        wbNew = appExcel.Workbooks.Open(fileLocation, false, Missing, Missing, Missing, Missing,
                            Missing, Missing, Missing, Missing, Missing, Missing, Missing, Missing, Missing);
                    else
                        wbNew = appExcel.Workbooks[fileName];

                    string footerText = string.Format("{0}: {1}", Properties.Resources.str_ReferenceNumber, DMDocument.MakeReferenceNumber(new BePrimaryKey(documentId), new BePrimaryKey(versionId)));

                    // Put in our footer text on the left hand side.
                    foreach (Excel.Worksheet sheet in wbNew.Sheets)
                    {
                        // "&I" sets italic, "&10" sets 10-point size and "&\"Arial\"" sets the
                        // font before the literal text. Each sheet's left footer is overwritten,
                        // not appended to.
                        sheet.PageSetup.LeftFooter = "&I&10&\"Arial\"" + footerText;
                    }
                    
                    object missValue = Type.Missing;
                    // Save the workbook
                    object SaveChanges = false;
                    // The workbook is closed with xlSaveChanges as the first argument, so the
                    // footer is saved to fileLocation. The third argument is RouteWorkbook and has
                    // nothing to do with saving.
                    wbNew.Close(Excel.XlSaveAction.xlSaveChanges, missValue, SaveChanges);
                }
                catch (Exception excep)
                {
                    ValnevikLog.Error("DMFile.CreateExcelFooterAndInsertReferenceNumber \n" + excep.StackTrace);
                    DMMessageBox.ShowErrorMessage(string.Format("{0}{1}{2}", "DMFile.CreateExcelFooterAndInsertReferenceNumber", Environment.NewLine, excep.Message));
                }
                finally
                {
                    appExcel.EnableEvents = true;
                    appExcel.AskToUpdateLinks = true;
                    if (wbNew != null)
                    {
                        OfficeHelper.ReleaseComObject(wbNew);
                    }
                }
            }
		}

        /// <summary>
        /// Returns true when Workbooks[fileName] finds the workbook and false when the lookup
        /// throws, which is how Excel reports a name that is not open. Lookup is by file name only,
        /// not full path.
        /// </summary>
        private static bool IsExcelDocummentAlreadyOpened(string fileName)
        {
            bool result = true;
            Excel.Application appExcel = OfficeHelper.GetExcelApplication();

            try
            {
                if (null == appExcel.Workbooks[fileName])
                    return true;
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Makes a copy of the specified Word Template.
        /// </summary>
        /// <param name="stdKey">Primary key of document</param>
        /// <param name="sFileName">File name, path to be stored in.</param>
        /// <returns>ErrorCollection returned</returns>
        private static ErrorCollection CopyWordDocument(BePrimaryKey stdKey, ref string sFileName)
        {
            ErrorCollection errors = new ErrorCollection();
            string fullFileName = string.Empty;
            string docFileExt = string.Empty;

            try
            {
                if (stdKey != null && stdKey != BePrimaryKey.NULL_PRIMARY_KEY)
                {
                    fullFileName = GetIntranetDocumentForType(stdKey, DMApplication.ApplicationType.Word);
                }

                // GetIntranetDocumentForType can return null for a wrong type or a missing
                // document. Null passes this check and then throws inside the try, where it
                // becomes an error entry.
                if (fullFileName != string.Empty)
                {
                    docFileExt = Path.GetExtension(fullFileName.ToString());
                    // This condition is always true because a string cannot be both null and
                    // empty, so the extension is appended and the copy made even when the
                    // extension is empty.
                    if (docFileExt != null  || docFileExt != string.Empty)
                    {
                        sFileName = sFileName + docFileExt;
                        // File.Copy without overwrite throws if the target exists. The target name
                        // is GUID-based, so it is normally new.
                        File.Copy(fullFileName, sFileName);
                    }
                }
            }
            catch (Exception excep)
            {
                string msgCaught = string.Format("Copy Intranet document from {0} to {1}.\nReason: {2}", fullFileName, sFileName, excep.Message);
                errors.Add(msgCaught);
                ValnevikLog.Error(msgCaught + "\n" + excep.StackTrace);
            }
            return errors;
        }

        /// <summary>
        /// Sends a new email,
        /// docId and emailAddress is used for creating a merge document.
        /// Title and bodyText is used as the basis of email subject and body
        /// </summary>
        public static void SendNewEmail(int docId, string title, string bodyText, string attachFilePath)
        {
            // The recipient is the document's central contact email. This overload does not show
            // the mail before sending.
            DMDocument docInfo = DocumentCache.GetDocument(docId);
            CentralContact contactInfo = new CentralContact(docInfo.CentralContactId);

            SendNewEmail(contactInfo.Email, title, bodyText, attachFilePath);
        }

        /// <summary>
        /// Sends a new email.
        /// </summary>
        /// <param name="emailAddress">Email address parameter.</param>
        /// <param name="title">The title of the email (subject).</param>
        /// <param name="bodyText">The body text of the email.</param>
        public static void SendNewEmail(string emailAddress, string title, string bodyText, string attachFilePath)
        {
            SendNewEmail(emailAddress, title, bodyText, attachFilePath, false);
        }

        /// <summary>
        /// Sends a new email.
        /// </summary>
        /// <param name="emailAddress">The email address.</param>
        /// <param name="title">The subject of the email.</param>
        /// <param name="bodyText">The body content of the email.</param>
        /// <param name="attachFilePath">The attached file path.</param>
        public static void SendNewEmail(string emailAddress, string title, string bodyText, string attachFilePath, bool showEmail)
        {
            // Null arguments are turned into empty strings because each one is passed on as a
            // command argument string.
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

            ErrorCollection errors = new ErrorCollection();

            try
            {
                KmOutlookHelperCommand command = new KmOutlookHelperCommand();
                command.Command = KmOutlookHelperCommand.CommandType.SendNewEmail;
                command.AddArgumernt("emailAddress", emailAddress);
                command.AddArgumernt("title", title);
                command.AddArgumernt("bodyText", bodyText);
                command.AddArgumernt("attachFilePath", attachFilePath);
                command.AddArgumernt("showEmail", showEmail ? "1" : "0");

                KmOutlookHelperResult result = KmOutlookHelper.Run(command);
                errors.Add(result.GetErrorCollection());
            }
            catch (Exception excep)
            {
                errors.Add(excep.Message);
            }

            // Only the first error is shown to the user; nothing is returned to the caller.
            if (errors.Count > 0)
            {
                MessageBox.Show(string.Format("{0}{1}{2}", "DMFile.SentNewEmail", Environment.NewLine, errors[0].Message), 
                    Properties.Resources.str_DocumentManager, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static ErrorCollection CreateNewMail(string title, string emailAddress, string attachFilePath, ref string sFileName)
        {
            // Redemptiondotnet library does some bad javascript type coding
            // we need to make sure we don't pass a null reference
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

            ErrorCollection errors = new ErrorCollection();

            // The ".msg" suffix is appended before the helper runs, so even on a helper-reported
            // error the ref path already carries the extension. Only an exception resets it to
            // empty.
            sFileName = sFileName + ".msg";

            try
            {
                // Outlook work is delegated to KmOutlookHelper as a named command with string
                // arguments. Booleans are passed as "1" or "0".
                KmOutlookHelperCommand command = new KmOutlookHelperCommand();
                command.Command = KmOutlookHelperCommand.CommandType.CreateNewMail;
                command.AddArgumernt("title", title);
                command.AddArgumernt("emailAddress", emailAddress);
                command.AddArgumernt("attachFilePath", attachFilePath);
                command.AddArgumernt("fileName", sFileName);

                KmOutlookHelperResult result = KmOutlookHelper.Run(command);
                errors.Add(result.GetErrorCollection());
            }
            catch (Exception excep)
            {
                sFileName = string.Empty;
                errors.Add(excep.Message);
            }

            return errors;
        }

        public static void SaveNewMsgAndClose(Microsoft.Office.Interop.Outlook._Application outlookApp, MailItem mail, string fullPathName)
        {
            // The message is written to disk before the inspector is closed with olDiscard and the
            // item deleted. The reverse order would lose unsaved content.
            RedemptionWrapper.Instance.SaveMsgOnDisk(mail, fullPathName);
            mail.Close(Microsoft.Office.Interop.Outlook.OlInspectorClose.olDiscard);

            DeleteMailItem(outlookApp, mail);
        }

        public static void DeleteMailItem(Microsoft.Office.Interop.Outlook._Application outlookApp, MailItem mail)
        {
            if (mail == null)
            {
                throw new ArgumentNullException("mail");
            }

            try
            {
                // Deletion through Redemption is tried first. When it reports false, the Outlook
                // object model's Delete moves the item to Deleted Items. COM errors are only
                // logged, so a failed delete never reaches the caller.
                if (!RedemptionWrapper.Instance.DeleteOutlookItem(mail))
                {
                    ValnevikLog.Debug("Move to Deleted Items folder");
                    mail.Delete();
                }
            }
            catch (COMException comEx)
            {
                ValnevikLog.Debug(string.Format("{0} COMException : {1}", "DMFile.DeleteMailItem", comEx.Message));
            }
        }

        public static string ReadEmailUserProperty(MailItem mail, string propertyName)
        {
            string value = RedemptionWrapper.Instance.GetEmailUserPropertyValue(mail, propertyName);
            // Callers always get a string, with an empty string meaning the property is absent.
            return (value == null) ? string.Empty : value;
        }


		///<summary>Get Document Manager temporary folder path.</summary>
		///<returns>Document Manager temporary folder path</returns>
		public static string GetDmMsgFileTempPath()
		{
			// Fixed folder under the user's temp path. The DM subfolder is created on demand, so
			// callers can assume it exists.
			string afTempPath = Path.Combine( Path.GetTempPath(), "AF_{C759A4AE-BB69-42B5-8A03-109BF48E82E8}");
			string dmTempPath = Path.Combine( afTempPath, "DM");

			if ( !Directory.Exists( dmTempPath ))
			{
				Directory.CreateDirectory( dmTempPath );
			}

			return dmTempPath;
		}

        /// <summary>Generates a new read-only temporary filename in the Document Manager temporary folder.</summary>
        /// <param name="fullPathName"> The path name of a file in intranet.</param>
        /// <returns>Document Manager temporary filename</returns>
        public static string GetReadOnlyTempMsgFilename(string fullPathName)
		{
			string fileNameWithoutExt = Path.GetFileNameWithoutExtension( fullPathName );
			string ext = Path.GetExtension( fullPathName );

			string dmMsgFilePath = GetDmMsgFileTempPath();

			int counter = 1;
			string fileName = fileNameWithoutExt;
			string tempFn;
			// Probes name.ext, then name_1.ext, name_2.ext and so on until a free name is found.
			// For example, with report.msg and report_1.msg present it returns report_2.msg. The
			// name is only checked, not reserved, so two concurrent callers could get the same
			// one.
			while (true)
			{
				tempFn = Path.Combine( dmMsgFilePath, fileName + ext );
				if (!File.Exists( tempFn ))
				{
					break;
				}

				fileName = string.Format( "{0}_{1}", fileNameWithoutExt, counter++ );
			}

			return tempFn;
		}

		/// <summary>Removes Document Manager temporary read-only msg files older than three days.</summary>
		public static void CleanUpDmTempFiles()
		{
			string[] filenames = Directory.GetFiles( GetDmMsgFileTempPath() );
			foreach (string filename in filenames)
			{
				try
				{
					FileInfo fi = new FileInfo( filename );
					// Age is measured by last access time, so a file opened within the last three
					// days is kept no matter when it was created.
					if (fi.LastAccessTime < DateTime.Now.AddDays( -3 ))
					{
						DeleteLocalFile( fi.FullName );
					}
				}
				catch (Exception) { /* Eat up all exceptions. It's going to be cleaned somewhere later on. */ }
			}
		}

        /// <summary>
		/// Creates a temporary read-only copy of fullPathName and opens it.  Used when the original
		/// intranet filename is not a reference-number format filename.
		/// </summary>
		/// <param name="fullPathName">The full path and file name to open</param>
        /// <param name="bMailJustCreatedFromWizard">If an email is from the Email Wizard</param>
        public static void OpenMsgFile(string fullPathName, bool bMailJustCreatedFromWizard)
        {
            if (fullPathName == null)
            {
                throw new ArgumentNullException("fullPathName");
            }

            string fileName = Path.GetFileName(fullPathName);
            int docId;
            int verId;
            bool bValidRefNum = DocumentManager.ExtractIdsFromFileName(fileName, out docId, out verId);
            bool bSentStatus = OfficeHelper.GetSentStatus(fullPathName);
            // A file whose name is not a reference number, or a mail already sent, is copied into
            // the temp folder under a unique name and opened there by the shell. The original file
            // stays at its path.
            if (bValidRefNum == false || bSentStatus)
            {
                try
                {
                    string tempFn = GetReadOnlyTempMsgFilename( fullPathName );
                    // This is File.Copy, so the source stays at fullPathName.
                    // CleanUpDmTempFiles later removes the copy once it is
                    // unused for three days.
                    File.Copy( fullPathName, tempFn );
                    Process.Start( tempFn );
                }
                catch (Exception exc)
                {
                    DMMessageBox.ShowErrorMessage(string.Format("The message file '{0}' cannot be opened in this machine.\nReason : {1}", fullPathName, exc.Message));
                }
            }
            else
            {
                OpenMsgFile( fullPathName, false, bMailJustCreatedFromWizard );
            }
        }

        /// <summary>
        /// Opens a .msg file.
        /// This will close any passed outlook item (finaliser will cleanup)
        /// </summary>
        /// <param name="fullPathName">File to open.</param>
        /// <param name="forceRefNum">Used to force the ref number we use.</param>
        /// <param name="bMailJustCreatedFromWizard">If an email is from the Email Wizard</param>
        public static void OpenMsgFile(string fullPathName, bool forceRefNum, bool bMailJustCreatedFromWizard)
        {
            if (fullPathName == null)
            {
                throw new ArgumentNullException("fullPathName");
            }

            FileInfo fi = new FileInfo(fullPathName);

            if (!fi.Exists)
            {
                MessageBox.Show(string.Format("{0}{1}{2}", Properties.Resources.MSG_DocumentNotExists, Environment.NewLine, fullPathName),
                                                Properties.Resources.str_DocumentManager, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            ErrorCollection errors = new ErrorCollection();

            try
            {
                KmOutlookHelperCommand command = new KmOutlookHelperCommand();
                command.Command = KmOutlookHelperCommand.CommandType.OpenMsgFile;
                command.AddArgumernt("fullPathName", fullPathName);
                command.AddArgumernt("forceRefNum", forceRefNum ? "1" : "0");
                command.AddArgumernt("bMailJustCreatedFromWizard", bMailJustCreatedFromWizard ? "1" : "0");

                KmOutlookHelperResult result = KmOutlookHelper.Run(command);
                errors.Add(result.GetErrorCollection());
            }
            catch (Exception excep)
            {
                errors.Add(excep.Message);
            }

            if (errors.Count > 0)
            {
                MessageBox.Show(string.Format("{0}{1}{2}", "DMFile.OpenMsgFile", Environment.NewLine, errors[0].Message),
                     Properties.Resources.str_DocumentManager, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public static ErrorCollection CreateMailAndAttach(string fullFilePath)
        {
            if (fullFilePath == null)
            {
                throw new ArgumentNullException("fullFilePath");
            }

            ErrorCollection errors = new ErrorCollection();

            try
            {
                KmOutlookHelperCommand command = new KmOutlookHelperCommand();
                command.Command = KmOutlookHelperCommand.CommandType.CreateMailAndAttach;
                command.AddArgumernt("fullFilePath", fullFilePath);

                KmOutlookHelperResult result = KmOutlookHelper.Run(command);
                errors.Add(result.GetErrorCollection());
            }
            catch (Exception excep)
            {
                errors.Add(excep.Message);
            }

            return errors;
        }

        public static DMApplication.ApplicationType GetAppType(string fullFilePath)
        {
            if (fullFilePath == null)
            {
                throw new ArgumentNullException("fullFilePath");
            }

            if (fullFilePath == string.Empty)
            {
                throw new ArgumentOutOfRangeException("ext", Properties.Resources.MSG_ArgumentCannotEmpty);
            }

            string ext = Path.GetExtension(fullFilePath);
            ext = ext.ToLower();

            if ((ext == ".doc" || ext == ".docx" || ext == ".docm"))
                return DMApplication.ApplicationType.Word;

            if (ext == ".xls" || ext == ".xlsx" || ext == ".xlsm")
                return DMApplication.ApplicationType.Excel;

            if (ext == ".msg")
                return DMApplication.ApplicationType.Outlook;

            if (ext == ".ppt" || ext == ".pptx")
                return DMApplication.ApplicationType.PowerPoint;

            if (ext == ".pdf" || ext == ".vsd")
				return DMApplication.ApplicationType.Other;

            return DMApplication.ApplicationType.Unknown;
        }

		/// <summary>
		/// Opens an existing file
		/// </summary>
		/// <param name="sFullPathFileName">The file's full path and filename</param>
        /// <param name="bEditable">Open in readonly or editable mode</param>
		public static void OpenFile(string sFullPathFileName, bool bEditable)
        {
            OpenFile(sFullPathFileName, bEditable, false);
        }

        /// <summary>
		/// Opens an existing file
		/// </summary>
		/// <param name="sFullPathFileName">The file's full path and filename</param>
        /// <param name="bEditable">Open in readonly or editable mode</param>
        /// <param name="bMailJustCreatedFromWizard">This flag is used to stop the program
        /// returning an error saying the mail hasn't been sent as we are in the wizard
        /// so it will be sent in a few seconds anyway.</param>
        public static void OpenFile(string sFullPathFileName, bool bEditable, bool bMailJustCreatedFromWizard)
		{
			try
			{	
				// An empty path is silently ignored. Any exception from the stamping or opening
				// steps is shown to the user, not thrown.
				if (sFullPathFileName != string.Empty)
				{                    
                    // Archive protects intranet files from being accidentally modified.
					if (bEditable)
					{
						FileUtil.SetFileAttributeArchive(sFullPathFileName);
					}

                    string ext = Path.GetExtension(sFullPathFileName);
                    if (ext.ToLower() == ".msg")
                    {
                        OpenMsgFile(sFullPathFileName, bMailJustCreatedFromWizard);
                    }
					else
					{
                        // The footer is stamped only when this configuration value equals "yes",
                        // ignoring case, and only for editable Excel files. It happens before the
                        // shell opens the file, so the user sees the stamped footer.
                        string showReferenceNumberInMsExcelFooter = DMConfiguration.GetConfigurationValue("DM_ShowReferenceNumberInMsExcelFooter");

                        if (showReferenceNumberInMsExcelFooter.ToLower() == "Yes".ToLower())
                        {
                            if (bEditable && GetAppType(sFullPathFileName) == DMApplication.ApplicationType.Excel)
                            {
                                // You can circumvent this feature by setting the DM_ShowReferenceNumberInMsExcelFooter configuration to "No"
                                CreateExcelFooterAndInsertReferenceNumber(sFullPathFileName);
                            }                            
                        }

						// Just open the file using the default windows app.
						WindowsOpenFile(sFullPathFileName);
					}
					
				}
			}
			catch (Exception excep)
			{
				DMMessageBox.ShowErrorMessage(string.Format("The document '{0}' cannot be opened in this machine.\nReason : {1}", sFullPathFileName, excep.Message));
			}
		}

		public static void WindowsOpenFile(string sFullPathFileName)
		{
			try
			{
                // Passing the document path as the file name lets the shell start whichever
                // program is registered for its extension.
                ProcessStartInfo info = new ProcessStartInfo(sFullPathFileName);
				Process.Start(info);

            }
            catch (System.ComponentModel.Win32Exception win32ex)
            {
                // 0x80004005 (E_FAIL) is treated as no program being associated with the
                // extension; any other Win32 error is swallowed without a message.
                if (win32ex.ErrorCode == unchecked((int)0x80004005))
                {
                    // no application association with the type of file
                    // so launch open with dialog.

                    string sSystemDirPath = DirUtil.MakeDirPath(Environment.GetFolderPath(Environment.SpecialFolder.System));
                    // The Windows "Open With" dialog is shown by running shell32's OpenAs_RunDLL
                    // entry through rundll32 from the system directory, with the target path
                    // quoted so spaces survive.
                    ProcessStartInfo openWithInfo = new ProcessStartInfo(sSystemDirPath + "rundll32.exe");
                    openWithInfo.Arguments = string.Format("{0}shell32.dll, OpenAs_RunDLL \"{1}\"", sSystemDirPath, sFullPathFileName);
                    Process.Start(openWithInfo);
                }
            }
		}



		public static void DeleteLocalFile(string fileName)
		{
            TryDeleteFile(fileName);
		}


        /// <summary>
        /// Never throws for ordinary IO failures: they are logged as warnings and reported as false
        /// so callers can retry.
        /// </summary>
        public static bool TryDeleteFile(string fileName)
		{
			bool ret = true;

			// remove read-only attribute.
			try
			{
				// Clearing attributes first lets a read-only file be deleted; File.Delete throws
				// UnauthorizedAccessException on read-only files.
				File.SetAttributes(fileName, FileAttributes.Normal);
				File.Delete(fileName);
			}
			catch (Exception ex)
			{
				ValnevikLog.Warn(String.Format("Fail to delete file: {0}  ExceptionType: {1}  Reason: {2}", fileName, ex.GetType().FullName, ex.Message));
				ret = false;
			}
			return ret;
		}

		/// <summary>
		/// Intended as a thread-pool or timer callback, so the path arrives as an untyped state
		/// object; anything that is not a non-empty string is ignored. One attempt plus up to two
		/// retries one second apart, stopping early once the file is gone.
		/// </summary>
		public static void DeleteFileWithRetry(object stateInfo)
		{
			string fileName = stateInfo as string;

			if (string.IsNullOrEmpty(fileName)) return;

			
			// try to delete;
			bool isSucceed = TryDeleteFile(fileName);

			// retry to delete
			for(int i = 2; !isSucceed && i > 0; i--)
			{
				if (!File.Exists(fileName)) return;

				Thread.Sleep(1000);
				isSucceed = TryDeleteFile(fileName);
			}
		}
		#endregion private static method

	}
}
