// Stand-in for the maker's application framework (VALNEVIK.AF.Core.DataObjects): one row of a precedence list.
namespace VALNEVIK.AF.Core.DataObjects
{
    /// <summary>An id with, where given, its order and reverse flag.</summary>
    public class PrecedenceRowInfo
    {
        public PrecedenceRowInfo(int id)
        {
            Id = id;
        }

        public PrecedenceRowInfo(int id, int sort)
        {
            Id = id;
            Sort = sort;
        }

        public PrecedenceRowInfo(int id, int sort, int reverse)
        {
            Id = id;
            Sort = sort;
            Reverse = reverse;
        }

        public int Id { get; private set; }
        public int? Sort { get; private set; }
        public int? Reverse { get; private set; }
    }
}
