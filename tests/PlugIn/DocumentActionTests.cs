/*
 * Runs the search screen's document tasks end to end as the employee with key 1. RunOnFound
 * searches for the given titles, ticks every row found and clicks the task. It presses OK on each
 * dialog of the expected type as that dialog is about to close. Each test then checks what the
 * task left behind: document links, the reported e-mail failure, or an audit row.
 */
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.UI.CommonUI.Components;
using VALNEVIK.KM.UI.CommonUI.DM.WinForm;
using VALNEVIK.KM.UI.DMCentralPlugIn;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.PlugIn
{
    /// <summary>The search screen's tasks on the documents found, as the user ticks or selects them.</summary>
    [Collection(DmCollection.Name)]
    public class DocumentActionTests
    {
        /// <summary>
        /// Key 1 is the employee the screens act for, so the test documents are added with that
        /// author.
        /// </summary>
        private static readonly BePrimaryKey LoggedIn = new BePrimaryKey(1);

        [Fact]
        public void Link_documents_links_the_ticked_documents_by_a_new_file_note()
        {
            DMDocument first = Docs.Add(LoggedIn.ToInt(), "first");
            DMDocument second = Docs.Add(LoggedIn.ToInt(), "second");
            using (Screens screens = new Screens())
            {
                // Both titles go into one search, so both documents are found and ticked together.
                RunOnFound<LinkDocumentsForm>(screens, first.Title + " " + second.Title, "Link documents");

                Assert.True(DMDocument.IsDocLinkedByFileNote(first.DocumentId) && DMDocument.IsDocLinkedByFileNote(second.DocumentId), screens.Dialogs);
                // linkedversionid comes back as an int, so each boxed value equals 1 when the
                // document is linked at version 1.
                Assert.Equal(new object[] { 1, 1 }, new[] { first, second }.Select(d => Db.Scalar("select linkedversionid from dm_documentlink where linkeddocumentid = @p0", d.DocumentId.ToInt())));
            }
        }

        /// <summary>Outlook cannot be started here: the business layer reports that.</summary>
        [Fact]
        public void Send_via_email_hands_the_ticked_documents_to_the_email_creation()
        {
            DMDocument doc = Docs.Add(LoggedIn.ToInt(), "to send");
            using (Screens screens = new Screens())
            {
                RunOnFound<SendViaEmailForm>(screens, doc.Title, "Send via email");

                // The dialog naming DMFile.SentNewEmail shows that the task got as far as the
                // e-mail creation.
                Assert.Contains("DMFile.SentNewEmail", screens.Dialogs);
            }
        }

        [Fact]
        public void Check_in_writes_its_audit_row()
        {
            DMDocument doc = Docs.Add(LoggedIn.ToInt(), "draft");
            string localFile = string.Empty;
            // The document is checked out first so that the check-in task has something to check
            // in.
            Assert.True(DocumentManager.Document_CheckOut(doc.DocumentId, Docs.Version1, LoggedIn, string.Empty, ref localFile, false));
            using (Screens screens = new Screens())
            {
                // Every dialog is a Form, so OK is pressed on every dialog the check-in shows.
                RunOnFound<Form>(screens, doc.Title, "Check in");
            }

            // Exactly one audit row with the check-in-replace-original activity must exist for
            // version 1.
            Assert.Equal(1L, Db.Scalar("select count(*) from dm_audittrail t join dm_audittype a on a.audittypeid = t.audittypeid " +
                "where t.documentid = @p0 and t.versionid = 1 and a.activity = @p1", doc.DocumentId.ToInt(), DMAuditTrail.Activity_Check_In_Replace_Original));
        }

        /// <summary>Searches the titles on the search screen, ticks what is found and clicks the task; a dialog of type T is answered with OK.</summary>
        private static void RunOnFound<T>(Screens screens, string titles, string task) where T : Form
        {
            DMFullTextSearchForm search = screens.Open<DMFullTextSearchForm>(new DMFullTextSearchFrameworkForm());
            Screens.Find<KMEditBox>(search).First(b => b.Name == "txtSearchText").Text = titles;
            Screens.Find<UIButton>(search).First(b => b.Name == "cmdSearch").PerformClick();
            // The grid is read only after Screens.Settle. An empty grid fails the test with the
            // dialogs seen.
            Screens.Settle();
            GridEX grid = Screens.Find<GridEX>(search).First(g => g.Name == "gridEX1");
            Assert.True(grid.RowCount > 0, screens.Dialogs);
            // Every row found is ticked, not only the documents this test added.
            grid.CheckAllRecords();
            // The callback is set after the search, so it answers only the dialogs the task opens.
            screens.BeforeClosingDialog = dialog =>
            {
                if (dialog is T) Screens.Find<Button>(dialog).First(b => b.Text == "OK").PerformClick();
            };
            screens.ClickTask(task);
        }
    }
}
