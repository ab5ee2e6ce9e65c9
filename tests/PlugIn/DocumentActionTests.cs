using System;
using System.Linq;
using System.Windows.Forms;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.UI.CommonUI.DM.Commands.Documents;
using VALNEVIK.KM.UI.CommonUI.DM.WinForm;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.PlugIn
{
    [Collection(DmCollection.Name)]
    public class DocumentActionTests
    {
        private static readonly BePrimaryKey LoggedIn = new BePrimaryKey(1);

        [Fact]
        public void Link_documents_links_the_listed_documents_by_a_new_file_note()
        {
            DMDocument first = Docs.Add(LoggedIn.ToInt(), "first");
            DMDocument second = Docs.Add(LoggedIn.ToInt(), "second");
            using (Screens screens = new Screens())
            using (LinkDocumentsForm form = new LinkDocumentsForm())
            {
                form.AddDocumentToBeLinked(first.DocumentId, first.Title, string.Empty, string.Empty, DateTime.Now, "WORD");
                form.AddDocumentToBeLinked(second.DocumentId, second.Title, string.Empty, string.Empty, DateTime.Now, "WORD");
                ClickOk(form);

                Assert.True(DMDocument.IsDocLinkedByFileNote(first.DocumentId) && DMDocument.IsDocLinkedByFileNote(second.DocumentId), screens.Dialogs);
            }
        }

        /// <summary>Outlook cannot be started here: the business layer reports that, and the list is to show the documents' new state.</summary>
        [Fact]
        public void Send_via_email_hands_the_documents_to_the_email_creation()
        {
            DMDocument doc = Docs.Add(LoggedIn.ToInt(), "to send");
            using (Screens screens = new Screens())
            using (SendViaEmailForm form = new SendViaEmailForm())
            {
                form.AddDocumentForSendViaEmail(doc.DocumentId, Docs.Version1, doc.CentralContactId, "WORD");
                ClickOk(form);

                Assert.True(form.RequireRefreshParentView, screens.Dialogs);
                Assert.Contains("DMFile.SentNewEmail", screens.Dialogs);
            }
        }

        [Fact]
        public void Check_in_command_writes_its_audit_row()
        {
            DMDocument doc = Docs.Add(LoggedIn.ToInt(), "draft");
            string localFile = string.Empty;
            Assert.True(DocumentManager.Document_CheckOut(doc.DocumentId, Docs.Version1, LoggedIn, string.Empty, ref localFile, false));
            using (Screens screens = new Screens())
            {
                Assert.True(Cmd_CheckInDocument.Execute(null, doc.DocumentId, Docs.Version1, LoggedIn), screens.Dialogs);
            }

            Assert.Equal(1L, Db.Scalar("select count(*) from dm_audittrail t join dm_audittype a on a.audittypeid = t.audittypeid " +
                "where t.documentid = @p0 and t.versionid = 1 and a.activity = @p1", doc.DocumentId.ToInt(), DMAuditTrail.Activity_Check_In_Replace_Original));
        }

        private static void ClickOk(Form form)
        {
            form.Show();
            Screens.Settle();
            Screens.Find<Button>(form).First(b => b.Text == "OK").PerformClick();
            Screens.Settle();
        }
    }
}
