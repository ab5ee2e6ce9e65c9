// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI): checks behind sending a bulk e-mail from each contact's
// client company.
using System.Collections.Generic;
using System.Text;
using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;
using VALNEVIK.KM.Lib.Core;

namespace VALNEVIK.KM.UI.CommonUI
{
    public class BulkEmailHelper
    {
        /// <summary>
        /// The message naming the contacts that are no client, so have no company to send from; empty when all are clients.
        /// </summary>
        public string ReturnInvalidCompaniesError(IEnumerable<int> contactIds)
        {
            StringBuilder names = new StringBuilder();
            foreach (int contactId in contactIds)
            {
                CentralContact contact = new CentralContact(new BePrimaryKey(contactId));
                if (!contact.IsClient)
                {
                    contact.LoadClientID();
                }
                if (!contact.IsClient)
                {
                    names.Append(contact.DisplayName).Append(",");
                }
            }
            if (names.Length == 0)
            {
                return string.Empty;
            }
            return "These contacts are not clients, so no company e-mail address can be used for them: "
                + RemoveDelimiterSuffix(names.ToString(), ",");
        }

        /// <summary>The text without a trailing delimiter.</summary>
        public string RemoveDelimiterSuffix(string text, string delimiter)
        {
            if (!string.IsNullOrEmpty(text) && !string.IsNullOrEmpty(delimiter) && text.EndsWith(delimiter))
            {
                return text.Substring(0, text.Length - delimiter.Length);
            }
            return text;
        }
    }
}
