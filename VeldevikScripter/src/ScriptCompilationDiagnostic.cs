namespace Veldevik.Scripter
{
    public enum ScriptCompilationDiagnosticKind
    {
        Error,
        Warning,
        Info,
        Information = Info
    }

    /// <summary>
    /// One compiler message about a script: where it is, its code, text and kind.
    /// </summary>
    public struct ScriptCompilationDiagnostic
    {
        public static readonly ScriptCompilationDiagnostic Zero = default;

        public bool IsEmpty => Equals(Zero);

        public string FileName { get; set; }

        /// <summary>The 0-based line, as the errors panel and the debugger controller read it.</summary>
        public int Line { get; set; }

        /// <summary>The 0-based column.</summary>
        public int Column { get; set; }

        public string Code { get; set; }

        public string Message { get; set; }

        public ScriptCompilationDiagnosticKind Kind { get; set; }

        /// <summary>What the host attaches; a boxed true marks a message about the script's own source.</summary>
        public object UserData { get; set; }

        public bool InSource
        {
            get => UserData is bool inSource && inSource;
            set => UserData = value;
        }
    }
}
