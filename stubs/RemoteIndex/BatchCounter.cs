// Stand-in for the maker's remote index client (VALNEVIK.KM.RemoteIndex.Client): a range of numbers cut into batches.
using System;

namespace VALNEVIK.KM.RemoteIndex.Client
{
    public class BatchCounter
    {
        /// <summary>The range start..end as one batch (e.g. the documents to index again).</summary>
        public BatchCounter(int start, int end)
            : this(start, end, Math.Max(end - start + 1, 1))
        {
        }

        /// <summary>The range start..end in batches of batchSize (e.g. result pages).</summary>
        public BatchCounter(int start, int end, int batchSize)
        {
            Start = start;
            End = end;
            BatchSize = batchSize;
        }

        public int Start { get; private set; }

        public int End { get; private set; }

        public int BatchSize { get; private set; }

        public int NumOfBatches
        {
            get { return End < Start ? 0 : (End - Start + BatchSize) / BatchSize; }
        }
    }
}
