using System.Diagnostics;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Owns the one process a script runs in without debugging and tells the bound listeners when
    /// it is disposed. This program runs a script without debugging through its debugger
    /// (<see cref="IScriptDebuggerBase.StartWithoutDebugging"/>), so no such process is started.
    /// </summary>
    public static class ProcessRunnerWithNotification
    {
        private static readonly List<IProcessRunnerNotification> Listeners = new();

        public static Process? RunningProcess { get; private set; }

        public static void Bind(IProcessRunnerNotification listener) => Listeners.Add(listener);

        public static void Unbind(IProcessRunnerNotification listener) => Listeners.Remove(listener);

        public static void KillRunningProcess()
        {
            var process = RunningProcess;
            if (process is null)
                return;
            RunningProcess = null;
            if (!process.HasExited)
                process.Kill(true);
            foreach (var listener in Listeners.ToArray())
                listener.OnRunningProcessDisposed(process);
            process.Dispose();
        }
    }
}
