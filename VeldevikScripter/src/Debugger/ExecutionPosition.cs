namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// Where execution stopped: 1-based lines and start column (0 is no column information), and
    /// the end column as an exclusive 0-based end.
    /// </summary>
    public class ExecutionPosition
    {
        public string File { get; set; }

        public int StartLine { get; set; }

        public int EndLine { get; set; }

        public int StartColumn { get; set; }

        public int EndColumn { get; set; }

        /// <summary>The 1-based line to show.</summary>
        public int Line => StartLine;
    }
}
