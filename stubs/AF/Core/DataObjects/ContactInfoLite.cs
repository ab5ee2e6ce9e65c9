// Stand-in for the maker's application framework (VALNEVIK.AF.Core.DataObjects): a contact's ids.
namespace VALNEVIK.AF.Core.DataObjects
{
    public class ContactInfoLite
    {
        public int ContactId { get; set; }

        /// <summary>0 when the contact is not a client.</summary>
        public int ClientId { get; set; }
    }
}
