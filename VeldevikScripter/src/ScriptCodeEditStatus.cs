namespace Veldevik.Editor.Common
{
    /// <summary>
    /// The status texts of a script editor: caret position, modified (or read-only) and overwrite.
    /// </summary>
    public struct ScriptCodeEditStatus
    {
        public ScriptCodeEditStatus(string position, string modified, string overwrite)
        {
            Position = position;
            Modified = modified;
            Overwrite = overwrite;
        }

        public string Position { get; }

        public string Modified { get; }

        public string Overwrite { get; }
    }
}
