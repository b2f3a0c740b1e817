/*
 * Event data naming the requested debugger controller command. The constructor sets it, and the
 * virtual property lets handlers read or replace it.
 */
using MitaVo;
using Veldevik.Scripter.Debugger.UI.MitaVo;

namespace Veldevik.Scripter.Debugger.UI
{
    public class DebuggerControllerCommandEventArgs : BaseEventArgs
    {
        private DebuggerControllerCommandKind command;

        public DebuggerControllerCommandEventArgs(DebuggerControllerCommandKind value)
        {
            command = value;
        }

        public virtual DebuggerControllerCommandKind Command
        {
            get
            {
                return command;
            }

            set
            {
                command = value;
            }
        }
    }
}
