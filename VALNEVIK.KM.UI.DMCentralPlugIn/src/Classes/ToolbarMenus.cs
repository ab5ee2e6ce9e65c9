/*
 * Builds the plugin's toolbar drop-down of seven commands and opens the matching framework form
 * when one is clicked. Each key added in the constructor has a case in PluginDropdownMenuClicked
 * that creates a new form and registers it with the CSS host. A key with no case throws an
 * ArgumentException. Adding an item therefore needs both an Add call and a matching case, with the
 * key spelled identically in both.
 */
using System;
using VALNEVIK.CSSInterface;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Classes
{
    /// <summary>
    /// Creates the Drop down menu 
    /// for the DMCentralPlugIn.
    /// </summary>
    public class ToolbarMenus : CSSDropdownMenus
    {
        /// <summary>
        /// The constructor adds items to the menu.
        /// </summary>
        public ToolbarMenus()
        {
            // Keys are matched by exact string in the click handler, so spellings such as
            // FindDocmentDropDownMenu and AdmninistrationHomePageDropDownMenu must stay the same
            // in both places. Items appear in the order they are added.
            Add("FindDocmentDropDownMenu", Properties.Resources.strFindDocs, MenuItemType.Command);
            Add("AnalyseDocumentDropDownMenu", Properties.Resources.strAnalyseDocs, MenuItemType.Command);
            Add("MyDocumentsHomePageDropDownMenu", Properties.Resources.strMyDocsHomePage, MenuItemType.Command);
            Add("MyCheckedOutDocumentsHomePageDropDownMenu", Properties.Resources.strCheckedOutDocsHomePage, MenuItemType.Command);
            Add("MailCentreHomePageDropDownMenu", Properties.Resources.strMailCentreHomePage, MenuItemType.Command);
            Add("AdmninistrationHomePageDropDownMenu", Properties.Resources.strAdministrationHomePage, MenuItemType.Command);
            Add("IntranetHomePageDropDownMenu", Properties.Resources.strIntranetHomePage, MenuItemType.Command);
        }

        /// <summary>
        /// A new form object is constructed on every click; what happens when the same kind of form
        /// is registered twice is decided by the host's Register.
        /// </summary>
        public override void PluginDropdownMenuClicked(object sender, MenuEventArgs e) 
        {
            switch (e.Key) 
            {
                case "FindDocmentDropDownMenu":
                    {
                        FormsFactory.DMFullTextSearchFrameworkForm form = new FormsFactory.DMFullTextSearchFrameworkForm();
                        CSS.CssContext.Instance.Host.Register(form);
                    }
                    break;
                case "AnalyseDocumentDropDownMenu":
                    {
                        FormsFactory.DMMainFrameworkForm form = new FormsFactory.DMMainFrameworkForm();
                        CSS.CssContext.Instance.Host.Register(form);
                    }
                    break;
                case "MyDocumentsHomePageDropDownMenu":
                    {
                        FormsFactory.DMMyDocumentsHomePageFrameworkForm form = new FormsFactory.DMMyDocumentsHomePageFrameworkForm();
                        CSS.CssContext.Instance.Host.Register(form);
                    }
                    break;
                case "MyCheckedOutDocumentsHomePageDropDownMenu":
                    {
                        FormsFactory.DMMyCheckedOutDocsHomePageFrameworkForm form = new FormsFactory.DMMyCheckedOutDocsHomePageFrameworkForm();
                        CSS.CssContext.Instance.Host.Register(form);
                    }
                    break;
                case "MailCentreHomePageDropDownMenu":
                    {
                        FormsFactory.DMMailCentreHomePageFrameworkForm form = new FormsFactory.DMMailCentreHomePageFrameworkForm();
                        CSS.CssContext.Instance.Host.Register(form);                        
                    }
                    break;
                case "AdmninistrationHomePageDropDownMenu":
                    {
                        FormsFactory.DMAdministrationHomePageFrameworkForm form = new FormsFactory.DMAdministrationHomePageFrameworkForm();
                        CSS.CssContext.Instance.Host.Register(form);                        
                    }
                    break;
                case "IntranetHomePageDropDownMenu":
                    {
                        FormsFactory.IntranetFrameworkForm form = new FormsFactory.IntranetFrameworkForm();
                        CSS.CssContext.Instance.Host.Register(form);
                    }
                    break;
                // Unlike DMMenus, where an unmatched key is ignored, an unknown key here is an
                // error; the exception names "e.Key" as the parameter.
                default:
                    string msg = String.Format("The drop down menu key {0} is not defined.", e.Key);
                    throw new System.ArgumentException(msg, "e.Key");
            }
        }
    }
}
