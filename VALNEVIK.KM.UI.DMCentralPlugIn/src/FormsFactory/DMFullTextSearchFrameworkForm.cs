/*
 * Names an assembly and form class for the FrameworkForm base. Once the base constructor returns,
 * it initialises the central document manager object for each new instance.
 */
namespace VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory
{
    public class DMFullTextSearchFrameworkForm : CSSInterface.FrameworkForm
    {
        public DMFullTextSearchFrameworkForm()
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
                return "DMFullTextSearchForm";
            }
        }
    }
}
