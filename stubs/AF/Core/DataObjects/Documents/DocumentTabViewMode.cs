// Stand-in for the maker's application framework (VALNEVIK.AF.Core.DataObjects.Documents): how Central's documents tab lists documents.
namespace VALNEVIK.AF.Core.DataObjects.Documents
{
    public class DocumentTabViewMode
    {
        public enum ViewMode
        {
            DocumentView,
            DirectoryView
        }
    }
}
