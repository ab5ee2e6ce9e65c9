// Stand-in for the maker's application framework (VALNEVIK.AF.Core.BusinessLogic): writes the contacts and the address and relationship precedence as XML for Central's mail merge data.
using System.Collections.Generic;
using System.IO;
using System.Xml;
using VALNEVIK.AF.Core.DataObjects;

namespace VALNEVIK.AF.Core.BusinessLogic
{
    /// <summary>
    /// An element holds one row per item: &lt;addressorder&gt;&lt;row id="3" order="1"/&gt;&lt;/addressorder&gt;,
    /// &lt;relorder&gt;&lt;row id="0" order="1" Reverse="0"/&gt;&lt;/relorder&gt;. The context for a merge is
    /// &lt;context validateassociation="0"&gt;&lt;contacts&gt;&lt;row ContactId="42"/&gt;...&lt;/contacts&gt;
    /// followed by the address and relationship elements&lt;/context&gt;.
    /// </summary>
    public class PrecedenceBusinessLogic
    {
        private const string ContactsElement = "contacts";

        public string AddressElement
        {
            get { return "addressorder"; }
        }

        public string RelationElement
        {
            get { return "relorder"; }
        }

        public string GetElementWithRows(string elementName, List<PrecedenceRowInfo> rows)
        {
            return ElementWithRows(elementName, "id", rows);
        }

        /// <summary>xmlAddressRelationships is the address and relationship elements as built by GetElementWithRows.</summary>
        public string GetContactsAndPrecedenceXml(List<PrecedenceRowInfo> contactRows, string xmlAddressRelationships, bool isValidateAssociation)
        {
            return string.Format("<context validateassociation=\"{0}\">{1}{2}</context>",
                isValidateAssociation ? 1 : 0, ElementWithRows(ContactsElement, "ContactId", contactRows), xmlAddressRelationships);
        }

        private static string ElementWithRows(string elementName, string idAttribute, List<PrecedenceRowInfo> rows)
        {
            StringWriter stringWriter = new StringWriter();
            XmlTextWriter xmlW = new XmlTextWriter(stringWriter);
            xmlW.WriteStartElement(elementName);
            foreach (PrecedenceRowInfo row in rows)
            {
                xmlW.WriteStartElement("row");
                xmlW.WriteAttributeString(idAttribute, row.Id.ToString());
                if (row.Sort.HasValue)
                {
                    xmlW.WriteAttributeString("order", row.Sort.Value.ToString());
                }
                if (row.Reverse.HasValue)
                {
                    xmlW.WriteAttributeString("Reverse", row.Reverse.Value.ToString());
                }
                xmlW.WriteEndElement();
            }
            xmlW.WriteEndElement();
            xmlW.Flush();
            return stringWriter.ToString();
        }
    }
}
