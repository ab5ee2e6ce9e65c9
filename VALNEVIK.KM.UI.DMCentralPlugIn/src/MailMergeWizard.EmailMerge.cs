/*
 * Produces one merged PDF per contact for emailing. A template document is created once from the
 * selected standard and stationery. For each contact, it is copied to a per-contact Word file and
 * given document metadata, then merged using the wizard's earlier settings and exported to PDF. A
 * single Word application is launched before the loop and released after it, and the shared
 * template file is deleted at the end. Failures for one contact are shown or logged, and the
 * remaining contacts are still processed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using VALNEVIK.AF.Core.BusinessLogic.Helpers;
using VALNEVIK.KM.BO.DMBusiness;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.FileStore;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Intranet.API;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.MailMerge.Collection;
using VALNEVIK.KM.MailMerge.Util;
using DM = VALNEVIK.KM.BO.DMBusiness.BusinessObjects;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
	/// <summary>
	/// 1.create a merged document(Get ready for merging - fist few buttons)
	/// 2.create a contact profile list(wizard)
	/// </summary>
	public partial class MailMergeWizard : KMBaseForm
	{
		/// <summary>
		/// Adds a (contact id, PDF path) pair for each contact whose merge and export both succeed.
		/// Returns true once any merge succeeds, even if that contact's PDF export then fails.
		/// </summary>
		private bool CreateMergedWordDocumentForEmail(string title,
													  DocumentStandardUserControl userControl,
													  ICollection<KeyValuePair<int, string>> mergedDocumentsPath,
													  ContactProfilesList contactProfileList)
		{
			Trace.WriteLine("DM::MailMergeWizard:: CreateMergedWordDocumentForEmail start");
			var hasMergedDocument = false;
			var errs = new ErrorCollection();

			string tempMergeDocumentPath = string.Empty;
			var stationeryId = userControl.SelectedStandardId;
			var template = userControl.SelectedStationeryId;

			// The template path is filled in by reference. If creation fails, the method returns
			// false before any contact is processed.
			if (!CreateNewDocument(ref tempMergeDocumentPath, stationeryId, template, title)) return false;

			string tempFileName = Path.GetFileName(tempMergeDocumentPath);

		    Trace.WriteLine(string.Format("DM::MailMergeWizard:: CreateMergedWordDocumentForEmail No Of contact = {0}", contactProfileList.Count));

			if (contactProfileList.Count > 0)
			{
			    // One Word instance serves every contact, so the application is not started and
			    // stopped for each merge.
			    var bulkMailMergeWordAppController = new BulkMailMergeWordAppController();
			    bulkMailMergeWordAppController.LaunchWordApp();
                
                // errs is reset for each contact, so one failed copy skips only that contact.
                foreach (ContactProfile profile in contactProfileList)
				{
					errs = new ErrorCollection();
				    Trace.WriteLine(string.Format("DM::MailMergeWizard:: CreateMergedWordDocumentForEmail - ContactProfile = ContactId = {0},  Title = {1}", profile.ContactId, profile.Title));
				    
					// Using the invariant culture keeps the contact id's digits in the file name
					// independent of the user's locale.
					var outputFilePath = CreateAndReturnMergedWordFilePath(tempFileName, profile.ContactId.ToString(CultureInfo.InvariantCulture), title);
					try
					{
					    // Passing true replaces any file already at the per-contact output path.
					    File.Copy(tempMergeDocumentPath, outputFilePath, true);
					}
					catch (Exception ex)
					{
						ValnevikLog.Error("Failed to copy combined intranet document", ex);
					    errs.Add(ex.Message);
					}

					if (errs.Count == 0)
					{
						string subpath = DM.DocumentManager.GetCurrentSubPath();

						// The document is built in memory only to obtain the document id, which is
						// stored on the profile below.
						var document = new DM.DMDocument
						{
							Title = profile.Title,
							StandardId = DocumentStandardKey,
							DocumentTypeId = DocumentTypeKey,
							FilingCabinetId = FilingCabinetKey,
							CentralContactId = new BePrimaryKey(profile.ContactId)
						};

						if (errs.Count == 0)
						{
							profile.SourceFileName = Path.GetFileNameWithoutExtension(outputFilePath);
							profile.DocumentId = document.DocumentId.ToInt();
							profile.VersionId = DM.DMDocument.INITIAL_VERSION.ToInt();
							// The reference number combines the new document id with the initial
							// version id.
							profile.Reference = DM.DMDocument.MakeReferenceNumber(profile.DocumentId, profile.VersionId);
						}
						else
						{
							DMMessageBox.ShowErrorMessage(errs[0].Message);
						}

						if (errs.Count == 0)
						{
							Trace.WriteLine("DM::MailMergeWizard:: CreateMergedWordDocumentForEmail  - DoMailMerge");
						    
							// doMailmerge according to the settings user made on the FIRST phase of the wizard.
							var mergeErrs = DMFile.DoMailMerge(outputFilePath, profile, _mmType, _dsSelectedAddressTypes, _dsSelectedRelationships, _reportData, _reportInfo);
							// Only the first merge error is shown, and the contact gets no PDF.
							if (mergeErrs.Count > 0)
							{
								DMMessageBox.ShowErrorMessage(mergeErrs[0].Message);
							}
							else
							{
							    try
							    {
							        // The PDF goes next to the Word file with its extension
							        // replaced, for example "C:\Temp\Letter_12.docx" becomes
							        // "C:\Temp\Letter_12.pdf".
							        var pdfFileName = string.Format("{0}.pdf", Path.Combine(Path.GetDirectoryName(outputFilePath), Path.GetFileNameWithoutExtension(outputFilePath)));
							        new WordDocumentHelper().ExportWordToPdf(outputFilePath, pdfFileName);

							        mergedDocumentsPath.Add(new KeyValuePair<int, string>(profile.ContactId, pdfFileName));
							    }
							    catch (Exception ex)
							    {
							        // An export failure is only logged, so that contact is missing
							        // from the result collection.
							        ValnevikLog.Error(ex.Message);
							    }
							    hasMergedDocument = true;
							}
							Trace.WriteLine("DM::MailMergeWizard:: CreateMergedWordDocumentForEmail - DoMailMerge Done");
							Trace.WriteLine("DM::MailMergeWizard:: ------------------------------------------------");
						}
					}
				}
                bulkMailMergeWordAppController.ReleaseWordApp();

			    try
			    {
			        if (File.Exists(tempMergeDocumentPath))
			        {
			            // This runs after every contact has its own copy, so deleting the shared
			            // template no longer affects them; a failed delete only logs a warning.
			            File.Delete(tempMergeDocumentPath);
			        }
			    }
			    catch (Exception ex)
			    {
			        ValnevikLog.Warn(@"DMCreateDocument.Fail to remove temp file  : " + ex.Message);
			    }
            }
			// False when the contact list is empty or when no contact's merge succeeded.
			return hasMergedDocument;
		}

	}

}
