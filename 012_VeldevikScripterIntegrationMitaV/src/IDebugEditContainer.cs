using Veldevik.Scripter.Debugger;

namespace Veldevik.Scripter.Integration.MitaVo
{
    /// <summary>
    /// Provides a container interface for managing debug-enabled code editors.<br/>
    /// Manages the lifecycle, activation, and high-level events of <see cref="DebugCodeEdit"/> editors.
    /// </summary>
    public interface IDebugEditContainer
    {
        /// <summary>Occurs when an editor is requested for a specific file name.</summary>
        event EventHandler<DebugEditRequestedEventArgs> EditorRequested;

        /// <summary>Occurs after a debug-related command has been executed on the active editor.</summary>
        event EventHandler<DebugEditCommandExecutedEventArgs> CommandExecuted;

        /// <summary>Gets the current collection of editors managed by the container.</summary>
        IReadOnlyCollection<DebugCodeEdit> Editors { get; }

        /// <summary>Gets the currently active editor, or <see langword="null" /> if no editor is active.</summary>
        DebugCodeEdit? ActiveEditor { get; }

        /// <summary>Gets or sets the active debugger instance (may be <see langword="null" />).</summary>
        IScriptDebuggerBase? Debugger { get; set; }

        /// <summary>Attempts to find an existing editor for the specified file and returns it.</summary>
        /// <param name="fileName">File path to look up.</param>
        /// <returns>The matching <see cref="DebugCodeEdit"/> or <see langword="null" />.</returns>
        DebugCodeEdit? TryGetEditorByFileName(string fileName);

        /// <summary>Tries to make the editor for the specified file active (shows/focuses it).</summary>
        /// <param name="fileName">File path to activate.</param>
        /// <returns>The activated <see cref="DebugCodeEdit"/> or <see langword="null" />.</returns>
        DebugCodeEdit? TryActivateEditor(string fileName);

        /// <summary>Closes the editor associated with the specified file.</summary>
        /// <param name="fileName">File path of the editor to close.</param>
        void CloseFile(string fileName);
    }
}
