// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.Class): prints a document version - fetches a read-only
// copy through DocumentManager and hands it to its program's print (or print-to-printer) verb.
using System;
using System.Diagnostics;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;

namespace VALNEVIK.KM.UI.CommonUI.DM.Class
{
    public static class DMPrintController
    {
        public static bool PrintDocument(BePrimaryKey docId, BePrimaryKey versionId, BePrimaryKey employeeId)
        {
            return PrintDocument(docId, versionId, employeeId, string.Empty);
        }

        public static bool PrintDocument(BePrimaryKey docId, BePrimaryKey versionId, BePrimaryKey employeeId, string printerName)
        {
            try
            {
                string fileName = string.Empty;
                if (!DocumentManager.Document_Get(docId, versionId, employeeId, string.Empty, ref fileName))
                {
                    return false;
                }
                ProcessStartInfo start = new ProcessStartInfo(fileName) { UseShellExecute = true, CreateNoWindow = true };
                if (string.IsNullOrEmpty(printerName))
                {
                    start.Verb = "print";
                }
                else
                {
                    start.Verb = "printto";
                    start.Arguments = "\"" + printerName + "\"";
                }
                Process.Start(start);
                DMAuditTrail.AddAuditTrail(docId, versionId, "Print");
                return true;
            }
            catch (Exception ex)
            {
                ValnevikLog.Error("DMPrintController.PrintDocument: " + ExceptionHelper.GetExceptionDetails(ex));
                DMMessageBox.ShowErrorMessage(ex.Message);
                return false;
            }
        }
    }
}
