// Stand-in for the MitaVo UI toolkit (headless): a message box: an open window, closed from code with the button chosen.
namespace MitaVo;

public class MessageBox : DialogWindow
{
    private MessageBox(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
    {
        Text = message;
        Title = caption;
        Buttons = buttons;
        MessageIcon = icon;
    }

    public MessageBoxButtons Buttons { get; }

    public MessageBoxIcon MessageIcon { get; }

    public DialogResult Result { get; private set; }

    public static void Show(string message) => Show(null, message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, null);

    public static void Show(string message, MessageBoxResultDelegate? onClose) => Show(null, message, string.Empty, MessageBoxButtons.OK, MessageBoxIcon.None, onClose);

    public static void Show(string message, string caption, MessageBoxResultDelegate? onClose) => Show(null, message, caption, MessageBoxButtons.OK, MessageBoxIcon.None, onClose);

    public static void Show(Window? owner, string message, string caption, MessageBoxResultDelegate? onClose) => Show(owner, message, caption, MessageBoxButtons.OK, MessageBoxIcon.None, onClose);

    public static void Show(string message, string caption, MessageBoxButtons buttons, MessageBoxResultDelegate? onClose) => Show(null, message, caption, buttons, MessageBoxIcon.None, onClose);

    public static void Show(string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxResultDelegate? onClose) => Show(null, message, caption, buttons, icon, onClose);

    public static void Show(Window? owner, string message, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxResultDelegate? onClose)
    {
        var box = new MessageBox(message, caption, buttons, icon);
        box.ShowDialogAsync(owner, _ => onClose?.Invoke(new(box.Result)));
    }

    /// <summary>Closes the box as if the button of that result was pressed.</summary>
    public void Close(DialogResult result)
    {
        Result = result;
        Close();
    }
}
