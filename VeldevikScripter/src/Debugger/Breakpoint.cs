namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// A breakpoint on a 1-based line of a file; enabling or disabling it notifies its collection.
    /// </summary>
    public class Breakpoint
    {
        private readonly BreakpointCollection owner;
        private bool enabled = true;

        internal Breakpoint(BreakpointCollection owner, string filePath, int lineNumber)
        {
            this.owner = owner;
            FilePath = filePath;
            LineNumber = lineNumber;
        }

        public string FilePath { get; }

        public int LineNumber { get; }

        public bool Enabled
        {
            get => enabled;
            set
            {
                if (enabled == value)
                    return;
                enabled = value;
                owner.OnBreakpointStateChanged(this);
            }
        }
    }
}
