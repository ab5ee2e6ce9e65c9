using System;
using System.Reflection;
using VALNEVIK.CSSInterface;
using VALNEVIK.CSS;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.FileStore;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Classes
{
	public class DMApplet : CSSApplication
	{
		/// <summary>
		/// Subscribing here means every instance reacts to the host's session events for as long as
		/// it lives.
		/// </summary>
		public DMApplet()
		{
			LogOut += OnLogOut;
			LogIn += OnLogIn;
			ShutDown += OnShutDown;			
		}

		private void OnShutDown(object sender, EventArgs eventArgs)
		{
			DMFile.CleanUpDmTempFiles();
		}

		#region CSS Events

		private void OnLogIn(object sender, EventArgs e)
		{
            LicenceController.AcquireLicenceCount();

            // The Exists handler is added at login and removed at logout, so the query is answered
            // only during a logged-in session.
            CSSFormEventHandler.Instance.AddHandle("DM.Misc", "Exists", OnCheckDmExists);
		}

		private void OnLogOut(object sender, EventArgs e)
		{
            CSSFormEventHandler.Instance.RemoveHandle("DM.Misc", "Exists", OnCheckDmExists);
            LicenceController.ReleaseLicenceCount();
            CentralDBInfo.ResetKeyWhenLogOut();
        }

		private void OnCheckDmExists(object sender, EventArgs e)
		{
		    // The flag is added only when both conditions hold; otherwise the property bag is left
		    // untouched.
		    if (!LicenceController.IsDmLicenceAcquired || !Central.Instance.HideCentralDocuments)
		        return;

		    // The cast throws if the host passes event arguments of any other type.
		    var args = (FrameworkEventArgs)e;
		    args.PropertyBag.Add("DMExists", 1);
		}
		#endregion
	

		/// <summary>
		/// Assembly attributes take priority; the literals are used only when an attribute is
		/// absent, e.g. "Document Manager - 2017 VALNEVIK Technology Pty Ltd".
		/// </summary>
		public override string CopyrightText
		{
			get
			{
				var productName = "Document Manager";
				var copyrightText = "2017 VALNEVIK Technology Pty Ltd";

				var assembly = Assembly.GetExecutingAssembly();
				var attributes = assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				if (attributes.Length > 0)
				{
					productName = ((AssemblyProductAttribute)attributes[0]).Product;
				}

				attributes = assembly.GetCustomAttributes(typeof(AssemblyCopyrightAttribute), false);
				if (attributes.Length > 0)
				{
					copyrightText = ((AssemblyCopyrightAttribute)attributes[0]).Copyright;
				}

				return string.Format("{0} - {1}", productName, copyrightText);
			}
		}

		public override string ProductVersion
		{
			get
			{
				// Used only when the assembly has no informational-version attribute, which gives
				// "Version 4.0.4".
				var versionString = "4.0.4";
				var assembly = Assembly.GetExecutingAssembly();
					    var attributes = assembly.GetCustomAttributes(typeof (AssemblyInformationalVersionAttribute), false);
					    if (attributes.Length > 0)
						    versionString = ((AssemblyInformationalVersionAttribute) attributes[0]).InformationalVersion;

			    return "Version " + versionString;
			}
		}
	}
}
