/*
 * Adds a "Documents" button with the DM logo to the main toolbar. The button opens a full-text
 * search form and carries its own menus, and it is added only if a DM licence is held when the
 * object is built.
 */
using System.Windows.Forms;
using System.Drawing;

using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.BO.DMBusiness;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
using VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents;

using VALNEVIK.CSSInterface;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;

namespace VALNEVIK.KM.UI.DMCentralPlugIn
{
    public class DMToolBarButtons : MainToolBarItems
	{
        
		public DMToolBarButtons()
		{

            // The licence is checked only here, so an instance built without a licence never gets
            // the button.
            if (LicenceController.IsDmLicenceAcquired)
            {
                AddToolbarItems();
            } 
		}
        


        private void AddToolbarItems()
        {
            // The image can be null if the resource fails to load, since GetAssembyImage logs the
            // error and returns null.
            Image DMImg = DMCentralDefine.GetAssembyImage("DMLogo46.png");

            DMFullTextSearchFrameworkForm documentFrm = new DMFullTextSearchFrameworkForm();

            MainToolBarItem toolBarDocuments = Add("Documents", DMImg, documentFrm, 6);

            // Menus are attached after Add so they hang off the item Add returned.
            toolBarDocuments.ToolBarItemMenus = new Classes.ToolbarMenus();
            
        }

	}
}
