// Stand-in for the maker's mail merge library (VALNEVIK.KM.MailMerge.Collection): a contact to merge and the document details merged with it.
using System.Collections.Generic;

namespace VALNEVIK.KM.MailMerge.Collection
{
    public class ContactProfile
    {
        public ContactProfile(int contactId, int addressId, string addressText, string salutation,
            string title, string author, int documentId, int versionId, string reference)
        {
            ContactId = contactId;
            AddressId = addressId;
            AddressText = addressText;
            Salutation = salutation;
            Title = title;
            Author = author;
            DocumentId = documentId;
            VersionId = versionId;
            Reference = reference;
        }

        public int ContactId { get; set; }
        public int AddressId { get; set; }
        public string AddressText { get; set; }
        public string Salutation { get; set; }
        public string Title { get; set; }
        public string Author { get; set; }
        public int DocumentId { get; set; }
        public int VersionId { get; set; }
        public string Reference { get; set; }

        /// <summary>0 for the default address type.</summary>
        public int AddressTypeId { get; set; }

        /// <summary>0 for no relationship.</summary>
        public int RelationshipId { get; set; }

        /// <summary>The template the merge was made from.</summary>
        public string SourceFileName { get; set; }

        /// <summary>The merged document once a merge has succeeded.</summary>
        public string FileName { get; set; }
    }

    public class ContactProfilesList : List<ContactProfile>
    {
    }
}
