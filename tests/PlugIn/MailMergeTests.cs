/*
 * Drives MailMergeWizard modally, with all of its input given from the Screens hook that runs just
 * before the timer closes each modal dialog. The labels test makes two addressees with salutations
 * and primary addresses, walks the wizard to Finish, and answers the Find Contact dialog with the
 * first contact's id. It then unzips the filed document to look for each detail. The e-mail test
 * reads the wizard's validation error through reflection and counts the dialogs closed after a
 * template is chosen.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.Intranet.API;
using VALNEVIK.KM.UI.CommonUI.Common;
using VALNEVIK.KM.UI.CommonUI.Components;
using VALNEVIK.KM.UI.DMCentralPlugIn;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.PlugIn
{
    [Collection(DmCollection.Name)]
    public class MailMergeTests
    {
        /// <summary>
        /// Produce Labels of the Mail Centre for two contacts: the user chooses the shipped standard letter, a filing cabinet and
        /// the primary contact, steps through the pages and finishes; one document is filed and holds both contacts' details.
        /// </summary>
        [Fact]
        public void Produce_labels_files_one_document_with_each_contacts_name_salutation_and_address()
        {
            string standard = "Standard Letter";
            // The shipped standard must already be a row of t_docs; its id is needed to find the
            // filed document afterwards.
            int standardId = Db.Scalar<int>("select id from t_docs where vc_name = @p0", standard);
            int cabinet = Db.NewFilingCabinet("Mailings " + Db.Unique());
            string janeName = "Jane " + Db.Unique(), acmeName = "Acme " + Db.Unique();
            int jane = NewAddressee(janeName, "Dear Jane", "12 High Street");
            int acme = NewAddressee(acmeName, "Dear Sirs", "4 Harbour Road");
            string title = "Labels " + Db.Unique();
            // Set on the first tick that finds the wizard, so the wizard is driven once; any later
            // tick that sees it again just closes it.
            bool finishing = false;

            using (Screens screens = new Screens())
            {
                screens.BeforeClosingDialog = dialog =>
                {
                    if (dialog is MailMergeWizard && !finishing)
                    {
                        finishing = true;
                        DocumentStandardUserControl standards = Screens.Find<DocumentStandardUserControl>(dialog).First(c => c.Name == "documentStandardUserControl");
                        standards.cmbStandards.SelectedItem = standard;
                        Named<KMEditBox>(dialog, "tbTitle").Text = title;
                        Named<ComboBox>(dialog, "cmbFilingCabinet").SelectedValue = cabinet;
                        // Next is clicked five times from the page where title, cabinet and
                        // standard were set; this count must match the wizard's pages before the
                        // primary contact button.
                        for (int page = 0; page < 5; page++)
                        {
                            Named<Button>(dialog, "btnWizardNext").PerformClick();
                        }
                        // The first button inside the primary contact box opens the Find Contact
                        // dialog in a modal loop of its own, inside this handler; the second timer
                        // of Screens closes it through the else branch below.
                        Screens.Find<Button>(Named<KMEditBox>(dialog, "tbPrimaryContact")).First().PerformClick();
                        Named<Button>(dialog, "btnWizardFinish").PerformClick();
                    }
                    else if (dialog.Text == "Find Contact")
                    {
                        // The host's find dialog asks for the primary contact's id; the user types it and clicks OK.
                        Screens.Find<NumericUpDown>(dialog).First().Text = jane.ToString();
                        dialog.AcceptButton.PerformClick();
                    }
                };
                // ShowDialog blocks until the hook has clicked Finish and the timer's Close ends
                // the wizard; both contact ids are passed, but only the first is primary.
                new MailMergeWizard(new[] { jane, acme }, null, null, MergeType.ProduceLabels, true).ShowDialog();

                // Title, primary contact, new cabinet and standard together pick out the one
                // document this run filed.
                int documentId = Db.Scalar<int>("select documentid from dm_document where title = @p0 and contactid = @p1 and filingcabinetid = @p2 and standardid = @p3",
                    title, jane, cabinet, standardId);
                // Version 1's store file is opened as a .docx zip, and its main XML part is
                // searched as plain text.
                string merged = DocumentXml(Db.StoreFile(documentId, 1));
                foreach (string expected in new[] { janeName, "Dear Jane", "12 High Street", acmeName, "Dear Sirs", "4 Harbour Road" })
                {
                    Assert.True(merged.Contains(expected), expected + " is not in the merged document; " + screens.Dialogs);
                }
            }
        }

        /// <summary>
        /// E-mail output: with no template chosen the welcome page asks for one; with a template, a contact without an e-mail
        /// address is named in one warning, with no empty message after it.
        /// </summary>
        [Fact]
        public void Email_output_asks_for_a_template_then_names_the_contacts_without_an_email_address()
        {
            // No e-mail address is given, so the contact's email column is NULL.
            int contact = Db.NewContact("Unreachable " + Db.Unique());
            // Null until the wizard has been driven, then it holds the error text read from it.
            string askedFor = null;
            int dialogsBefore = 0;

            using (Screens screens = new Screens())
            {
                // An empty Newsletter.oft in the user's Microsoft Templates folder, so the
                // template control has an entry to pick.
                string templates = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Microsoft", "Templates");
                Directory.CreateDirectory(templates);
                File.WriteAllText(Path.Combine(templates, "Newsletter.oft"), string.Empty);
                screens.BeforeClosingDialog = dialog =>
                {
                    if (dialog is MailMergeWizard && askedFor == null)
                    {
                        // The first Next runs without a template, which sets an error on the
                        // template control.
                        Named<RadioButton>(dialog, "optEmail").Checked = true;
                        Named<Button>(dialog, "btnWizardNext").PerformClick();
                        EmailTemplatesBrowseControl template = Screens.Find<EmailTemplatesBrowseControl>(dialog).Single();
                        // The error text sits in KMBaseForm's private _errorProvider, read through
                        // reflection for the template control.
                        askedFor = ((ErrorProvider)typeof(KMBaseForm).GetField("_errorProvider", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).GetError(template);
                        // Taken before the second Next, so the assertion counts only dialogs that
                        // came after a template was chosen.
                        dialogsBefore = screens.ClosedDialogs.Count;
                        template.SelectedIndex = 1;
                        Named<Button>(dialog, "btnWizardNext").PerformClick();
                    }
                };
                new MailMergeWizard(new[] { contact }, null, null, MergeType.ProduceLabels, true).ShowDialog();

                Assert.Equal("Please select an email template.", askedFor);
                // Exactly one more dialog: a second closed dialog, such as an empty message, makes
                // the count dialogsBefore + 2 and fails.
                Assert.True(screens.ClosedDialogs.Count == dialogsBefore + 1 && screens.ClosedDialogs[dialogsBefore].Contains("These contacts have no valid"), screens.Dialogs);
            }
        }

        /// <summary>
        /// Adds an address row for each address type marked isprimary, with town Bristol; if no
        /// such type exists, the contact gets no address.
        /// </summary>
        private static int NewAddressee(string fullName, string salutation, string street)
        {
            int contact = Db.NewContact(fullName);
            Db.Scalar("update contact set salutation = @p1 where contactid = @p0", contact, salutation);
            Db.Scalar("insert into address (contactid, addresstypeid, isprimary, line1, town) select @p0, addresstypeid, true, @p1, 'Bristol' " +
                      "from addresstype where isprimary", contact, street);
            return contact;
        }

        /// <summary>
        /// Depth-first search through Screens.Find; First throws if no control of that type has the
        /// name.
        /// </summary>
        private static T Named<T>(Control root, string name) where T : Control
        {
            return Screens.Find<T>(root).First(c => c.Name == name);
        }

        /// <summary>
        /// Reads the docx main part, word/document.xml, as one string.
        /// </summary>
        private static string DocumentXml(string docx)
        {
            using (ZipArchive zip = ZipFile.OpenRead(docx))
            using (StreamReader reader = new StreamReader(zip.GetEntry("word/document.xml").Open()))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
