/*
 * Drives the global settings screen as a user would. One test answers the host's Find Employee
 * dialog with a new employee's id and checks the name shown in the ebEmployee box. The other picks
 * the next default e-mail document type with the keyboard and switches tab so the page saves, then
 * reads the configuration row back. The stored value is read first and written back in a finally
 * block, so the shared setting survives a failure.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX.EditControls;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.UI.CommonUI.Components;
using VALNEVIK.KM.UI.DMCentralPlugIn;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.PlugIn
{
    [Collection(DmCollection.Name)]
    public class GlobalSettingsScreenTests
    {
        /// <summary>The Employee Settings page picks its employee with the host's find dialog and shows the name found.</summary>
        [Fact]
        public void Employee_settings_show_the_name_of_the_employee_found()
        {
            string name = "Partner " + Db.Unique();
            int employee = Db.NewEmployee(name);

            using (Screens screens = new Screens())
            {
                // The callback is set before the screen opens, and it answers only the Find
                // Employee dialog, with the new employee's id.
                screens.BeforeClosingDialog = dialog =>
                {
                    if (dialog.Text == "Find Employee")
                    {
                        Screens.Find<NumericUpDown>(dialog).Single().Text = employee.ToString();
                        dialog.DialogResult = DialogResult.OK;
                    }
                };
                DMGlobalSettingsForm screen = screens.Open<DMGlobalSettingsForm>(new DMGlobalSettingsFrameworkForm());
                Assert.True(screen != null, screens.Dialogs);
                EditBox employeeBox = Screens.Find<EditBox>(screen).Single(b => b.Name == "ebEmployee");

                // OnButtonClick is not public, so reflection calls it with EventArgs.Empty in
                // place of a click on the box's button, which opens the find dialog.
                typeof(EditBox).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(employeeBox, new object[] { EventArgs.Empty });

                Assert.True(name == employeeBox.Text, employeeBox.Text + " is shown; " + screens.Dialogs);
            }
        }

        /// <summary>The e-mail settings page saves, as it is left, the default e-mail document type a user picks with Down and Return.</summary>
        [Fact]
        public void Email_settings_save_the_document_type_picked_with_down_and_return()
        {
            // The current value is kept so the finally block can write it back whatever the test
            // changes.
            string saved = Db.Scalar<string>("select keyvalue from dm_configuration where keyname = 'DEFAULT_EMAIL_DOCTYPE'");
            try
            {
                using (Screens screens = new Screens())
                {
                    DMGlobalSettingsForm screen = screens.Open<DMGlobalSettingsForm>(new DMGlobalSettingsFrameworkForm());
                    TabControl pages = Screens.Find<KMTabControl>(screen).First(t => t.Name == "tcGlobalSettings");
                    ClickTab(pages, "Email settings");
                    UIComboBox types = Screens.Find<UIComboBox>(screen).Single(c => c.Name == "cbDefaultEmailDocumentType");
                    // Down should move to the item after the current one; for example,
                    // SelectedIndex 2 gives Items[3]. If the current item is the last, this index
                    // is out of range and the test fails here.
                    string next = types.Items[types.SelectedIndex + 1].Value.ToString();

                    // Clicking inside the combo box sends the key presses below to it.
                    Screens.Click(types, types.ClientRectangle);
                    Screens.Press("Down Return");
                    // Leaving the page should save it, so the value is then read straight from
                    // dm_configuration.
                    ClickTab(pages, "Document locations");

                    Assert.True(next == Db.Scalar<string>("select keyvalue from dm_configuration where keyname = 'DEFAULT_EMAIL_DOCTYPE'"), screens.Dialogs);
                }
            }
            finally
            {
                Db.Scalar("update dm_configuration set keyvalue = @p0 where keyname = 'DEFAULT_EMAIL_DOCTYPE'", saved);
            }
        }

        private static void ClickTab(TabControl tabs, string text)
        {
            // The tab is found by its caption and clicked inside its tab rectangle. A caption that
            // is not there gives index -1, which GetTabRect throws on.
            Screens.Click(tabs, tabs.GetTabRect(tabs.TabPages.Cast<TabPage>().ToList().FindIndex(p => p.Text == text)));
        }
    }
}
