/*
 * Tells CommandExecuted handlers which editor raised a navigation command and which command it
 * was.
 */
using System;

namespace Veldevik.Scripter.Integration.MitaVo;

public class DebugEditCommandExecutedEventArgs : EventArgs
{
    public DebugEditCommandExecutedEventArgs(DebugCodeEdit editor, DebugEditCommand command)
    {
        DebugEdit = editor;
        Command = command;
    }

    public DebugCodeEdit DebugEdit { get; set; }

    public DebugEditCommand Command { get; set;}
}
