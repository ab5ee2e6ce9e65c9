// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.Class): the edit lock of a file note, kept as the
// check-out of its document's current version through the business layer.
using System;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.UI.CommonUI.DM.Class
{
    public static class FileNoteManager
    {
        /// <summary>The employee editing the file note, or the null key when nobody is.</summary>
        public static BePrimaryKey FileNote_CheckedOutBy(BePrimaryKey fileNoteHeaderId)
        {
            DocumentVersionInfo info = GetVersionInfo(fileNoteHeaderId);
            return info == null ? BePrimaryKey.NULL_PRIMARY_KEY : info.CheckedOutById;
        }

        public static void FileNote_CheckOut(BePrimaryKey fileNoteHeaderId, BePrimaryKey employeeId)
        {
            DocumentVersionInfo info = GetVersionInfo(fileNoteHeaderId);
            if (info != null)
            {
                info.SetCheckedOutStatus(employeeId, string.Empty, Environment.MachineName, false);
            }
        }

        public static void FileNote_ClearCheckOut(BePrimaryKey fileNoteHeaderId)
        {
            DocumentVersionInfo info = GetVersionInfo(fileNoteHeaderId);
            if (info != null)
            {
                info.ClearCheckedOutStatus();
            }
        }

        private static DocumentVersionInfo GetVersionInfo(BePrimaryKey fileNoteHeaderId)
        {
            if (fileNoteHeaderId == null || fileNoteHeaderId.IsNull()) return null;
            FileNoteInfoTDSet note = FileNoteInfoTDSet.GetFileNote(fileNoteHeaderId, false);
            if (note.FileNote.Count == 0 || note.FileNote[0].IsDocumentIdNull() || note.FileNote[0].IsVersionIdNull()) return null;
            return new DocumentVersionInfo(new BePrimaryKey(note.FileNote[0].DocumentId), new BePrimaryKey(note.FileNote[0].VersionId));
        }
    }
}
