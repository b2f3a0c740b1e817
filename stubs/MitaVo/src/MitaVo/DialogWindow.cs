// Stand-in for the MitaVo UI toolkit (headless): a dialog window: shown without blocking, it reports its result when closed.
namespace MitaVo;

public class DialogWindow : Form
{
    private Action<bool>? onResult;

    private ModalResult modalResult;

    /// <summary>Setting a result other than None closes the open dialog.</summary>
    public ModalResult ModalResult
    {
        get => modalResult;
        set
        {
            modalResult = value;
            if (value != ModalResult.None)
                Close();
        }
    }

    public ModalResult EnterModalResult { get; set; }

    public ModalResult EscModalResult { get; set; }

    public void ShowDialogAsync() => ShowDialogAsync(null, null);

    /// <summary>Opens the dialog; when it closes, onResult learns whether it was accepted.</summary>
    public void ShowDialogAsync(Window? owner, Action<bool>? onResult)
    {
        modalResult = ModalResult.None;
        this.onResult = onResult;
        Show();
    }

    protected override void OnClosed(EventArgs e)
    {
        base.OnClosed(e);
        var action = onResult;
        onResult = null;
        action?.Invoke(ModalResult == ModalResult.OK);
    }
}
