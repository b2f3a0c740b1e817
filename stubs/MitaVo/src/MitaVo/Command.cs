// Stand-in for the MitaVo UI toolkit (headless): a command a button runs, enabled while its can-execute check holds.
namespace MitaVo;

public class Command(Action execute, Func<bool>? canExecute = null)
{
    public bool CanExecute() => canExecute?.Invoke() != false;

    /// <summary>Runs the command when it can execute.</summary>
    public void Execute()
    {
        if (CanExecute())
            execute();
    }
}
