// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.Events): what the shared document lists ask their host to open.
using System;
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.UI.CommonUI.Events
{
    public class OpenContactEventArgs : EventArgs
    {
        public OpenContactEventArgs(int? contactId) { ContactId = contactId; }
        public int? ContactId { get; private set; }
    }

    public class OpenEmployeeEventArgs : EventArgs
    {
        public OpenEmployeeEventArgs(int? employeeId) { EmployeeId = employeeId; }
        public int? EmployeeId { get; private set; }
    }

    public class OpenAssignmentEventArgs : EventArgs
    {
        public OpenAssignmentEventArgs(int? assignmentId) { AssignmentId = assignmentId; }
        public int? AssignmentId { get; private set; }
    }

    public class OpenDocumentVersionEventArgs : EventArgs
    {
        public OpenDocumentVersionEventArgs(BePrimaryKey documentId) { DocumentId = documentId; }
        public BePrimaryKey DocumentId { get; private set; }
    }

    public class ViewTaskListEventArgs : EventArgs
    {
        public ViewTaskListEventArgs(BePrimaryKey documentId, BePrimaryKey versionId, string documentTitle)
        {
            DocumentId = documentId;
            VersionId = versionId;
            DocumentTitle = documentTitle;
        }
        public BePrimaryKey DocumentId { get; private set; }
        public BePrimaryKey VersionId { get; private set; }
        public string DocumentTitle { get; private set; }
    }
}
