// Stand-in for the MitaVo UI toolkit (headless): a menu item ("-" is a separator); a click, performed from
// code, raises Click and runs its click action and command.
using Veldevik.Drawing;

namespace MitaVo;

public class MenuItem : Control
{
    public MenuItem() => Click += (s, e) =>
    {
        ClickAction?.Invoke();
        Command?.Execute();
    };

    public MenuItem(string text)
        : this() => Text = text;

    public List<MenuItem> Items { get; } = [];

    public Keys ShortcutKeys { get; set; }

    public bool Checked { get; set; }

    public ImageSet? Image { get; set; }

    public Command? Command { get; set; }

    public Action? ClickAction { get; set; }

    /// <summary>Enables the item while its command can execute.</summary>
    public void UpdateCommandState()
    {
        if (Command is not null)
            Enabled = Command.CanExecute();
    }
}
