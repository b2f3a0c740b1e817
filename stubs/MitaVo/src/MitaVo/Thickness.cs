// Stand-in for the MitaVo UI toolkit (headless): margins and paddings.
namespace MitaVo;

public record struct Thickness(float Left, float Top, float Right, float Bottom)
{
    public Thickness(float all)
        : this(all, all, all, all)
    {
    }

    public static implicit operator Thickness(float all) => new(all);

    public static implicit operator Thickness((float Left, float Top, float Right, float Bottom) t) => new(t.Left, t.Top, t.Right, t.Bottom);
}
