// Stand-in for the MitaVo UI toolkit (headless): an item of a toolbar (text, picture or button); its state
// is read back and its click performed from code.
using Veldevik.Drawing;

namespace MitaVo;

public class ToolBarItem : Control
{
    public SvgImage? Image { get; set; }

    /// <summary>Whether a sticky button is shown pressed.</summary>
    public bool Sticky { get; set; }

    public bool TextVisible { get; set; } = true;

    public string? ShortHelp { get; set; }

    public Keys Shortcut { get; set; }
}
