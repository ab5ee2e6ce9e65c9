// Stand-in for the maker's remote index client (VALNEVIK.KM.RemoteIndex.Client): one document version found by a search.
using System;
using System.ComponentModel;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.RemoteIndex.Client
{
    public class SearchResult : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public int DocumentId { get; set; }
        public int VersionId { get; set; }
        public string ReferenceNo { get; set; }
        public string Title { get; set; }
        public string ApplicationTypeName { get; set; }
        public bool Linked { get; set; }
        /// <summary>Employee holding the version checked out, 0 when nobody does.</summary>
        public int CheckedOutBy { get; set; }
        public int ContactId { get; set; }
        public string ContactName { get; set; }
        public int AuthorId { get; set; }
        public string AuthorName { get; set; }
        public DateTime DateCreated { get; set; }
        public int FileNoteHeaderId { get; set; }
        public bool CanRead { get; set; }
        public bool IsTrashed { get; set; }
        public bool IsArchived { get; set; }
        public bool IsApprovalRequired { get; set; }
        public string AssignmentCode { get; set; }
        public string AssignmentNameRight { get; set; }

        public BePrimaryKey DocumentKey { get { return new BePrimaryKey(DocumentId); } }
        public BePrimaryKey VersionKey { get { return new BePrimaryKey(VersionId); } }
        public BePrimaryKey ContactKey { get { return new BePrimaryKey(ContactId); } }
        public BePrimaryKey FileNoteHeaderKey { get { return new BePrimaryKey(FileNoteHeaderId); } }
        public bool IsFileNote { get { return FileNoteHeaderId > 0; } }
        public string ApprovalRequiredString { get { return IsApprovalRequired ? "Yes" : "No"; } }

        /// <summary>
        /// Reads the document and version again through the business layer (which uses its own DM
        /// connection) and the employee's rights on it, then tells the bound lists the row changed.
        /// </summary>
        public void Refresh(int loginEmpId, string dbConnection)
        {
            DMDocument doc = new DMDocument(DocumentKey);
            DocumentVersionInfo version = doc.GetVersionInfo(VersionKey);
            Title = doc.Title;
            IsArchived = doc.IsArchived;
            IsTrashed = doc.IsTrashed;
            FileNoteHeaderId = doc.FileNoteHeaderId.ToInt();
            ContactId = doc.CentralContactId.ToInt();
            if (version != null)
            {
                CheckedOutBy = version.CheckedOutById.ToInt();
                AuthorId = version.AuthorId.ToInt();
                IsApprovalRequired = version.IsApprovalRequired;
            }
            CanRead = DMSecurity.GetDocumentSecurityForEmployee(new BePrimaryKey(loginEmpId), DocumentKey).CanRead;
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(string.Empty));
            }
        }
    }
}
