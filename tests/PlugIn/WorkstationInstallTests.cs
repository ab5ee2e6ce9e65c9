using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.UI.DMCentralPlugIn;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.PlugIn
{
    [Collection(DmCollection.Name)]
    public class WorkstationInstallTests
    {
        /// <summary>
        /// With the values dm.sh's setup installs, the search screen finds the workstation installed and the business
        /// layer reads the login's connection from Lookup.xml in Central's deploy folder.
        /// </summary>
        [Fact]
        public void Search_screen_finds_the_workstation_and_the_connection_of_the_deploy_folder()
        {
            using (Screens screens = new Screens())
            {
                Assert.NotNull(screens.Open<DMFullTextSearchForm>(new DMFullTextSearchFrameworkForm()));
                Assert.True(screens.ClosedDialogs.Count == 0, screens.Dialogs);
                Assert.Equal(DmFixture.ConnectionString, Central.Instance.CurrentDbConnection);
            }
        }
    }
}
