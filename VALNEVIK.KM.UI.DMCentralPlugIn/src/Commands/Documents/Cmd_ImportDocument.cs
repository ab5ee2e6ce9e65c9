/*
 * Starts KMShareIt.exe from the application's startup folder, passing "-C" followed by the contact
 * ID when a contact is given. If the process fails to start, a message box shows the path it tried
 * and the reason.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;


using VALNEVIK.KM.Lib.Core;


namespace VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents
{
	internal class Cmd_ImportDocument
	{
        public static void Execute()
        {
            // With no contact the command line stays empty.
            Execute(BePrimaryKey.NULL_PRIMARY_KEY);
        }

        /// <summary>
        /// Execute command
        /// </summary>
        /// <param name="contactId">The Contact selected prior to calling. Can be null.</param>
		public static void Execute(BePrimaryKey contactId)
		{
			string fileFolder		= "";
			string cmdLine			="";

			try
			{
				if(!contactId.IsNull())
				{
					// For example, contact 42 gives "-C42".
					cmdLine = string.Format("-C{0}", contactId.ToInt());
				}

				fileFolder	= VALNEVIK.KM.Lib.Core.Util.DirUtil.MakeDirPath(Application.StartupPath);

				fileFolder	= fileFolder + "KMShareIt.exe";

				Process.Start(fileFolder, cmdLine);
			}
			catch(Exception ee)
			{
				MessageBox.Show(string.Format("Fail to start {0}.\nReason : {1}", fileFolder, ee.Message));
			}
		}
	}
}
