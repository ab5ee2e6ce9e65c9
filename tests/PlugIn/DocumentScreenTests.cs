/*
 * Opens three DM screens on data made for each test and checks the text they show. The follow-up
 * list and the file note screen are opened for a document or note created first. Each test looks
 * for its subject or title among the strings Screens.Shown collects. The mail merge wizard is
 * shown modally, and its text is captured in the BeforeClosingDialog callback because the wizard
 * has closed by the time ShowDialog returns.
 */
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.Lib.Core.Util;
using VALNEVIK.KM.UI.DMCentralPlugIn;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.PlugIn
{
    [Collection(DmCollection.Name)]
    public class DocumentScreenTests
    {
        /// <summary>
        /// Key 1 is the employee the screens act for and the author of the documents added here.
        /// </summary>
        private static readonly BePrimaryKey LoggedIn = new BePrimaryKey(1);

        [Fact]
        public void Follow_up_task_list_shows_the_task_linked_to_the_document()
        {
            int contact = Db.NewContact("Client " + Db.Unique());
            DMDocument doc = Docs.Add(LoggedIn.ToInt(), "to follow up", contact);
            string subject = "Call back " + Db.Unique();
            // The task row is inserted for employee 1 with a unique subject, and its new id comes
            // from the returning clause.
            int task = Db.Scalar<int>("insert into activityaction (contactid, employeeid, subject) values (@p0, 1, @p1) returning activityactionid",
                contact, subject);
            // The task is linked to version 1, the version the screen below is opened for.
            BOFollowUpTask.AddFollowUpDocLinkInfo(new BePrimaryKey(task), doc.DocumentId, Docs.Version1);

            using (Screens screens = new Screens())
            {
                DMDocFollowUpTaskListForm screen = screens.Open<DMDocFollowUpTaskListForm>(
                    new DMDocFollowUpTaskListFrameworkForm(doc.DocumentId, Docs.Version1, doc.Title));

                Assert.True(screen != null, screens.Dialogs);
                Assert.True(Screens.Shown(screen).Contains(subject), subject + " is not listed; " + screens.Dialogs);
            }
        }

        [Fact]
        public void File_note_screen_shows_the_subject_of_the_file_note()
        {
            DMDocument note = new DMDocument();
            note.Title = "Phone call " + Db.Unique();
            note.FilingCabinetId = new BePrimaryKey(Db.NewFilingCabinet("Notes " + Db.Unique()));
            note.CentralContactId = new BePrimaryKey(Db.NewContact("Caller " + Db.Unique()));
            // The 'File Note' document type is looked up by its description.
            note.DocumentTypeId = new BePrimaryKey(Db.Scalar<int>("select documenttypeid from dm_documenttype where description = 'File Note'"));
            // Any problems come back in the ErrorCollection, and their messages appear in the
            // assertion if the count is not 0.
            ErrorCollection errors = note.AddNewFileNoteDocumentToDB(LoggedIn, LoggedIn, null, false, null, false);
            Assert.True(errors.Count == 0, errors.GetAllErrorMessageString());

            using (Screens screens = new Screens())
            {
                // OpenFileNote opens the screen through the host rather than through screens.Open,
                // so the screen is then looked up among the host's screens, taking the last one of
                // that type.
                DMFileNoteForm.OpenFileNote(note.FileNoteHeaderId, note.DocumentId, false);
                Screens.Settle();
                DMFileNoteForm screen = screens.Host.Screens.OfType<DMFileNoteForm>().LastOrDefault();

                Assert.True(screen != null, screens.Dialogs);
                Assert.True(Screens.Shown(screen).Contains(note.Title), note.Title + " is not shown; " + screens.Dialogs);
            }
        }

        /// <summary>Opened as the contacts sidebar's Mail Merge Wizard task opens it, for the ticked contacts.</summary>
        [Fact]
        public void Mail_merge_wizard_offers_the_filing_cabinets_of_the_database()
        {
            string cabinet = "Mailings " + Db.Unique();
            Db.NewFilingCabinet(cabinet);
            int contact = Db.NewContact("Recipient " + Db.Unique());
            List<string> shown = null;

            using (Screens screens = new Screens())
            {
                // Shown is captured here because the wizard's text can be read only while it is
                // still open.
                screens.BeforeClosingDialog = dialog => { if (dialog is MailMergeWizard) shown = Screens.Shown(dialog); };
                // One contact, a new report info and the contact merge type are given, as the
                // contacts sidebar's task opens the wizard.
                MailMergeWizard wizard = new MailMergeWizard(new[] { contact }, null, new MailMergeReportInfo(), MergeType.ContactMailMergeWizard, false);
                wizard.ShowDialog();

                Assert.True(shown != null, "The wizard did not open; " + screens.Dialogs);
                Assert.True(shown.Contains(cabinet), cabinet + " is not offered; " + screens.Dialogs);
            }
        }
    }
}
