/*
 * Holds the id of one document for a framework form whose assembly and class names are fixed by
 * two overrides. Unlike several sibling forms, its constructor does no document manager setup.
 */
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory
{
    public class DMDocVersionFrameworkForm : CSSInterface.FrameworkForm 
    {
        /// <summary>
        /// Stays NULL_PRIMARY_KEY until the constructor assigns the argument, including while the
        /// base constructor runs.
        /// </summary>
        private VALNEVIK.KM.Lib.Core.BePrimaryKey _documentId = VALNEVIK.KM.Lib.Core.BePrimaryKey.NULL_PRIMARY_KEY;
        public VALNEVIK.KM.Lib.Core.BePrimaryKey DocumentId
        {
            get { return _documentId; }
            set { _documentId = value; }
        }
        public DMDocVersionFrameworkForm(VALNEVIK.KM.Lib.Core.BePrimaryKey documentId)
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
                return "DMDocVersionForm";
            }
        }
    }
}
