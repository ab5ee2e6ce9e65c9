// Stand-in for the maker's remote index client (VALNEVIK.KM.RemoteIndex.Client): one page of search hits.
using System;
using System.Collections.Generic;

namespace VALNEVIK.KM.RemoteIndex.Client
{
    public class SearchResultList : List<SearchResult>
    {
        /// <summary>Hits of the whole query, not only of this page.</summary>
        public int HitsCount { get; set; }

        public TimeSpan SearchTime { get; set; }

        public TimeSpan ConvertTime { get; set; }

        /// <summary>True when no other hit in the list is a later version of the same document.</summary>
        public bool IsTopVersion(SearchResult result)
        {
            return !Exists(r => r.DocumentId == result.DocumentId && r.VersionId > result.VersionId);
        }
    }
}
