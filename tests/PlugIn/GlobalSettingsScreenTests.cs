using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using VALNEVIK.KM.DM.Tests.Support;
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

                typeof(EditBox).GetMethod("OnButtonClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(employeeBox, new object[] { EventArgs.Empty });

                Assert.True(name == employeeBox.Text, employeeBox.Text + " is shown; " + screens.Dialogs);
            }
        }
    }
}
