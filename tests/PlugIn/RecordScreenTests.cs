using System.Linq;
using System.Reflection;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.UI.CommonUI.Components;
using VALNEVIK.KM.UI.DMCentralPlugIn;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.PlugIn
{
    [Collection(DmCollection.Name)]
    public class RecordScreenTests
    {
        /// <summary>
        /// Opening an employee shows the plug-in's employee settings as a tab of the record screen, loaded with the
        /// employee's stored check-out location; the record screen's Save writes the changed location back.
        /// </summary>
        [Fact]
        public void Opening_an_employee_shows_its_document_settings_and_save_writes_them()
        {
            int employeeId = Db.NewEmployee("Record " + Db.Unique());
            Db.Scalar("insert into dm_employeesetting (employeeid, keyname, keyvalue) values (@p0, 'DMCheckoutLocation', '/tmp/stored')", employeeId);

            using (Screens screens = new Screens())
            {
                screens.Host.OpenEmployee(employeeId);
                Screens.Settle();
                DMEmployeeSettingForm form = Screens.Find<DMEmployeeSettingForm>(screens.Host.Window).SingleOrDefault();
                Assert.True(form != null, screens.Dialogs);
                KMEditBox location = (KMEditBox)typeof(DMEmployeeSettingForm).GetField("txtDefaultCheckOutLocation", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
                Assert.Equal("/tmp/stored", location.Text);

                location.Text = "/tmp/changed";
                screens.ClickTask("Save");

                Assert.Equal("/tmp/changed", Db.Scalar<string>("select keyvalue from dm_employeesetting where employeeid = @p0 and keyname = 'DMCheckoutLocation'", employeeId));
            }
        }
    }
}
