namespace Veldevik.Scripter.Integration.MitaVo
{
    /// <summary>Commands that can be executed by the debug editing infrastructure.</summary>
    public enum DebugEditCommand
    {
        /// <summary>Find all references to the current symbol.</summary>
        FindReferences,

        /// <summary>Find all implementations of the current symbol.</summary>
        FindImplementations,

        /// <summary>Go to the definition of the current symbol.</summary>
        GotoDefinition,
    }
}
