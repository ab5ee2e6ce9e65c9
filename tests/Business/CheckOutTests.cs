/*
 * Checks the check-out and check-in of document versions through DocumentManager against the
 * database. Each test makes a new employee and a document with one version. It checks version 1
 * out with the CheckOut helper to get a local file, edits that file and checks it in. It then
 * compares the stored file text and the version's checkedoutby value, read with CheckedOutBy.
 */
using System;
using System.IO;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.Lib.Core;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.Business
{
    /// <summary>
    /// Because these tests are in the DmCollection collection, xUnit does not run them in parallel
    /// with other classes of that collection.
    /// </summary>
    [Collection(DmCollection.Name)]
    public class CheckOutTests
    {
        /// <summary>
        /// Runs once with the check-out ended and once with it kept; only the checkedoutby value
        /// after check-in differs between the two.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Check_out_and_check_in_copy_the_file_through_the_file_store(bool keepCheckout)
        {
            int employee = Db.NewEmployee("Editor " + Db.Unique());
            BePrimaryKey doc = Docs.Add(employee, "first draft").DocumentId;

            // The local copy lies under the configured check-out location, and version 1 records
            // both the holder and that exact path.
            string localFile = CheckOut(doc, employee);
            Assert.StartsWith(DMConfiguration.GetConfigurationValue(DMConfiguration.DM_CheckoutLocation), localFile);
            Assert.Equal("first draft", File.ReadAllText(localFile));
            Assert.Equal(employee, CheckedOutBy(doc, 1));
            Assert.Equal(localFile, Db.Scalar("select checkedoutlocation from dm_documentversion where documentid = @p0 and versionid = 1", doc.ToInt()));

            File.WriteAllText(localFile, "second draft");
            Assert.True(DocumentManager.Document_CheckIn(doc, Docs.Version1, new BePrimaryKey(employee), localFile, keepCheckout));

            Assert.Equal("second draft", File.ReadAllText(Db.StoreFile(doc.ToInt(), 1)));
            // If the check-out was kept, the employee still holds the version; if it ended, the
            // column is DBNull. The object cast gives both arms of the conditional one type.
            Assert.Equal(keepCheckout ? (object)employee : DBNull.Value, CheckedOutBy(doc, 1));
            Assert.Equal(employee, Db.Scalar("select modifiedby from dm_documentversion where documentid = @p0 and versionid = 1", doc.ToInt()));
        }

        [Fact]
        public void Check_in_as_new_version_adds_version_2_and_keeps_version_1()
        {
            int employee = Db.NewEmployee("Reviser " + Db.Unique());
            BePrimaryKey doc = Docs.Add(employee, "version one").DocumentId;
            string localFile = CheckOut(doc, employee);
            File.WriteAllText(localFile, "version two");

            // The same employee is passed for both keys, so version 2's creator is checked against
            // that employee below.
            Assert.True(DocumentManager.Document_CheckIn_AsNewVersion(doc, Docs.Version1, new BePrimaryKey(employee), new BePrimaryKey(employee), localFile));

            DMDocument back = new DMDocument(doc);
            // Version 2 is both the current and the highest version, while version 1 keeps its
            // first text and is released.
            Assert.Equal(2, back.CurrentVersion.ToInt());
            Assert.Equal(2, back.MaxVersion);
            DocumentVersionInfo version2 = back.GetVersionInfo(new BePrimaryKey(2));
            Assert.Equal(employee, version2.CreatedById.ToInt());
            // Assert.Same compares references, so this passes only when the status is the
            // DocumentStatus.InProgress instance itself, not an equal copy.
            Assert.Same(DocumentStatus.InProgress, version2.DocumentStatus);
            Assert.Equal("version two", File.ReadAllText(Db.StoreFile(doc.ToInt(), 2)));
            Assert.Equal("version one", File.ReadAllText(Db.StoreFile(doc.ToInt(), 1)));
            Assert.Equal(DBNull.Value, CheckedOutBy(doc, 1));
        }

        [Fact]
        public void Check_in_of_a_version_not_checked_out_is_refused()
        {
            int employee = Db.NewEmployee("Editor " + Db.Unique());
            BePrimaryKey doc = Docs.Add(employee, "untouched").DocumentId;

            // Version 1 was never checked out, so the check-in is refused and the stored file
            // keeps its text.
            Assert.False(DocumentManager.Document_CheckIn(doc, Docs.Version1, new BePrimaryKey(employee), Db.TempFile("stray edit", ".docx")));

            Assert.Equal("untouched", File.ReadAllText(Db.StoreFile(doc.ToInt(), 1)));
        }

        /// <summary>Only the employee holding the check-out, or a DM administrator, may check the version in.</summary>
        [Theory]
        [InlineData(false, false)]
        [InlineData(true, true)]
        public void Check_in_by_another_employee_needs_a_DM_administrator(bool otherIsDMAdministrator, bool checkedIn)
        {
            int holder = Db.NewEmployee("Holder " + Db.Unique());
            int other = Db.NewEmployee("Other " + Db.Unique());
            if (otherIsDMAdministrator)
            {
                // Only the administrator case adds the setting row, so the other case checks that
                // a plain employee is refused.
                Db.Scalar("insert into dm_employeesetting (employeeid, keyname, keyvalue) values (@p0, 'IsDMAdministrator', 'Yes')", other);
            }
            BePrimaryKey doc = Docs.Add(holder, "held").DocumentId;
            string localFile = CheckOut(doc, holder);
            File.WriteAllText(localFile, "changed by other");

            // If the check-in is refused, the file keeps "held" and the holder keeps the version;
            // if it is accepted, the other employee's text is stored and the check-out is cleared.
            Assert.Equal(checkedIn, DocumentManager.TryCheckIn(doc, Docs.Version1, new BePrimaryKey(other), localFile));

            Assert.Equal(checkedIn ? "changed by other" : "held", File.ReadAllText(Db.StoreFile(doc.ToInt(), 1)));
            Assert.Equal(checkedIn ? DBNull.Value : (object)holder, CheckedOutBy(doc, 1));
        }

        private static string CheckOut(BePrimaryKey doc, int employee)
        {
            string localFile = string.Empty;
            // The check-out must succeed here; the local path comes back through the ref argument,
            // which starts as an empty string.
            Assert.True(DocumentManager.Document_CheckOut(doc, Docs.Version1, new BePrimaryKey(employee), string.Empty, ref localFile, false));
            return localFile;
        }

        private static object CheckedOutBy(BePrimaryKey doc, int version)
        {
            // The value is returned as read, and the tests expect DBNull.Value for a version
            // nobody holds.
            return Db.Scalar("select checkedoutby from dm_documentversion where documentid = @p0 and versionid = @p1", doc.ToInt(), version);
        }
    }
}
