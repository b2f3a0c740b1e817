namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// One frame of the call stack: its method name (may hold "(params)"), file and 1-based line.
    /// </summary>
    public class StackFrame
    {
        public string Name { get; set; }

        public string File { get; set; }

        public int? Line { get; set; }

        /// <summary>0 is the top frame.</summary>
        public int Index { get; set; }

        public bool IsMyCode { get; set; }

        public bool IsManaged { get; set; }
    }
}
