/*
 * Gives the FrameworkForm base a fixed assembly name and form class name. Its empty constructor
 * adds no setup, not even the document manager initialisation that several sibling forms perform.
 */
namespace VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory
{
    public class DMGlobalSettingsFrameworkForm : CSSInterface.FrameworkForm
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
                return "DMGlobalSettingsForm";
            }
        }

        public DMGlobalSettingsFrameworkForm()
            : base()
        {
        }
    }
}
