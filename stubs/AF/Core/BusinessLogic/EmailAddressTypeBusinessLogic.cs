// Stand-in for the maker's application framework (VALNEVIK.AF.Core.BusinessLogic): Central's e-mail address types.
using System;
using System.Collections.Generic;
using System.Data;
using VALNEVIK.AF.Core.DataObjects;

namespace VALNEVIK.AF.Core.BusinessLogic
{
    public class EmailAddressTypeBusinessLogic
    {
        private readonly string _connectionString;

        public EmailAddressTypeBusinessLogic(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>The phone number types that hold e-mail addresses.</summary>
        public List<EmailAddressType> GetEmailAddressTypes()
        {
            DataTable table = AfDatabase.Query(_connectionString,
                "select phonenumtypeid, description, isprimaryemail from phonenumtype where isemail = @isemail order by phonenumtypeid",
                "isemail", true);
            List<EmailAddressType> result = new List<EmailAddressType>();
            foreach (DataRow row in table.Rows)
            {
                result.Add(new EmailAddressType
                {
                    PhoneNumTypeId = Convert.ToInt32(row["phonenumtypeid"]),
                    Description = row["description"] as string,
                    IsPrimaryEmail = row["isprimaryemail"] != DBNull.Value && (bool)row["isprimaryemail"]
                });
            }
            return result;
        }
    }
}
