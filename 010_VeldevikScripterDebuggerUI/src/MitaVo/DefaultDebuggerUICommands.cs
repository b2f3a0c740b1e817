using System;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo;

/// <summary>
/// Default implementation of debugger UI commands for MitaVo applications.
/// </summary>
public class DefaultDebuggerUICommands : BaseDefaultDebuggerUICommands
{
    /// <summary>
    /// Initializes a new instance of the <see cref="DefaultDebuggerUICommands"/> class.
    /// </summary>
    /// <param name="debugger">The debugger instance.</param>
    public DefaultDebuggerUICommands(IScriptDebuggerBase? debugger)
        : base(debugger)
    {
    }

    /// <summary>
    /// Occurs when a new watch expression is added to the watch panel.
    /// </summary>
    public event EventHandler<WatchAddedEventArgs>? WatchAdded;

    /// <inheritdoc />
    public override bool EvaluateExpression()
    {
        return EvaluateCore(false);
    }

    /// <inheritdoc />
    public override bool EvaluateCurrentException()
    {
        return EvaluateCore(true);
    }

    /// <summary>
    /// Core evaluation implementation for expression or exception evaluation.
    /// </summary>
    /// <param name="evaluateCurrentException">Whether to evaluate the current exception.</param>
    /// <returns><c>true</c> if evaluation was successful; otherwise, <c>false</c>.</returns>
    protected virtual bool EvaluateCore(bool evaluateCurrentException)
    {
        // Without a debugger no dialog is shown and false is returned.
        if(Debugger is null)
            return false;

        var dialog = new EvaluateDialog(null)
        {
            Debugger = Debugger,
            EvaluateCurrentException = evaluateCurrentException,
        };

        // The event is raised again with this object as sender, so subscribers never see the
        // dialog.
        dialog.WatchAdded += (s, e) =>
        {
            WatchAdded?.Invoke(this, e);
        };

        dialog.ShowDialogAsync();

        // True is returned once the dialog has been started; the result doesn't depend on what the
        // evaluation does.
        return true;
    }
}
