/*
 * Checks the lookups on contacts, clients, assignments and suppliers against the database. Each
 * test first writes its own rows through the Db helpers, with Db.Unique() appended to names and
 * codes. It then reads them back through the business objects' constructors and static lookups and
 * compares the results with what it wrote. The last test changes a client row directly and checks
 * that the lookup sees the change.
 */
using System.Data;
using System.Linq;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.DM.Tests.Support;
using VALNEVIK.KM.Lib.Core;
using Xunit;

namespace VALNEVIK.KM.DM.Tests.Business
{
    /// <summary>
    /// Sharing the DmCollection collection means xUnit does not run this class in parallel with the
    /// other classes in that collection.
    /// </summary>
    [Collection(DmCollection.Name)]
    public class CentralLookupTests
    {
        [Fact]
        public void Contact_is_loaded_with_its_client_and_code()
        {
            string name = "Harbour Traders " + Db.Unique();
            string code = "C" + Db.Unique();
            int contact = Db.NewContact(name, "office@harbour.example");
            // The client row is linked to the contact, so the contact loaded below should report
            // itself as a client with this client's id.
            int client = Db.NewClient(contact, code);

            CentralContact loaded = new CentralContact(new BePrimaryKey(contact));

            Assert.Equal(name, loaded.DisplayName);
            Assert.Equal("office@harbour.example", loaded.Email);
            Assert.True(loaded.IsClient);
            Assert.Equal(client, loaded.ClientID.ToInt());
            Assert.False(loaded.IsEmployee);
            // The expected text is the code, a colon and a space, then the name: code C7 with name
            // "Harbour Traders 7" gives "C7: Harbour Traders 7".
            Assert.Equal(code + ": " + name, CentralContact.GetContactNameWithCode(new BePrimaryKey(contact)));
        }

        /// <summary>The merge fields read for one contact are not handed out for the next.</summary>
        [Fact]
        public void Contact_fields_are_read_for_each_contact()
        {
            string name = "Elm Road " + Db.Unique();
            // The result of this first call is thrown away. It only reads the fields of a
            // different contact, so the next call shows whether those fields are handed out again.
            ContactFieldList.GetList(Db.NewContact("Oak Lane " + Db.Unique()));

            // FullName must carry the second contact's name, not the Oak Lane name read just
            // before.
            Assert.Equal(name, ContactFieldList.GetList(Db.NewContact(name))["FullName"].FieldValue);
        }

        [Fact]
        public void Client_is_found_by_id_and_code_and_lists_its_assignments()
        {
            string code = "C" + Db.Unique();
            int contact = Db.NewContact("Fjord Farms " + Db.Unique());
            int client = Db.NewClient(contact, code);
            int assignment = Db.NewAssignment(client, "A1", "Audit");

            Assert.Equal(contact, new CentralClient(new BePrimaryKey(client)).ContactId.ToInt());
            // The lookup by code returns the contact's key, not the client's.
            Assert.Equal(contact, CentralClient.GetContactIdByClientCode(code).ToInt());
            Assert.Equal(code, CentralClient.GetClientCodeByClientId(new BePrimaryKey(client)));
            // The assignment ids are compared as a sequence, so the table must hold exactly this
            // one assignment.
            Assert.Equal(new[] { assignment },
                CentralClient.GetClientAssignmentTable(new BePrimaryKey(client)).Rows.Cast<DataRow>().Select(r => (int)r[CentralClient.COL_ASSIGNMENT_ID]));
        }

        [Fact]
        public void Assignment_is_loaded_with_its_client_and_name()
        {
            int client = Db.NewClient(Db.NewContact("North Mill " + Db.Unique()), "C" + Db.Unique());
            BePrimaryKey assignment = new BePrimaryKey(Db.NewAssignment(client, "A1", "Audit"));

            Assert.Equal(client, new CentralAssignment(assignment).ClientId.ToInt());
            Assert.Equal("Audit", CentralAssignment.GetAssignmentName(assignment));
            // The expected format is the name directly followed by the code in parentheses, with
            // no space: "Audit" and "A1" give "Audit(A1)".
            Assert.Equal("Audit(A1)", CentralAssignment.GetNameWithCode(assignment));
        }

        /// <summary>A supplier's code is found only when all client types are searched.</summary>
        [Theory]
        [InlineData(true, true)]
        [InlineData(false, false)]
        public void Supplier_code_is_found_only_when_searching_all_client_types(bool searchAllClientTypes, bool found)
        {
            string code = "S" + Db.Unique();
            int contact = Db.NewContact("Paper Supplies " + Db.Unique());
            Db.NewSupplier(contact, code);

            BePrimaryKey result = CentralClient.GetContactIdByClientCode(code, searchAllClientTypes);

            // A code that is not found gives a key whose ToInt() is 0.
            Assert.Equal(found ? contact : 0, result.ToInt());
        }

        [Fact]
        public void Client_counts_as_closed_once_its_closed_date_is_set()
        {
            int contact = Db.NewContact("Closing Co " + Db.Unique());
            int client = Db.NewClient(contact, "C" + Db.Unique());
            // IsClosedClient is given the contact's key, not the client's, and reports false while
            // the closed column is unset.
            Assert.False(CentralClient.IsClosedClient(new BePrimaryKey(contact)));

            // The update is run through Db.Scalar, and @p0 is bound to the client id.
            Db.Scalar("update client set closed = localtimestamp where clientid = @p0", client);

            Assert.True(CentralClient.IsClosedClient(new BePrimaryKey(contact)));
        }
    }
}
