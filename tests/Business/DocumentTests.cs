/*
 * Exercises the document business objects against the database. Each test creates its own
 * employee, contact, assignment or cabinet rows through Db and adds a document through Docs. It
 * then checks what was stored by building a new DMDocument from the id or by querying with SQL.
 * Trashing, restoring and viewing are checked through the audit trail, which the private
 * AuditTrail helper flattens into "activity by employee" strings in insertion order. Some tests
 * change rows or shared settings with SQL before reading back, and the settings test undoes its
 * change in a finally block.
 */
using System;
using System.IO;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.BO.DMBusiness.FileStore;
using VALNEVIK.KM.BO.DMBusiness.PracticeOnlineService;
using VALNEVIK.KM.BO.DMBusiness.TypedDataSet;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.Lib.Core;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.Business
{
    /// <summary>
    /// xUnit runs the test classes of one collection one after another, so these tests cannot race
    /// other DM tests over shared rows such as the dm_audittype settings changed below.
    /// </summary>
    [Collection(DmCollection.Name)]
    public class DocumentTests
    {
        [Fact]
        public void Added_document_reads_back_with_its_version_and_stored_file()
        {
            int employee = Db.NewEmployee("Author " + Db.Unique());
            int contact = Db.NewContact("Client " + Db.Unique());
            int assignment = Db.NewAssignment(Db.NewClient(contact, "C" + Db.Unique()), "A1", "Annual accounts");
            int cabinet = Db.NewFilingCabinet("Correspondence " + Db.Unique());

            // The cabinet is passed explicitly here, while other tests pass only the employee and
            // content, so the later arguments of Docs.Add are optional.
            DMDocument added = Docs.Add(employee, "Dear client", contact, assignment, cabinet);

            // Building a second DMDocument from the id is what makes this a read-back: the
            // assertions compare it with the object Add returned.
            DMDocument back = new DMDocument(added.DocumentId);
            Assert.False(added.DocumentId.IsNull());
            Assert.Equal(added.Title, back.Title);
            Assert.Equal(cabinet, back.FilingCabinetId.ToInt());
            Assert.Equal(contact, back.CentralContactId.ToInt());
            Assert.Equal(assignment, back.CentralAssignmentId.ToInt());
            Assert.Equal(added.DocumentTypeId, back.DocumentTypeId);
            // A freshly added document has one version, so its current version number is 1.
            Assert.Equal(1, back.CurrentVersion.ToInt());
            Assert.True(back.IsSourceOutbound);
            Assert.False(back.IsTrashed);

            DocumentVersionInfo version = back.GetVersionInfo(Docs.Version1);
            Assert.True(version.Exists);
            Assert.Equal(employee, version.AuthorId.ToInt());
            Assert.Equal(employee, version.CreatedById.ToInt());
            Assert.Same(DocumentStatus.InProgress, version.DocumentStatus);
            Assert.Equal(".docx", version.GetFileExtension());
            // Version 1's file in the store must hold the text given to Add.
            Assert.Equal("Dear client", File.ReadAllText(Db.StoreFile(back.DocumentId.ToInt(), 1)));
        }

        [Fact]
        public void Trash_and_restore_set_the_flag_and_write_the_audit_trail()
        {
            int employee = Db.NewEmployee("Trasher " + Db.Unique());
            BePrimaryKey doc = Docs.Add(employee, "to be trashed").DocumentId;

            // The acting employee passed here is the id that appears after "by" in the audit rows
            // checked below.
            Assert.True(DMDocument.SetDocumentTrashedStatus(doc, true, new BePrimaryKey(employee)));
            Assert.True(new DMDocument(doc).IsTrashed);
            Assert.True(DMDocument.SetDocumentTrashedStatus(doc, false, new BePrimaryKey(employee)));
            Assert.False(new DMDocument(doc).IsTrashed);

            // The version is read through the first commit's direct SqlConnection, which PostgreSQL does not answer.
            Assert.Equal(new[] { "Soft Delete by " + employee, "Restore from trashcan by " + employee }, AuditTrail(doc));
        }

        [Fact]
        public void Audit_trail_skips_an_activity_switched_off_in_the_settings()
        {
            int employee = Db.NewEmployee("Viewer " + Db.Unique());
            BePrimaryKey doc = Docs.Add(employee, "viewed").DocumentId;
            // Switching customenabled off for the View activity affects every test that views a
            // document until the finally block turns it back on.
            Db.Scalar("update dm_audittype set customenabled = false where activity = @p0", DMAuditTrail.Activity_View);
            try
            {
                // With the activity disabled, AddAuditTrail reports false and must write no row.
                Assert.False(DMAuditTrail.AddAuditTrail(doc, Docs.Version1, DMAuditTrail.Activity_View, new BePrimaryKey(employee), DateTime.Now));
                Assert.Empty(AuditTrail(doc));
            }
            finally
            {
                // This runs even when an assertion fails, so later tests that view documents still
                // get their audit rows.
                Db.Scalar("update dm_audittype set customenabled = true where activity = @p0", DMAuditTrail.Activity_View);
            }
        }

        [Fact]
        public void Documents_list_shows_a_version_signed_online_as_digitally_signed()
        {
            // The DM administrator, who may read every document, as the list is read for the logged-in employee.
            BePrimaryKey admin = new BePrimaryKey(1);
            int contact = Db.NewContact("Client " + Db.Unique());
            DMDocument doc = Docs.Add(admin.ToInt(), "to be signed", contact);

            // Records version 1 as signed through the online service, so the contact's list below
            // must report that state.
            new OnlineFileStoreService().SynchronizeOnlineSignedDocument(doc.DocumentId, Docs.Version1, Guid.NewGuid(), "signed.pdf",
                DateTime.Now, admin.ToInt());

            // The contact was created in this test and holds only the document added above, so
            // that document is row 0 of the list.
            DMContactDocumentsTDSet list = DMContactDocumentsTDSet.GetDocuments(new BePrimaryKey(contact), BePrimaryKey.NULL_PRIMARY_KEY,
                BePrimaryKey.NULL_PRIMARY_KEY, false, DateTime.Today.AddYears(-1), false, admin, string.Empty, 0, 0, false);
            Assert.Equal("Digitally Signed", list.Document.Rows[0][DMContactDocumentsTDSet.COL_PUBLISHEDONLINESTATUS]);
        }

        [Fact]
        public void Document_stored_without_a_current_version_loads_its_first_version_and_keeps_its_assignment()
        {
            int employee = Db.NewEmployee("Author " + Db.Unique());
            int contact = Db.NewContact("Client " + Db.Unique());
            int assignment = Db.NewAssignment(Db.NewClient(contact, "C" + Db.Unique()), "A1", "Annual accounts");
            BePrimaryKey doc = Docs.Add(employee, "no current version", contact, assignment).DocumentId;
            // Setting currentversion to 0 with SQL gets round the business object and gives a
            // stored document with no current version. Loading it must then fall back to version 1
            // and still fill in the assignment.
            Db.Scalar("update dm_document set currentversion = 0 where documentid = @p0", doc.ToInt());

            DMDocument back = new DMDocument(doc);
            Assert.Equal(assignment, back.CentralAssignmentId.ToInt());
            Assert.Equal(1, back.CurrentVersion.ToInt());
        }

        [Fact]
        public void Version_without_a_status_is_written_back_without_one()
        {
            BePrimaryKey doc = Docs.Add(Db.NewEmployee("Author " + Db.Unique()), "no status").DocumentId;
            // Clearing documentstatusid with SQL leaves version 1 with no status.
            Db.Scalar("update dm_documentversion set documentstatusid = null where documentid = @p0", doc.ToInt());

            // Loading the version and saving it unchanged must keep the column null, which the
            // query reads back as DBNull.Value.
            new DocumentVersionInfo(doc, Docs.Version1).UpdateToDB();
            Assert.Equal(DBNull.Value, Db.Scalar("select documentstatusid from dm_documentversion where documentid = @p0", doc.ToInt()));
        }

        [Fact]
        public void Opening_a_message_file_named_without_a_reference_number_leaves_the_file_in_place()
        {
            // A separate temporary folder keeps this message file apart from any other file of the
            // same name.
            string folder = Path.Combine(Path.GetTempPath(), "dm-mail-" + Db.Unique());
            Directory.CreateDirectory(folder);
            // The name Minutes.msg contains no reference number, which is the case under test.
            string message = Path.Combine(folder, "Minutes.msg");
            File.WriteAllText(message, "minutes");

            // The desktop has no program for the copy, so the screens close the error it reports.
            using (new Screens())
            {
                DMFile.OpenMsgFile(message, false);
            }
            // After the open, the file must still be where it was, with its content unchanged.
            Assert.Equal("minutes", File.ReadAllText(message));
        }

        /// <summary>The document's audit rows, oldest first, as "activity by employee".</summary>
        private static string[] AuditTrail(BePrimaryKey doc)
        {
            // string_agg joins the rows with '|' in audittrailid order, so for example two rows
            // give "Soft Delete by 7|Restore from trashcan by 7". A document with no rows gives
            // SQL NULL, which arrives as DBNull, so the as-cast yields null.
            string rows = Db.Scalar("select string_agg(a.activity || ' by ' || t.changedby, '|' order by t.audittrailid) " +
                                    "from dm_audittrail t join dm_audittype a on a.audittypeid = t.audittypeid where t.documentid = @p0",
                                    doc.ToInt()) as string;
            // A null result becomes an empty array, which the settings test checks with
            // Assert.Empty.
            return rows == null ? new string[0] : rows.Split('|');
        }
    }
}
