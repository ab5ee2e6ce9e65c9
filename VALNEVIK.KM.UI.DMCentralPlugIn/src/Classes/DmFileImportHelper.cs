/*
 * Maps a source file's extension to the document type used when the file is linked into the
 * document database. The constructor loads the application list, every extension-to-application
 * mapping and the document-type/application links once. It also resolves the "OTHER" application
 * id, and later lookups read only these cached sets.
 */
using System;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;
using System.IO;
using System.Data;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Classes
{
	public class DmFileImportHelper
	{
		private readonly DMApplicationListSet _dsApplication;
	    private readonly ApplicationFileExtTDSet _dsAllFileExt;
        private readonly DMDocTypeApplicationTDSet _dsDocTypeApp;
		/// <summary>
		/// The constructor overwrites this initializer with the id looked up for "OTHER".
		/// </summary>
		private readonly BePrimaryKey _otherAppId = BePrimaryKey.NULL_PRIMARY_KEY;

		public DmFileImportHelper()
		{
			_dsAllFileExt = ApplicationFileExtTDSet.GetAllApplicationExtension();

			_dsApplication = DMApplicationListSet.GetApplicationList();
			_otherAppId = _dsApplication.GetApplicationId("OTHER");
			_dsDocTypeApp = DMDocTypeApplicationTDSet.GetDocTypeApplication();
		}

	    public string GetApplicationName(BePrimaryKey appId)
		{
            // The filter string reads like "ApplicationID = '5'"; a null result and an empty
            // result both return an empty string.
            var rows = _dsApplication.Application.Select(string.Format("{0} = '{1}'", "ApplicationID", appId.ToInt())) as DMApplicationListSet.ApplicationRow[];
            return rows == null || rows.Length <= 0 ? string.Empty : rows[0].Application;
		}

	    public BePrimaryKey GetDocumentTypeKeyForGivenPath(string sourceFilePath)
	    {
	        var fileExt = Path.GetExtension(sourceFilePath);

	        // For example "C:\docs\letter.docx" gives ".docx" and then "docx". A path without an
	        // extension gives an empty string, and a null path gives null, which skips the trim.
	        if (fileExt != null && fileExt.StartsWith("."))
	            fileExt = fileExt.Substring(1, fileExt.Length - 1);

	        // get the application key for this file extension. (default as Other application.)
            var appId = _dsAllFileExt.GetApplicationIdForExtension(fileExt);
			
			// Extensions with no mapped application fall back to the "OTHER" application.
			if(appId.IsNull())
                appId = _otherAppId;

			// now get the doc. type we are going to link into the DM database.

			var documentTypeId = _dsApplication.GetDefaultDocumentType(appId);

            // If the application has no default document type, the first document type linked to
            // it is used instead.
            if (documentTypeId.IsNull())
            {
                DMDocTypeApplicationTDSet.ApplicationTypeRow[] rows = _dsDocTypeApp.GetDocTypeRowByApplicationId(appId);
                if (rows.Length > 0)
                    documentTypeId = new BePrimaryKey(rows[0].DocumentTypeId);
            }

	        // The key can still be null when the application has neither a default type nor a
	        // linked type.
	        return documentTypeId;
	    }
	}
}
