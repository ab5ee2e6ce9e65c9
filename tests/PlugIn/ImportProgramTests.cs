/*
 * Runs the import program's entry point for a new contact, answers its import window through the
 * Screens dialog hook, and checks that the contact now has exactly two documents in the new filing
 * cabinet whose version 1 store files hold the two texts in the order they were listed.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using VALNEVIK.KM.DM.Tests.Support;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.PlugIn
{
    [Collection(DmCollection.Name)]
    public class ImportProgramTests
    {
        /// <summary>Started as Cmd_ImportDocument starts it for a known contact; its window is answered as a user would.</summary>
        [Fact]
        public void Import_program_stores_each_picked_file_as_a_document_of_the_contact()
        {
            int contact = Db.NewContact("Importer " + Db.Unique());
            int cabinet = Db.NewFilingCabinet("Imports " + Db.Unique());
            string[] contents = { "first imported " + Db.Unique(), "second imported " + Db.Unique() };

            using (Screens screens = new Screens())
            {
                screens.BeforeClosingDialog = dialog =>
                {
                    // The hook sees every modal dialog the timer closes; any other dialog is
                    // closed unanswered.
                    if (!(dialog is KMShareIt.ImportForm)) return;
                    // Each text goes into a temp file of its own, so both list items are local.txt
                    // in separate folders.
                    Screens.Find<ListBox>(dialog).Single().Items.AddRange(contents.Select(c => Db.TempFile(c, ".txt")).ToArray());
                    Screens.Find<ComboBox>(dialog).First().SelectedValue = cabinet;
                    Screens.Find<Button>(dialog).Single(b => b.Text == "Import").PerformClick();
                };
                Assert.Equal(0, KMShareIt.Program.Main(new[] { "-C" + contact }));

                // Ordered by documentid so the array lines up with the order of contents.
                int[] documents = Db.Scalar<int[]>("select array_agg(documentid order by documentid) from dm_document where contactid = @p0 and filingcabinetid = @p1",
                    contact, cabinet);
                Assert.True(documents != null && documents.Length == 2, screens.Dialogs);
                Assert.Equal(contents, documents.Select(d => File.ReadAllText(Db.StoreFile(d, 1))).ToArray());
            }
        }
    }
}
