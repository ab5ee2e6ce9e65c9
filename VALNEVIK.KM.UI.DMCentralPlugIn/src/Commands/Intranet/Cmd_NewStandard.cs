/*
 * Shows a fixed notice in a message box captioned with the Document_Manager resource text, then
 * returns false to the caller.
 */
using System.Windows.Forms;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Intranet
{
    class Cmd_NewStandard
    {
        public static bool Execute()
        {
            MessageBox.Show("The function is not implemented", VALNEVIK.KM.UI.DMCentralPlugIn.Properties.Resources.Document_Manager);
            return false;
        }
    }
}
