namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Implements threads/multitasks view.
    /// </summary>
    public interface IDebuggerThreadsPanel : IDebuggerPanel
    {
        /// <summary>
        /// Sets the number of threads and their states.
        /// </summary>
        /// <param name="threads">Threads.</param>
        void SetThreads(ThreadInfo[] threads);
    }
}
