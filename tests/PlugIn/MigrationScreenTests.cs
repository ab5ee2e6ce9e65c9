using System;
using System.Linq;
using System.Reflection;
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
        /// <summary>A name part picked in the grid's row for new records is added when the row is left, and OK keeps it.</summary>
        [Fact]
        public void Contact_name_mapping_adds_a_name_item_picked_in_the_new_row()
        {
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
                Pick(grid, grid.NewRowIndex, column, "<First Name>");

                grid.CurrentCell = grid.Rows[0].Cells[column];
                Screens.Settle();
                Assert.True(form.FolderContactNameMappingSet.Mapping.Count == 2, screens.Dialogs);

                Pick(grid, grid.NewRowIndex, column, "<comma>");
                Screens.Find<Button>(form).First(b => b.Text.Contains("OK")).Focus();
                Screens.Find<Button>(form).First(b => b.Text.Contains("OK")).PerformClick();

                Assert.True(form.DialogResult == DialogResult.OK, screens.Dialogs);
                Assert.Equal(new[] { "<Surname>", "<First Name>", "<comma>" },
                    form.FolderContactNameMappingSet.GetSortedRuleItems().Select(r => r.NameItem));
            }
        }

        /// <summary>What a user's pick does: a click on the cell opens its drop-down, the user commits an item of it.</summary>
        private static void Pick(GridEX grid, int rowIndex, int column, string text)
        {
            grid.CurrentCell = grid.Rows[rowIndex].Cells[column];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, rowIndex) });
            ComboBox combo = Screens.Find<ComboBox>(grid).Single();
            combo.SelectedIndex = combo.FindStringExact(text);
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(combo, new object[] { EventArgs.Empty });
            Screens.Settle();
        }
    }
}
