using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using VALNEVIK.CSS;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.Lib.Core;
using VALNEVIK.KM.UI.DMCentralPlugIn;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.PlugIn
{
    [Collection(DmCollection.Name)]
    public class DocVersionScreenTests
    {
        private static readonly BePrimaryKey LoggedIn = new BePrimaryKey(1);

        /// <summary>
        /// A double-click opens the version of the row in its default mode: a Word document's default ('E') opens it
        /// for editing, so that version is checked out to the employee.
        /// </summary>
        [Fact]
        public void Version_screen_lists_both_versions_and_a_double_click_opens_the_version_of_the_row()
        {
            string firstText = "version one " + Db.Unique();
            DMDocument doc = Docs.Add(LoggedIn.ToInt(), firstText);
            string localFile = string.Empty;
            Assert.True(DocumentManager.Document_CheckOut(doc.DocumentId, Docs.Version1, LoggedIn, string.Empty, ref localFile, false));
            File.WriteAllText(localFile, "version two");
            Assert.True(DocumentManager.Document_CheckIn_AsNewVersion(doc.DocumentId, Docs.Version1, LoggedIn, LoggedIn, localFile));

            using (Screens screens = new Screens())
            {
                DMDocVersionForm screen = screens.Open<DMDocVersionForm>(new DMDocVersionFrameworkForm(doc.DocumentId));
                Assert.True(screen != null, screens.Dialogs);
                GridEX grid = Screens.Find<GridEX>(screen).Single();
                Assert.Equal(new[] { 2, 1 }, grid.GetRows().Select(r => Convert.ToInt32(r.Cells["VersionId"].Value)));

                DoubleClick(grid, 1);
                Screens.Settle();

                DocumentVersionInfo info = DocumentManager.Document_GetCheckOutInfo(doc.DocumentId, Docs.Version1);
                Assert.True(info.GetCheckedOutStatus(LoggedIn) == DocumentVersionInfo.CheckedOutStatus.CheckedOutBySameEmployee, screens.Dialogs);
                Assert.Equal(firstText, File.ReadAllText(info.CheckedOutLocation));
            }
        }

        /// <summary>New version asks for the New Version task: the Versions task that lists the versions is not enough.</summary>
        [Fact]
        public void New_version_is_refused_to_an_employee_who_may_only_list_the_versions()
        {
            DMDocument doc = Docs.Add(LoggedIn.ToInt(), "versions only " + Db.Unique());
            int clerk = Db.NewEmployee("Clerk " + Db.Unique());
            int group = Db.NewSecurityGroup("Version readers " + Db.Unique());
            Db.AddToGroup(clerk, group);
            Db.GrantTask(group, "#Contact #Versions");

            using (Screens screens = new Screens())
            {
                DMDocVersionForm screen = screens.Open<DMDocVersionForm>(new DMDocVersionFrameworkForm(doc.DocumentId));
                Assert.True(screen != null, screens.Dialogs);
                LoginInfo admin = CssContext.Instance.CurrentLogin;
                CssContext.Instance.CurrentLogin = new LoginInfo { EmployeeId = clerk, UserName = "clerk", ConnectionKey = admin.ConnectionKey, ConnectionString = admin.ConnectionString };
                try
                {
                    screens.ClickTask("New version");
                }
                finally
                {
                    CssContext.Instance.CurrentLogin = admin;
                }

                Assert.True(screens.ClosedDialogs.Count == 1 && screens.ClosedDialogs[0].Contains("You do not have access"), screens.Dialogs);
            }
        }

        /// <summary>What a user's double-click on a row does: the first click makes a cell of it current, then the grid gets the double-click.</summary>
        private static void DoubleClick(DataGridView grid, int rowIndex)
        {
            int column = grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index;
            grid.CurrentCell = grid.Rows[rowIndex].Cells[column];
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, rowIndex) });
        }
    }
}
