/*
 * Opens the follow-up task list form for a document version and registers it with the host, but
 * only when the document id is positive. It returns false in both cases.
 */
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
using VALNEVIK.CSS;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.UI.DMCentralPlugIn;

namespace VALNEVIK.KM.UI.DMCentralPlugIn.Commands.Tasks
{
    class Cmd_FollowUpTasList
    {
        public static bool Execute(BePrimaryKey DocId, BePrimaryKey VerId, string DocTitle)
        {
            bool bRet = false;
            // Ids of zero or below skip creating the form.
            if (DocId.ToInt()>0)
            {
                DMDocFollowUpTaskListFrameworkForm frmDocFollowUpTaskList;
                frmDocFollowUpTaskList = new DMDocFollowUpTaskListFrameworkForm(DocId, VerId, DocTitle);
                CssContext.Instance.Host.Register(frmDocFollowUpTaskList);
            }
            return bRet;
        }
    }
}
