using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.UI.DMCentralPlugIn;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.PlugIn
{
    [Collection(DmCollection.Name)]
    public class MigrationScreenTests
    {
        /// <summary>
        /// Name parts picked with the mouse in the contact name mapping's row for new records: each shows in the row, leaving
        /// the row adds it, OK keeps the last one, and the rule finds the contact by the name of its folder.
        /// </summary>
        [Fact]
        public void Contact_name_mapping_keeps_name_items_picked_with_the_mouse_in_the_new_row()
        {
            string surname = "Quill" + Db.Unique(), firstName = "Zelda" + Db.Unique();
            int contact = Db.NewContact(firstName + " " + surname);
            Db.Scalar("update contact set fname = @p1, lname = @p2 where contactid = @p0", contact, firstName, surname);
            FolderContactNameMappingTDSet mapping = new FolderContactNameMappingTDSet();
            mapping.Mapping.Rows.Add(null, "<Surname>", 1);
            using (Screens screens = new Screens())
            using (DocMigrateContactNameMappingForm form = new DocMigrateContactNameMappingForm())
            {
                form.InitData("Client", 1, mapping);
                form.Show();
                Screens.Settle();
                GridEX grid = Screens.Find<GridEX>(form).Single();
                int column = grid.Columns["NameItem"].Index;

                Pick(grid, column, "<comma>");
                Assert.Equal("<comma>", grid.Rows[grid.NewRowIndex].Cells[column].FormattedValue);
                Screens.Click(grid, grid.GetCellDisplayRectangle(grid.Columns["Order"].Index, 0, false));
                Pick(grid, column, "<First Name>");
                Button ok = Screens.Find<Button>(form).First(b => b.Text.Contains("OK"));
                Screens.Click(ok, ok.ClientRectangle);

                Assert.True(form.DialogResult == DialogResult.OK, screens.Dialogs);
                Assert.Equal(new[] { "<Surname>", "<comma>", "<First Name>" }, form.FolderContactNameMappingSet.GetSortedRuleItems().Select(r => r.NameItem));
                Assert.Equal(contact, form.FolderContactNameMappingSet.GetContactIdByRule(surname + "," + firstName).ToInt());
            }
        }

        /// <summary>Clicks the name item cell of the row for new records, then the item of the drop-down that opens.</summary>
        private static void Pick(GridEX grid, int column, string text)
        {
            Screens.Click(grid, grid.GetCellDisplayRectangle(column, grid.NewRowIndex, false));
            ComboBox combo = Screens.Find<ComboBox>(grid).Single();
            Screens.Click(combo, new Rectangle(0, combo.Height + combo.ItemHeight * combo.FindStringExact(text), combo.Width, combo.ItemHeight));
        }
    }
}
