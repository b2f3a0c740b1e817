using MitaVo;
using Veldevik.Scripter.Debugger.UI.MitaVo;
using Veldevik.Scripter.Debugger;
using Veldevik.Scripter.Debugger.UI;

namespace Veldevik.Scripter.Integration.MitaVo
{
    /// <summary>
    /// Default commands that also add watches from the evaluate dialog to the watches panel.
    /// </summary>
    internal class DefaultDebuggerUIControllerCommands : DefaultDebuggerUICommands
    {
        private readonly IDebuggerPanels? panels;

        public DefaultDebuggerUIControllerCommands(
            IDebuggerPanels? panels,
            IScriptDebuggerBase? debugger)
            : base(debugger)
        {
            this.panels = panels;
        }

        protected override bool EvaluateCore(bool evaluateCurrentException)
        {
            // Without a debugger there is nothing to evaluate; returning false reports that the
            // command was not carried out.
            if (Debugger is null)
                return false;
            var dialog = new EvaluateDialog()
            {
                Debugger = Debugger,
                EvaluateCurrentException = evaluateCurrentException,
            };

            dialog.WatchAdded += Dialog_WatchAdded;
            // The dialog is not awaited, so this method returns true as soon as it is shown.
            dialog.ShowDialogAsync();

            return true;
        }

        private void Dialog_WatchAdded(object? sender, WatchAddedEventArgs e)
        {
            // Empty or null expressions are ignored so no blank watch is added.
            if (e.Expression is not null
                && e.Expression != string.Empty)
            {
                panels?.Watches?.AddWatch(e.Expression);
                panels?.FocusPanel(DebuggerPanelKinds.Watches);
            }
        }
    }
}
