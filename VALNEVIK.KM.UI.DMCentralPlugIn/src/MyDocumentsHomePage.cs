/*
 * Exposes the Document Manager "My Documents" home page to the host through
 * IAddonStandardHomepage, with a fixed display name, product name and view number, permission
 * granted unconditionally, and a getter that builds the page's form.
 */
namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    using System.Windows.Forms;
    using VALNEVIK.CSSInterface;
    using VALNEVIK.KM.Lib.Core;
    using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;

    /// <summary>
    /// Handle the display of home page 
    /// </summary>
    public class MyDocumentsHomePage : IAddonStandardHomepage
    {

        #region IAddonStandardHomepage Members

        public string DisplayName
        {
            get { return "Document Manager - My Documents"; }
        }

        public int HomeViewsEnumValue
        {
            get { return 30; }
        }

        public string ProductName
        {
            get { return "Document Manager"; }
        }

        public FrameworkForm MetaForm
        {
            // Each read of MetaForm constructs a new DMMyDocumentsHomePageFrameworkForm, so two
            // reads yield two separate forms.
            get
            {
                DMMyDocumentsHomePageFrameworkForm metaForm = 
                    new DMMyDocumentsHomePageFrameworkForm();

                return (metaForm);
             }
        }

        public bool HasPermission
        {
            // Returns true with no check, so every user is allowed.
            get { return true; }
        }
        #endregion
    }
}
