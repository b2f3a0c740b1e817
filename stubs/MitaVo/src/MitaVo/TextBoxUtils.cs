// Stand-in for the MitaVo UI toolkit (headless): prompt dialogs over a text box.
namespace MitaVo;

public static class TextBoxUtils
{
    /// <summary>Shows the go-to-line prompt, set up by configure; accepting it passes the line entered to onApply.</summary>
    public static void ShowDialogGoToLine(int lines, int line, Control? owner, Action<int> onApply, Action<GoToLineDialog> configure)
    {
        var dialog = new GoToLineDialog(lines) { Line = line };
        configure(dialog);
        dialog.ShowDialogAsync(owner as Window, ok =>
        {
            if (ok)
                onApply(dialog.Line);
        });
    }
}
