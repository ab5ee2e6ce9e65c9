// Stand-in for the maker's application framework (VALNEVIK.AF.Core.DataObjects): progress reported while files are published to the client portal.
namespace VALNEVIK.AF.Core.DataObjects
{
    public class PortalPublishFileProgressStatus
    {
        public string Message { get; set; }
        public int CompletedPercentage { get; set; }
    }
}
