/*
 * Returns a fixed assembly name and form class name to the FrameworkForm base. The constructor
 * adds nothing beyond base(), and the class holds no fields.
 */
namespace VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory
{
    public class IntranetFrameworkForm : CSSInterface.FrameworkForm 
    {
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
                return "frmIntranet";
            }
        }
        public IntranetFrameworkForm()

            : base()
        {

        }

    }
}
