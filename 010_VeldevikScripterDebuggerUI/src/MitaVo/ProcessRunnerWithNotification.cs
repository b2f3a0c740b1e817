using System.Diagnostics;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Runs one process at a time (a script run without debugging) and tells the bound listeners
    /// when it starts, writes output, exits and is disposed.
    /// </summary>
    public static class ProcessRunnerWithNotification
    {
        private static readonly List<IProcessRunnerNotification> Listeners = new();

        public static Process? RunningProcess { get; private set; }

        public static void Bind(IProcessRunnerNotification listener) => Listeners.Add(listener);

        public static void Unbind(IProcessRunnerNotification listener) => Listeners.Remove(listener);

        /// <summary>Starts the process, with its output and errors reported as log lines.</summary>
        public static Process Run(ProcessStartInfo startInfo)
        {
            startInfo.RedirectStandardOutput = startInfo.RedirectStandardError = true;
            var process = new Process { StartInfo = startInfo, EnableRaisingEvents = true };
            process.OutputDataReceived += (s, e) => Log(process, e.Data, LogItemKind.Info);
            process.ErrorDataReceived += (s, e) => Log(process, e.Data, LogItemKind.Error);
            process.Exited += (s, e) =>
            {
                Notify(n => n.OnRunningProcessExited(process));
                Release(process);
            };
            RunningProcess = process;
            process.Start();
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            Notify(n => n.OnRunningProcessStarted(process));
            return process;
        }

        public static void KillRunningProcess()
        {
            var process = RunningProcess;
            if (process is null)
                return;
            if (!process.HasExited)
                process.Kill(true);
            Release(process);
        }

        private static void Release(Process process)
        {
            lock (Listeners)
            {
                if (RunningProcess != process)
                    return;
                RunningProcess = null;
            }

            Notify(n => n.OnRunningProcessDisposed(process));
            process.Dispose();
        }

        private static void Log(Process process, string? data, LogItemKind kind)
        {
            if (data is not null)
                Notify(n => n.OnRunningProcessLog(process, data, kind));
        }

        private static void Notify(Action<IProcessRunnerNotification> action)
        {
            foreach (var listener in Listeners.ToArray())
                action(listener);
        }
    }
}
