// Stand-in for the MitaVo UI toolkit (headless): a text box of several lines.
namespace MitaVo;

public class MultilineTextBox : TextBox
{
    public bool ReadOnly { get; set; }

    public bool AllowDefaultContextMenu { get; set; } = true;

    public bool IsEmpty => Text.Length == 0;

    public void AppendText(string text) => Text += text;

    public void Clear() => Text = string.Empty;

    public void MoveToEndOfText() => SetSelection(Text.Length, Text.Length);

    public void MoveToBeginOfText() => SetSelection(0, 0);
}
