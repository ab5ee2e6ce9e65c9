/*
 * Handles the follow-up task command by showing a fixed notice captioned with the Document_Manager
 * resource, then returning false to the caller.
 */
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using VALNEVIK.KM.Lib.FileStore;
using System.Windows.Forms;
namespace VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Tasks
{
    /// <summary>
    /// Follow up a task.
    /// </summary>
    class Cmd_FollowUp
    {
        /// <summary>
        /// Execute
        /// </summary>
        /// <returns>Execution result</returns>
        public static bool Execute()
        {
            MessageBox.Show("The function is not implemented", Properties.Resources.Document_Manager);
            return false;
        }
    }
}
