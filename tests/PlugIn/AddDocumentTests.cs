/*
 * Drives the search screen's Add Letter task through the user interface and then checks the
 * database. AddLetter opens the screen, clicks the task and answers dialogs in a
 * BeforeClosingDialog callback. The New Document dialog gets the title and a new cabinet, and the
 * Find Contact dialog gets the contact id unless it is 0. The tests then look up the document by
 * title alone.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.UI.DMCentralPlugIn;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.PlugIn
{
    /// <summary>The search screen's sidebar task "Add Letter", which gives no contact: the contact is picked in the host's find dialog.</summary>
    [Collection(DmCollection.Name)]
    public class AddDocumentTests
    {
        [Fact]
        public void Add_letter_stores_the_picked_contact_and_a_file_made_for_Word()
        {
            int contact = Db.NewContact("Addressee " + Db.Unique());
            string title = "Letter " + Db.Unique();

            using (Screens screens = new Screens())
            {
                AddLetter(screens, title, contact);
                int documentId = Db.Scalar<int>("select documentid from dm_document where title = @p0", title);
                DMDocument doc = new DMDocument(new BePrimaryKey(documentId));
                Assert.Equal(contact, doc.CentralContactId.ToInt());
                string storeFile = Db.StoreFile(documentId, 1);
                // The file stored for version 1 must exist and end in .docx. The failure message
                // carries the path and the dialogs seen.
                Assert.True(File.Exists(storeFile) && Path.GetExtension(storeFile) == ".docx", storeFile + "; " + screens.Dialogs);
            }
        }

        [Fact]
        public void Add_letter_without_a_contact_says_so_and_stores_nothing()
        {
            string title = "Letter " + Db.Unique();

            using (Screens screens = new Screens())
            {
                AddLetter(screens, title, 0);
                // The Find Contact dialog was left unanswered, so the task must show this message
                // and add no document.
                Assert.True(screens.ClosedDialogs.Any(d => d.Contains("Please choose a contact")), screens.Dialogs);
                Assert.Equal(0L, Db.Scalar<long>("select count(*) from dm_document where title = @p0", title));
            }
        }

        /// <summary>Clicks "Add Letter" on the search screen, fills in the new document's title and a new filing cabinet,
        /// and answers the find dialog with the contact (0: the find dialog is cancelled).</summary>
        private static void AddLetter(Screens screens, string title, int contact)
        {
            // A new cabinet for each call gives the New Document combo box a value to select.
            int cabinet = Db.NewFilingCabinet("Letters " + Db.Unique());
            // The callback is set before the screen opens because the dialogs appear during
            // ClickTask.
            screens.BeforeClosingDialog = dialog =>
            {
                if (dialog.Text == "New Document")
                {
                    Screens.Find<TextBox>(dialog).Single().Text = title;
                    Screens.Find<ComboBox>(dialog).Single().SelectedValue = cabinet;
                    dialog.DialogResult = DialogResult.OK;
                }
                else if (dialog.Text == "Find Contact" && contact > 0)
                {
                    Screens.Find<NumericUpDown>(dialog).Single().Text = contact.ToString();
                    dialog.DialogResult = DialogResult.OK;
                }
            };
            // A null screen fails the test with the dialogs seen so far.
            Assert.True(screens.Open<DMFullTextSearchForm>(new DMFullTextSearchFrameworkForm()) != null, screens.Dialogs);
            screens.ClickTask("Add Letter");
        }
    }
}
