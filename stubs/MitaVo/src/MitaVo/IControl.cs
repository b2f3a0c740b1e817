// Stand-in for the MitaVo UI toolkit (headless): what every control offers.
namespace MitaVo;

public interface IControl
{
    string Text { get; set; }

    bool Enabled { get; set; }

    bool CanFocus { get; }

    bool Focused { get; }

    bool SetFocusIfPossible();
}
