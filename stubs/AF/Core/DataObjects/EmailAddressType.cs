// Stand-in for the maker's application framework (VALNEVIK.AF.Core.DataObjects): a Central phone number type that holds e-mail addresses.
namespace VALNEVIK.AF.Core.DataObjects
{
    public class EmailAddressType
    {
        public int PhoneNumTypeId { get; set; }
        public string Description { get; set; }
        public bool IsPrimaryEmail { get; set; }
    }
}
