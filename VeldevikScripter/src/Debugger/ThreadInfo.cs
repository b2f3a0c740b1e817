namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// A thread of the debuggee, with the file and 1-based line it is at.
    /// </summary>
    public class ThreadInfo
    {
        public int ThreadId { get; set; }

        public string Title { get; set; }

        public string File { get; set; }

        public int? Line { get; set; }

        /// <summary>Such a thread cannot be activated.</summary>
        public bool HasNoManagedFrames { get; set; }
    }
}
