namespace Veldevik.Scripter.Debugger
{
    public static class DebuggerConsts
    {
        /// <summary>
        /// All ten commands. This is a writable static field, so an assignment changes it for every
        /// later reader.
        /// </summary>
        public static AllowedDebuggerCommands DefaultAllowedDebuggerCommands =
            AllowedDebuggerCommands.Start | AllowedDebuggerCommands.StartWithoutDebug | AllowedDebuggerCommands.Stop
            | AllowedDebuggerCommands.Compile | AllowedDebuggerCommands.Break | AllowedDebuggerCommands.StepInto
            | AllowedDebuggerCommands.StepOver | AllowedDebuggerCommands.StepOut | AllowedDebuggerCommands.Evaluate
            | AllowedDebuggerCommands.RunToCursor;
    }
}
