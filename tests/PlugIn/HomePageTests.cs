/*
 * Checks that each home page of the document plug-in lists a document the test has just put into
 * the state that page shows. Documents are set up through Docs, DocumentManager check-out or
 * ApprovalDetailTDSet. Each page is then opened through its framework form in a Screens scope, and
 * the screen's shown text is searched for the document title. Most tests go through AssertListed.
 * One test loads the Administration page with WinForms cross-thread checks switched on, and
 * another checks that Restore Default View resets a grid column's width.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using VALNEVIK.AF.Core.CommonControls;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.UI.DMCentralPlugIn;
using VALNEVIK.KM.UI.DMCentralPlugIn.Controls;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.PlugIn
{
    /// <summary>Each home page shows, in its default view, a document the test put in the state that view lists.</summary>
    [Collection(DmCollection.Name)]
    public class HomePageTests
    {
        private static readonly BePrimaryKey LoggedIn = new BePrimaryKey(1);

        [Fact]
        public void My_Documents_lists_a_document_awaiting_approval_that_the_employee_asked_for()
        {
            DMDocument doc = Docs.Add(LoggedIn.ToInt(), "please approve");
            BePrimaryKey approver = new BePrimaryKey(Db.NewEmployee("Approver " + Db.Unique()));
            // Version 1 is marked as awaiting approval by the new employee, due three days from
            // today. LoggedIn is passed in both later employee slots, which makes it a document
            // this employee asked to have approved.
            ApprovalDetailTDSet.SetApprovalDetails(doc.DocumentId, Docs.Version1, BePrimaryKey.NULL_PRIMARY_KEY, BePrimaryKey.NULL_PRIMARY_KEY,
                DocumentStatus.AwaitingApproval.DocumentStatusId, approver, string.Empty, LoggedIn, BePrimaryKey.NULL_PRIMARY_KEY,
                DateTime.Today.AddDays(3), doc.Title, LoggedIn);

            // Opened as Central opens the add-on's standard home page at login.
            IAddonStandardHomepage homePage = new MyDocumentsHomePage();
            // The page must grant permission before its MetaForm is opened.
            Assert.True(homePage.HasPermission);
            AssertListed<DMMyDocumentsHomePageForm>(homePage.MetaForm, doc.Title);
        }

        [Fact]
        public void Administration_lists_a_document_checked_out()
        {
            DMDocument doc = CheckedOutDocument();

            AssertListed<DMAdministrationHomePageForm>(new DMAdministrationHomePageFrameworkForm(), doc.Title);
        }

        [Fact]
        public void Administration_lists_a_document_created_today_among_all_outstanding_documents()
        {
            // A new document is neither complete nor older than today, so it counts among the
            // outstanding documents.
            DMDocument doc = Docs.Add(LoggedIn.ToInt(), "not complete yet");

            AssertListed<DMAdministrationHomePageForm>(new DMAdministrationHomePageFrameworkForm(), doc.Title);
        }

        /// <summary>Loaded on threads, as Central may ask, the page still touches its grids only on the screen's own thread.</summary>
        [Fact]
        public void Administration_loaded_on_threads_lists_its_documents_without_touching_a_grid_from_another_thread()
        {
            DMDocument doc = Docs.Add(LoggedIn.ToInt(), "loaded in the background " + Db.Unique());
            using (Screens screens = new Screens())
            {
                DMAdministrationHomePageControl page = Screens.Find<DMAdministrationHomePageControl>(
                    screens.Open<DMAdministrationHomePageForm>(new DMAdministrationHomePageFrameworkForm())).Single();
                VALNEVIKGrid[] grids = Screens.Find<VALNEVIKGrid>(page).ToArray();
                // Each grid's data source is captured before loading, so the loop below can tell
                // when every grid has been given a new one.
                object[] loaded = grids.Select(g => g.DataSource).ToArray();
                // With this flag set, WinForms throws when a control is touched from a thread
                // other than the one that created it. It is set back to false in finally.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    page.LoadData(false, true);
                    // The loop settles up to 50 times while any grid still holds the data source
                    // captured for it, matched by index n. For example, if grid 1 has new data but
                    // grid 0 does not, the loop keeps going. After 50 rounds it stops, and the
                    // assertion decides.
                    for (int i = 0; i < 50 && grids.Where((g, n) => g.DataSource == loaded[n]).Any(); i++)
                    {
                        Screens.Settle();
                    }
                    // One more settle lets work queued after the last grid update finish before
                    // the page is read.
                    Screens.Settle();
                }
                finally
                {
                    Control.CheckForIllegalCrossThreadCalls = false;
                }

                // The test passes only if the title is shown and no dialog was closed and no
                // exception was recorded; a cross-thread exception would show up here.
                Assert.True(Screens.Shown(page).Contains(doc.Title) && screens.ClosedDialogs.Count + screens.Exceptions.Count == 0, screens.Dialogs);
            }
        }

        [Fact]
        public void Mail_Centre_lists_a_complete_document_awaiting_dispatch_by_post()
        {
            // The document must be both complete and flagged to be sent by post for the Mail
            // Centre to list it.
            DMDocument doc = Docs.Add(LoggedIn.ToInt(), "send me", sendViaPost: true, status: DocumentStatus.Complete);

            AssertListed<DMMailCentreHomePageForm>(new DMMailCentreHomePageFrameworkForm(), doc.Title);
        }

        [Fact]
        public void My_Checked_Out_Documents_lists_a_document_the_employee_checked_out()
        {
            DMDocument doc = CheckedOutDocument();

            AssertListed<DMMyCheckedOutDocsHomePageForm>(new DMMyCheckedOutDocsHomePageFrameworkForm(), doc.Title);
        }

        [Fact]
        public void Analyse_Documents_Restore_Default_View_puts_back_the_default_grid_layout()
        {
            using (Screens screens = new Screens())
            {
                DMMainAreaForm page = screens.Open<DMMainAreaForm>(new DMMainFrameworkForm());
                Assert.True(page != null, "DMMainAreaForm did not open; " + screens.Dialogs);
                DataGridViewColumn column = Screens.Find<DataGridView>(page).Single().Columns[0];
                int defaultWidth = column.Width;
                // The column is widened by 100, so that, for example, a default width of 80
                // becomes 180 and should go back to 80 after the restore.
                column.Width = defaultWidth + 100;

                screens.ClickTask("Restore Default View");

                Assert.Equal(defaultWidth, column.Width);
            }
        }

        /// <summary>
        /// Adds a document and checks out its version 1 to LoggedIn, failing the test if the
        /// check-out is refused. The two pages that list checked-out documents use it.
        /// </summary>
        private static DMDocument CheckedOutDocument()
        {
            DMDocument doc = Docs.Add(LoggedIn.ToInt(), "being edited");
            string localFile = string.Empty;
            Assert.True(DocumentManager.Document_CheckOut(doc.DocumentId, Docs.Version1, LoggedIn, string.Empty, ref localFile, false));
            return doc;
        }

        /// <summary>
        /// Opens page T from the given framework form in a fresh Screens scope. The assertion
        /// fails, naming T and the recorded dialogs, if the page does not open or its shown text
        /// lacks the title.
        /// </summary>
        private static void AssertListed<T>(FrameworkForm frameworkForm, string title) where T : Control
        {
            using (Screens screens = new Screens())
            {
                T page = screens.Open<T>(frameworkForm);
                Assert.True(page != null, typeof(T).Name + " did not open; " + screens.Dialogs);
                Assert.True(Screens.Shown(page).Contains(title), title + " is not listed on " + typeof(T).Name + "; " + screens.Dialogs);
            }
        }
    }
}
