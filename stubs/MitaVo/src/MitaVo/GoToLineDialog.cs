// Stand-in for the MitaVo UI toolkit (headless): the go-to-line prompt: a message, a line number from 1 to the line count, accept and cancel.
namespace MitaVo;

public class GoToLineDialog(int lines) : DialogWindow
{
    private int line = 1;

    public string Message { get; set; } = string.Empty;

    public string AcceptButtonText { get; set; } = "OK";

    public string CancelButtonText { get; set; } = "Cancel";

    public int Line
    {
        get => line;
        set => line = Math.Clamp(value, 1, Math.Max(lines, 1));
    }

    /// <summary>Closes the prompt as the accept button does.</summary>
    public void Accept()
    {
        ModalResult = ModalResult.OK;
        Close();
    }
}
