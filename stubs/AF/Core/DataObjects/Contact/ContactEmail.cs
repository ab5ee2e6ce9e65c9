// Stand-in for the maker's application framework (VALNEVIK.AF.Core.DataObjects.Contact): a contact's e-mail address.
namespace VALNEVIK.AF.Core.DataObjects.Contact
{
    public class ContactEmail
    {
        public int ContactId { get; set; }
        public string Email { get; set; }
    }
}
