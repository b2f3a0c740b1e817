namespace Veldevik.Scripter.Debugger
{
    public class ThreadsResult
    {
        /// <summary>
        /// Stores the caller's array itself, without a copy.
        /// </summary>
        public ThreadsResult(ThreadInfo[] threads) => Threads = threads;

        public ThreadInfo[] Threads { get; }
    }
}
