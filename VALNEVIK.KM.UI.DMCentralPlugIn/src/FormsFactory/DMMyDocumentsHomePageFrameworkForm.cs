/*
 * Returns constant assembly and form class names to the FrameworkForm base through two overrides.
 * Each new instance runs the document manager setup, but only after base construction is done.
 */
namespace VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory
{
    public class DMMyDocumentsHomePageFrameworkForm : CSSInterface.FrameworkForm
    {
        public DMMyDocumentsHomePageFrameworkForm()
            : base()
        {
            VALNEVIK.KM.UI.DMCentralPlugIn.Classes.CentralDBInfo.InitDocumentManagerBO();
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
                return "DMMyDocumentsHomePageForm";
            }
        }
    }
}
