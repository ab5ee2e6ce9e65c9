// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.Collection): a document version a follow-up task is made for.
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.UI.CommonUI.DM.Collection
{
    public class FollowUpDocument
    {
        public FollowUpDocument(BePrimaryKey documentId, BePrimaryKey versionId, BePrimaryKey fileNoteHeaderId, string applicationTypeName, string title)
        {
            DocumentId = documentId;
            VersionId = versionId;
            FileNoteHeaderId = fileNoteHeaderId;
            ApplicationTypeName = applicationTypeName;
            Title = title;
        }

        public BePrimaryKey DocumentId { get; private set; }
        public BePrimaryKey VersionId { get; private set; }
        public BePrimaryKey FileNoteHeaderId { get; private set; }
        public string ApplicationTypeName { get; private set; }
        public string Title { get; private set; }
    }
}
