// Stand-in for the MitaVo UI toolkit (headless): a dialog window: shown without blocking, it reports its result when closed.
namespace MitaVo;

public class DialogWindow : Form
{
    private Action<bool>? onResult;

    public ModalResult ModalResult { get; set; }

    public ModalResult EscModalResult { get; set; }

    /// <summary>Opens the dialog; when it closes, onResult learns whether it was accepted.</summary>
    public void ShowDialogAsync(Window? owner, Action<bool>? onResult)
    {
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
