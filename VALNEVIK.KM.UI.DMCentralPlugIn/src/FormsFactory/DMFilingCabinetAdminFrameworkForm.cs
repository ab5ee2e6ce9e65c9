/*
 * Supplies a fixed assembly name and form class name to the FrameworkForm base. The constructor
 * only chains to base(), and the class keeps no state.
 */
namespace VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory
{
    public class DMFilingCabinetAdminFrameworkForm : CSSInterface.FrameworkForm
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
                return "DMFilingCabinetForm";
            }
        }

        public DMFilingCabinetAdminFrameworkForm()
            : base()
        {
        }
    }
}
