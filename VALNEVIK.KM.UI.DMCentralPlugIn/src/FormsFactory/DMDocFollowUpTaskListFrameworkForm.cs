/*
 * Carries a document id, a version id and a title into a framework form whose assembly and form
 * class names come from two constant overrides. The constructor prepares the document manager and
 * then stores the three arguments. Code holding the instance can replace each value later through
 * the public setters.
 */
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory
{
    public class DMDocFollowUpTaskListFrameworkForm : CSSInterface.FrameworkForm 
    {
        BePrimaryKey docId = BePrimaryKey.NULL_PRIMARY_KEY;
        public VALNEVIK.KM.Lib.Core.BePrimaryKey DocumentId
        {
            get { return docId; }
            set { docId = value; }
        }

        BePrimaryKey verId = BePrimaryKey.NULL_PRIMARY_KEY;
        public VALNEVIK.KM.Lib.Core.BePrimaryKey VersionId
        {
            get { return verId; }
            set { verId = value; }
        }

        string docTitle = string.Empty;
        public string DocumentTitle
        {
            get { return docTitle; }
            set { docTitle = value; }
        }

        /// <summary>
        /// Field initializers run before base(), so while the base constructor runs, both ids are
        /// still NULL_PRIMARY_KEY and the title is empty. The arguments are stored only after
        /// base() returns.
        /// </summary>
        public DMDocFollowUpTaskListFrameworkForm(VALNEVIK.KM.Lib.Core.BePrimaryKey DocId, VALNEVIK.KM.Lib.Core.BePrimaryKey VerId, string DocTitle)
            : base()
        {
            VALNEVIK.KM.UI.DMCentralPlugIn.Classes.CentralDBInfo.InitDocumentManagerBO();
            DocumentId = DocId;
            VersionId = VerId;
            DocumentTitle = DocTitle;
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
                return "DMDocFollowUpTaskListForm";
            }
        }       
    }
}
