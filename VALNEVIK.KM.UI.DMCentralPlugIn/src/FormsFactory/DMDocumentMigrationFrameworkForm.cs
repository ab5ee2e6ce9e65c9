/*
 * Supplies a fixed assembly name and form class name to the FrameworkForm base, through a
 * constructor that adds nothing to base construction, and keeps no state of its own.
 */
namespace VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory
{
    public class DMDocumentMigrationFrameworkForm : CSSInterface.FrameworkForm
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
                return "DMDocumentMigrationForm";
            }
        }

        public DMDocumentMigrationFrameworkForm()
            : base()
        {
            
        }
    }
}
