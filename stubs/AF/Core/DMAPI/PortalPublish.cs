// Stand-in for the maker's application framework (VALNEVIK.AF.Core.DMAPI): what is handed to the host to publish files to the client portal.
using System.Collections.Generic;

namespace VALNEVIK.AF.Core.DMAPI
{
    /// <summary>One file to publish to a client's portal.</summary>
    public class ClientPortalPublishFileSetting
    {
        public int ClientId { get; set; }
        public string ContentType { get; set; }
        public string Name { get; set; }
        public string FileName { get; set; }
        public List<KeyValuePair<string, string>> Metadata { get; set; }
        public string Library { get; set; }
        public string Type { get; set; }
        public string Path { get; set; }
    }

    /// <summary>One file of a batch publish; Id comes back in its result.</summary>
    public class PortalPublishFileInfo
    {
        public string Id { get; set; }
        public int? ClientId { get; set; }
        public string ContentType { get; set; }
        public string Name { get; set; }
        public string FileName { get; set; }
        public string LocalFileLocation { get; set; }
        public List<KeyValuePair<string, string>> Metadata { get; set; }
        public string Library { get; set; }
    }

    /// <summary>The portal's file id for the file of the batch with this Id; empty when it was not published.</summary>
    public class PortalPublishFileResult
    {
        public string Id { get; set; }
        public string PortalFileId { get; set; }
    }
}
