namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Represents debugger output message kind.
    /// </summary>
    public enum OutputMessageKind
    {
        /// <summary>
        /// A debug information.
        /// </summary>
        Debug = 0,

        /// <summary>
        /// A general information.
        /// </summary>
        General = 1,
    }
}
