/*
 * Passes the requested file name to EditorRequested handlers, which supply the editor by setting
 * DebugEdit.
 */
using System;

namespace Veldevik.Scripter.Integration.MitaVo;

public class DebugEditRequestedEventArgs : EventArgs
{
    public DebugEditRequestedEventArgs(string fileName) => FileName = fileName;

    public string FileName { get; }

    public DebugCodeEdit? DebugEdit { get; set; }
}
