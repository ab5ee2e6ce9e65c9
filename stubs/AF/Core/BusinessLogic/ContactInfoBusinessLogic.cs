// Stand-in for the maker's application framework (VALNEVIK.AF.Core.BusinessLogic): contact details read from Central's tables.
using System;
using System.Collections.Generic;
using System.Data;
using VALNEVIK.AF.Core.DataObjects;
using VALNEVIK.AF.Core.DataObjects.Contact;

namespace VALNEVIK.AF.Core.BusinessLogic
{
    public class ContactInfoBusinessLogic
    {
        private readonly string _connectionString;

        public ContactInfoBusinessLogic(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>The contact and its client id (0 when it is not a client); null for an unknown contact.</summary>
        public ContactInfoLite GetContactLite(int contactId)
        {
            DataTable table = AfDatabase.Query(_connectionString,
                "select c.contactid, cl.clientid from contact c left join client cl on cl.contactid = c.contactid " +
                "where c.contactid = @contactid order by cl.clientid limit 1",
                "contactid", contactId);
            if (table.Rows.Count == 0)
            {
                return null;
            }
            DataRow row = table.Rows[0];
            return new ContactInfoLite
            {
                ContactId = Convert.ToInt32(row["contactid"]),
                ClientId = row["clientid"] == DBNull.Value ? 0 : Convert.ToInt32(row["clientid"])
            };
        }

        /// <summary>Each contact that has a primary e-mail address, with that address.</summary>
        public List<ContactEmail> GetAllContactPrimaryEmailList()
        {
            DataTable table = AfDatabase.Query(_connectionString,
                "select contactid, email from contact where coalesce(email, '') <> '' order by contactid");
            List<ContactEmail> result = new List<ContactEmail>();
            foreach (DataRow row in table.Rows)
            {
                result.Add(new ContactEmail { ContactId = Convert.ToInt32(row["contactid"]), Email = (string)row["email"] });
            }
            return result;
        }
    }
}
