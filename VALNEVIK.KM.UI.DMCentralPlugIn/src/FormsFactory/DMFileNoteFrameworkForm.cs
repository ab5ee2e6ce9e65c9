/*
 * Keeps the ids, subject and view flag for a file note form, and names its assembly and form class
 * for the FrameworkForm base. The constructor fills only the document id. The header id, contact
 * id, subject and view flag keep their defaults until code in the same assembly sets them through
 * the internal properties. The header id is also exposed publicly, but only as an int.
 */
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory
{
    public class DMFileNoteFrameworkForm : CSSInterface.FrameworkForm 
    {
        /// <summary>
        /// Defaults to false, so a new instance is not in view mode until ViewMode is set.
        /// </summary>
        private bool _bViewMode;
        private VALNEVIK.KM.Lib.Core.BePrimaryKey _fileNoteHeaderId = VALNEVIK.KM.Lib.Core.BePrimaryKey.NULL_PRIMARY_KEY;
        private VALNEVIK.KM.Lib.Core.BePrimaryKey _documentId = VALNEVIK.KM.Lib.Core.BePrimaryKey.NULL_PRIMARY_KEY;
        private VALNEVIK.KM.Lib.Core.BePrimaryKey _contactId = VALNEVIK.KM.Lib.Core.BePrimaryKey.NULL_PRIMARY_KEY;
        private string _fileNoteSubject = string.Empty;

        internal VALNEVIK.KM.Lib.Core.BePrimaryKey FileNoteHeaderId
        {
            get { return _fileNoteHeaderId; }
            set { _fileNoteHeaderId = value; }
        }
        internal VALNEVIK.KM.Lib.Core.BePrimaryKey DocumentId
        {
            get { return _documentId; }
            set { _documentId = value; }
        }
        internal bool ViewMode
        {
            get { return _bViewMode; }
            set { _bViewMode = value; }
        }
        internal string FileNoteSubject
        {
            get { return _fileNoteSubject; }
            set { _fileNoteSubject = value; }
        }
        internal VALNEVIK.KM.Lib.Core.BePrimaryKey ContactId
        {
            get { return _contactId; }
            set { _contactId = value; }
        }

        /// <summary>
        /// Read-only public view of the header id converted with ToInt. With no setter here, the id
        /// can change only through the internal FileNoteHeaderId property.
        /// </summary>
        public int FileNoteHeaderId_Int_For_Central
        {
            get { return _fileNoteHeaderId.ToInt(); }
        }

        public DMFileNoteFrameworkForm(VALNEVIK.KM.Lib.Core.BePrimaryKey documentId)
            : base()
        {
            DocumentId = documentId;
        }

        protected override string AssemblyName
        {
            get
            {
                return "VALNEVIK.KM.UI.DMCentralPlugIn";
            }
        }

        protected override string ClassName
        {
            get
            {
                return "DMFileNoteForm";
            }
        }
    }
}
