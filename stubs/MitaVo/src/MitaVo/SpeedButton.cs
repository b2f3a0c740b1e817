// Stand-in for the MitaVo UI toolkit (headless): a toolbar button; a click runs its command while the command can execute.
using Veldevik.Drawing;

namespace MitaVo;

public class SpeedButton : Control
{
    public SpeedButton() => Click += (s, e) => Command?.Execute();

    public Image? Image { get; set; }

    public bool ImageVisible { get; set; } = true;

    public bool TextVisible { get; set; } = true;

    public string? ToolTip { get; set; }

    public Command? Command { get; set; }

    public bool Enabled => Command?.CanExecute() != false;
}
