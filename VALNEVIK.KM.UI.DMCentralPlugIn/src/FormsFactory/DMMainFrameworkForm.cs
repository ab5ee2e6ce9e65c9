/*
 * Points the FrameworkForm base at a constant assembly and form class name and runs the document
 * manager setup after the base constructor. The using directive lets that call name CentralDBInfo
 * without its namespace.
 */
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory
{
    public class DMMainFrameworkForm : CSSInterface.FrameworkForm
    {
        public DMMainFrameworkForm()
            : base()
        {
            CentralDBInfo.InitDocumentManagerBO();
        }

        #region Properties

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
                return "DMMainAreaForm";
            }
        }

        #endregion
    }
}
