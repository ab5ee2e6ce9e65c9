using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Windows.Forms;
using VALNEVIK.CSSInterface;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.Intranet.API;
using VALNEVIK.KM.UI.CommonUI.Components;
using VALNEVIK.KM.UI.DMCentralPlugIn;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.PlugIn
{
    [Collection(DmCollection.Name)]
    public class MailMergeTests
    {
        /// <summary>
        /// Produce Labels of the Mail Centre for two contacts: the user chooses an intranet standard, a filing cabinet and
        /// the primary contact, steps through the pages and finishes; one document is filed and holds both contacts' details.
        /// </summary>
        [Fact]
        public void Produce_labels_files_one_document_with_each_contacts_name_salutation_and_address()
        {
            string standard = "Labels " + Db.Unique();
            int standardId = Db.Scalar<int>("insert into t_docs (vc_name, vc_filename) values (@p0, @p1) returning id", standard, standard + ".docx");
            WriteStandard(Path.Combine(Db.Scalar<string>("select keyvalue from configuration where keyname = 'IntranetDocumentStoreLocation'"), standard + ".docx"));
            int cabinet = Db.NewFilingCabinet("Mailings " + Db.Unique());
            string janeName = "Jane " + Db.Unique(), acmeName = "Acme " + Db.Unique();
            int jane = NewAddressee(janeName, "Dear Jane", "12 High Street");
            int acme = NewAddressee(acmeName, "Dear Sirs", "4 Harbour Road");
            string title = "Labels " + Db.Unique();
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
                        for (int page = 0; page < 5; page++)
                        {
                            Named<Button>(dialog, "btnWizardNext").PerformClick();
                        }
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
                new MailMergeWizard(new[] { jane, acme }, null, null, MergeType.ProduceLabels, true).ShowDialog();

                int documentId = Db.Scalar<int>("select documentid from dm_document where title = @p0 and contactid = @p1 and filingcabinetid = @p2 and standardid = @p3",
                    title, jane, cabinet, standardId);
                string merged = DocumentXml(Db.StoreFile(documentId, 1));
                foreach (string expected in new[] { janeName, "Dear Jane", "12 High Street", acmeName, "Dear Sirs", "4 Harbour Road" })
                {
                    Assert.True(merged.Contains(expected), expected + " is not in the merged document; " + screens.Dialogs);
                }
            }
        }

        private static int NewAddressee(string fullName, string salutation, string street)
        {
            int contact = Db.NewContact(fullName);
            Db.Scalar("update contact set salutation = @p1 where contactid = @p0", contact, salutation);
            Db.Scalar("insert into address (contactid, addresstypeid, isprimary, line1, town) select @p0, addresstypeid, true, @p1, 'Bristol' " +
                      "from addresstype where isprimary", contact, street);
            return contact;
        }

        private static T Named<T>(Control root, string name) where T : Control
        {
            return Screens.Find<T>(root).First(c => c.Name == name);
        }

        /// <summary>A Word document of the merge fields FullName, Salutation and Address, one a paragraph.</summary>
        private static void WriteStandard(string file)
        {
            string body = string.Concat(new[] { "FullName", "Salutation", "Address" }.Select(f =>
                "<w:p><w:fldSimple w:instr=\" MERGEFIELD " + f + " \"><w:r><w:t>" + f + "</w:t></w:r></w:fldSimple></w:p>"));
            using (ZipArchive zip = ZipFile.Open(file, ZipArchiveMode.Create))
            {
                Write(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">" +
                    "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/>" +
                    "<Override PartName=\"/word/document.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.wordprocessingml.document.main+xml\"/></Types>");
                Write(zip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" " +
                    "Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"word/document.xml\"/></Relationships>");
                Write(zip, "word/document.xml", "<w:document xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\"><w:body>" + body + "<w:sectPr/></w:body></w:document>");
            }
        }

        private static void Write(ZipArchive zip, string name, string content)
        {
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open()))
            {
                writer.Write(content);
            }
        }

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
