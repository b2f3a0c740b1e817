// Stand-in for the MitaVo UI toolkit (headless): a control that holds children and can be clicked from code.
namespace MitaVo;

public class Control : AbstractControl, IWin32Window
{
    public Control() => Controls = new(this);

    public event EventHandler? Click;

    public ControlCollection Controls { get; }

    public LayoutStyle Layout { get; set; }

    public HorizontalAlignment HorizontalAlignment { get; set; }

    public HVAlignment Alignment { get; set; }

    public bool HasBorder { get; set; } = true;

    public bool TabStop { get; set; } = true;

    public float SuggestedWidth { get; set; }

    /// <summary>Clicks the control from code, as a user would.</summary>
    public void PerformClick() => Click?.Invoke(this, EventArgs.Empty);
}
