/*
 * Opens each framework form of the plug-in in its own Screens host and collects the failures
 * instead of stopping at the first. Each entry pairs the expected screen type with a factory,
 * which runs only inside the loop after that iteration's host exists. A form fails if registering
 * it throws, if the host records an exception, or if no screen of the expected type appears.
 * Failures on disposal are collected too, and one assertion lists them all.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.UI.DMCentralPlugIn;
using VALNEVIK.KM.UI.DMCentralPlugIn.FormsFactory;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.PlugIn
{
    [Collection(DmCollection.Name)]
    public class FrameworkFormTests
    {
        /// <summary>
        /// Each framework form of the plug-in, registered on the host, opens the screen it names without an exception
        /// (a message box a screen shows on opening, e.g. about the workstation not installed, is closed).
        /// </summary>
        [Fact]
        public void Every_framework_form_opens_its_screen_through_the_host()
        {
            // The screens that need a document all share this one.
            DMDocument doc = Docs.Add(1, "opened by every screen");
            var forms = new List<KeyValuePair<Type, Func<FrameworkForm>>>
            {
                Screen<DMMyDocumentsHomePageForm>(() => new DMMyDocumentsHomePageFrameworkForm()),
                Screen<DMAdministrationHomePageForm>(() => new DMAdministrationHomePageFrameworkForm()),
                Screen<DMMailCentreHomePageForm>(() => new DMMailCentreHomePageFrameworkForm()),
                Screen<DMMyCheckedOutDocsHomePageForm>(() => new DMMyCheckedOutDocsHomePageFrameworkForm()),
                Screen<DMMainAreaForm>(() => new DMMainFrameworkForm()),
                Screen<DMDocVersionForm>(() => new DMDocVersionFrameworkForm(doc.DocumentId)),
                Screen<DMDocFollowUpTaskListForm>(() => new DMDocFollowUpTaskListFrameworkForm(doc.DocumentId, Docs.Version1, doc.Title)),
                Screen<DMFileNoteForm>(() => new DMFileNoteFrameworkForm(doc.DocumentId)),
                Screen<DMFilingCabinetForm>(() => new DMFilingCabinetAdminFrameworkForm()),
                Screen<DMGlobalSettingsForm>(() => new DMGlobalSettingsFrameworkForm()),
                Screen<DMDocumentMigrationForm>(() => new DMDocumentMigrationFrameworkForm()),
                Screen<DMFullTextSearchForm>(() => new DMFullTextSearchFrameworkForm()),
                Screen<frmIntranet>(() => new IntranetFrameworkForm())
            };
            List<string> failures = new List<string>();

            foreach (KeyValuePair<Type, Func<FrameworkForm>> form in forms)
            {
                // A new host for each form keeps one screen's state and recorded exceptions out of
                // the next form's check.
                Screens screens = new Screens();
                try
                {
                    // Register may throw, so the exception is stored with those the host recorded
                    // and one check covers both.
                    screens.Host.Register(form.Value());
                    Screens.Settle();
                }
                catch (Exception ex)
                {
                    screens.Exceptions.Add(ex);
                }
                // The type must match exactly, so a screen of a derived type would not count.
                if (screens.Exceptions.Count > 0 || !screens.Host.Screens.Any(s => s.GetType() == form.Key))
                {
                    // The message names the screen, the dialogs seen and only the first exception.
                    failures.Add(form.Key.Name + ": " + screens.Dialogs + (screens.Exceptions.Count > 0 ? Environment.NewLine + screens.Exceptions[0] : string.Empty));
                }
                // Dispose is guarded on its own so that a failing close is reported and the loop
                // goes on to the next form.
                try
                {
                    screens.Dispose();
                }
                catch (Exception ex)
                {
                    failures.Add(form.Key.Name + ": closing the host window threw " + ex);
                }
            }

            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures));
        }

        /// <summary>
        /// T only supplies typeof(T), the screen type that the host must hold after the form is
        /// registered.
        /// </summary>
        private static KeyValuePair<Type, Func<FrameworkForm>> Screen<T>(Func<FrameworkForm> frameworkForm)
        {
            return new KeyValuePair<Type, Func<FrameworkForm>>(typeof(T), frameworkForm);
        }
    }
}
