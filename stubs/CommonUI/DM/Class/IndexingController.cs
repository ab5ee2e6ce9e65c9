// Stand-in for the maker's UI library (VALNEVIK.KM.UI.CommonUI.DM.Class): the screens' one way to the full-text index,
// handing searches and re-indexing to the index client.
using VALNEVIK.KM.RemoteIndex.Client;

namespace VALNEVIK.KM.UI.CommonUI.DM.Class
{
    public class IndexingController
    {
        private static readonly IndexingController _instance = new IndexingController();

        public static IndexingController Instance
        {
            get { return _instance; }
        }

        /// <summary>Page n (from 1) of the documents the query finds.</summary>
        public SearchResultList Search(int n, string queryString)
        {
            return RemoteIndexClient.Instance.Search(n, queryString);
        }

        /// <summary>Indexes a document version again, e.g. after a new version was made.</summary>
        public void AddDocument(int documentId, int versionId)
        {
            RemoteIndexClient.Instance.AddDocument(documentId, versionId);
        }

        /// <summary>Indexes all versions of the documents of the counter's range again.</summary>
        public void BatchAdd(BatchCounter counter)
        {
            RemoteIndexClient.Instance.BatchAdd(counter);
        }
    }
}
