// Stand-in for the maker's core library (VALNEVIK.KM.Lib.Core.Util): base of a job that runs on its own worker thread.
using System.Threading;

namespace VALNEVIK.KM.Lib.Core.Util
{
    public abstract class ThreadClass
    {
        /// <summary>The work done on the thread.</summary>
        public abstract void Run();

        /// <summary>Starts Run on a new background thread.</summary>
        public Thread Start()
        {
            Thread thread = new Thread(Run);
            thread.IsBackground = true;
            thread.Start();
            return thread;
        }
    }
}
