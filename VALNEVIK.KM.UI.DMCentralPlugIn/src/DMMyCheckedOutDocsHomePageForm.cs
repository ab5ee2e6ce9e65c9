using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    /// <summary>
    /// Home page listing the current employee's checked-out documents: the main area's control,
    /// under its own title and with its own saved view.
    /// </summary>
    public class DMMyCheckedOutDocsHomePageForm : DMMainAreaForm
    {
        protected override KMHomepageBaseForm.HomePageType MyHomePageType
        {
            get { return HomePageType.DMMyCheckedOutDocs; }
        }

        public DMMyCheckedOutDocsHomePageForm()
        {
            this.Name = "DMMyCheckedOutDocsHomePageForm";
            this.Text = Resources.strCheckedOutDocsHomePage;
        }

        /// <summary>
        /// The passed form is not used, as in the main area's constructor.
        /// </summary>
        public DMMyCheckedOutDocsHomePageForm(DMMyCheckedOutDocsHomePageFrameworkForm form)
            : base(null)
        {
            this.Name = "DMMyCheckedOutDocsHomePageForm";
            this.Text = Resources.strCheckedOutDocsHomePage;
        }
    }
}
