using VALNEVIK.KM.BO.DMBusiness.BusinessObjects;

namespace VALNEVIK.KM.BO.DMBusiness.PracticeOnlineService
{
    /// <summary>
    /// One document version to publish to the client portal: the document, the version, the
    /// client it is published to and the local file exported for it.
    /// </summary>
    public class DMPublishFileInfo
    {
        public DMDocument Document { get; set; }
        public DocumentVersionInfo VersionInfo { get; set; }
        public int? ClientId { get; set; }
        public string FileLocation { get; set; }
    }
}
