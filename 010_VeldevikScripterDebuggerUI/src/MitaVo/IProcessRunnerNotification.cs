using System.Diagnostics;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Is told about the process that <see cref="ProcessRunnerWithNotification"/> owns.
    /// </summary>
    public interface IProcessRunnerNotification
    {
        void OnRunningProcessStarted(Process process);

        void OnRunningProcessDisposed(Process process);

        void OnRunningProcessExited(Process process);

        void OnRunningProcessLog(Process process, string data, LogItemKind kind);
    }
}
