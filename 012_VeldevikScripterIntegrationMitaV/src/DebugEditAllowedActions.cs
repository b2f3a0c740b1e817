namespace Veldevik.Scripter.Integration.MitaVo
{
    /// <summary>Defines the set of actions that the debug editing system is allowed to perform.</summary>
    [Flags]
    public enum DebugEditAllowedActions
    {
        /// <summary>No special actions are permitted.</summary>
        None = 0,

        /// <summary>Toggle breakpoints.</summary>
        BreakpointToggle = 0x01,

        /// <summary>Set the next statement during debugging.</summary>
        SetNextStatement = 0x02,

        /// <summary>Go to definition.</summary>
        GotoDefinition = 0x04,

        /// <summary>Find all references command.</summary>
        FindAllReferences = 0x08,

        /// <summary>Find all implementations command.</summary>
        FindAllImplementations = 0x10,
    }
}
