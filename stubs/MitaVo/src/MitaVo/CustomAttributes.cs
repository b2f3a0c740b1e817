// Stand-in for the MitaVo UI toolkit (headless): named values attached to a control; a missing name reads as null.
namespace MitaVo;

public class CustomAttributes : Dictionary<string, object?>
{
    public new object? this[string name]
    {
        get => TryGetValue(name, out var value) ? value : null;
        set => base[name] = value;
    }
}
