/*
 * Backs a document command whose Execute pops up a message box captioned with the Document_Manager
 * resource text and then reports false to its caller.
 */
namespace VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Documents
{
    using VALNEVIK.CSS;
    using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
    using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
    using VALNEVIK.KM.UI.DMCentralPlugIn.Properties;
    using System.Windows.Forms;

    /// <summary>
    /// Handle add physical document to a given filing cabinet
    /// </summary>
    internal class Cmd_AddScannedItem
    {
        public static bool Execute()
        {
            MessageBox.Show("The function is not implemented", 
                Resources.Document_Manager);

            // No data is changed here, so false is returned.
            return false;
        }
    }
}
