/*
 * Shows a message box captioned with the Document_Manager resource text and always returns false,
 * so the command reports no success.
 */
using System.Windows.Forms;
using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Intranet
{
    internal class Cmd_NewStationary
    {
        public static bool Execute()
        {
            MessageBox.Show("The function is not implemented", Resources.Document_Manager);
            return false;
        }
    }
}
