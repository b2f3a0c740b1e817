// Stand-in for the MitaVo UI toolkit (headless): a one-line text box; its text is set from code, as a user would type it.
namespace MitaVo;

public class TextBox : Control
{
    private int selectionStart;
    private int selectionLength;

    /// <summary>The caret, or where the selection starts; kept inside the text.</summary>
    public int SelectionStart
    {
        get => Math.Min(selectionStart, Text.Length);
        set => selectionStart = Math.Clamp(value, 0, Text.Length);
    }

    public int SelectionLength
    {
        get => Math.Min(selectionLength, Text.Length - SelectionStart);
        set => selectionLength = Math.Max(value, 0);
    }

    public string SelectedText => Text.Substring(SelectionStart, SelectionLength);

    public void SetSelection(int start, int end)
    {
        SelectionStart = start;
        SelectionLength = end - SelectionStart;
    }

    public void SelectAll() => SetSelection(0, Text.Length);
}
