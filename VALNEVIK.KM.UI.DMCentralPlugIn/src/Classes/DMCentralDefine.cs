/*
 * Loads images embedded in this assembly and checks that the installed Document Manager
 * workstation matches this assembly's build. Images are read from manifest resources under a fixed
 * namespace prefix. The assembly is looked up once and then kept in a static field. The check
 * compares the workstation build number with the Revision part of this assembly's version, and
 * shows an error dialog when the two differ or the number is empty.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Drawing;
using Microsoft.Win32;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;

using VALNEVIK.KM.BO.DMBusiness;
namespace VALNEVIK.KM.UI.DMCentralPlugIn.Classes
{
	internal class DMCentralDefine 
	{
		public const string AssembyName = "VALNEVIK.KM.UI.DMCentralPlugIn";
		/// <summary>
		/// Instance kept only so GetAssembyImage can reach this type's assembly through GetType().
		/// </summary>
		private static DMCentralDefine _object = new DMCentralDefine();
        private static Assembly _assembly = null;

		public const string Graphics_Namespace = "VALNEVIK.KM.UI.DMCentralPlugIn.Graphics.";
		
		public static Image GetAssembyImage(string sImageFile)
		{
			if(_assembly == null)
			{
				_assembly = _object.GetType().Assembly;
			}
			Image img = null;
			try
			{
				// For example, "DMLogo46.png" resolves to
				// "VALNEVIK.KM.UI.DMCentralPlugIn.Graphics.DMLogo46.png". If the resource is
				// missing or unreadable, the exception is logged and null is returned, so callers
				// must handle a null image.
				img = Image.FromStream(_assembly.GetManifestResourceStream(Graphics_Namespace + sImageFile));
			}
			catch(Exception e)
			{
                ValnevikLog.Error(string.Format("DMCentralDefine.GetAssembyImage ImageFile = {0}, Error = {1}", sImageFile, e.Message));
			}
			return img;
        }

        public static bool CheckDMWorkStationInstalled()
        {
            bool isValid = false;

            var assemblyVersion = Assembly.GetExecutingAssembly().GetName().Version;
            string buildNumber = OfficeHelper.GetWorkStationInstalled_DMBuildNumber();

            if (buildNumber == string.Empty)
            {
                DMMessageBox.ShowErrorMessage("The Document Manager workstation has not been installed. Please speak to your Administrator.");
            }
            else if (buildNumber != assemblyVersion.Revision.ToString())
            {
                DMMessageBox.ShowErrorMessage(string.Format("The Document Manager workstation version does not match the server version. The server version is {0}.\nPlease speak to your administrator to upgrade your workstation.", assemblyVersion.ToString()));
            }
            else
            {
                isValid = true;
            }
            return isValid;
        }
	}
}
