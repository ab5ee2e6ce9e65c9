/*
 * Logs in with the dm.settings file next to the test assembly, then raises the applet's log-in and
 * log-out. While logged in, no DM licence is held, the DM.Misc Exists event has a handler that
 * leaves DMExists unset, and the plug-in adds no menus or toolbar buttons. After log-out the
 * handler is gone.
 */
using System.IO;
using VALNEVIK.CSS;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.UI.DMCentralPlugIn;
using VALNEVIK.KM.UI.DMCentralPlugIn.Classes;
using VALNEVIK.KM.DM.Tests.Support;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.PlugIn
{
    [Collection(DmCollection.Name)]
    public class AppletTests
    {
        [Fact]
        public void LogIn_and_LogOut_hold_no_seat_and_the_Exists_event_answers_only_while_logged_in()
        {
            DMExample.Program.LogIn(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "dm.settings"));
            DMApplet applet = new DMApplet();

            applet.RaiseLogIn();
            Assert.False(LicenceController.IsDmLicenceAcquired);
            Assert.True(CSSFormEventHandler.Instance.HasHandlers("DM.Misc", "Exists"));
            FrameworkEventArgs args = new FrameworkEventArgs();
            CSSFormEventHandler.Instance.RaiseEvent("DM.Misc", "Exists", this, args);
            Assert.False(args.PropertyBag.Contains("DMExists"));
            Assert.Empty(new DMMenus().Items);
            Assert.Empty(new DMToolBarButtons().Items);

            applet.RaiseLogOut();
            Assert.False(CSSFormEventHandler.Instance.HasHandlers("DM.Misc", "Exists"));
        }
    }
}
