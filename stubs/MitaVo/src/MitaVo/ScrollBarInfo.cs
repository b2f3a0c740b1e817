// Stand-in for the MitaVo UI toolkit (headless): the state of a scroll bar, compared by value.
namespace MitaVo;

public struct ScrollBarInfo : IEquatable<ScrollBarInfo>
{
    public static ScrollBarInfo Default => default;

    public int Position { get; set; }

    public int PageSize { get; set; }

    public int Range { get; set; }

    public HiddenOrVisible Visibility { get; set; }

    public readonly ScrollBarInfo Clone() => this;

    public readonly ScrollBarInfo WithPosition(int position) => this with { Position = position };

    public readonly bool Equals(ScrollBarInfo other) => (Position, PageSize, Range, Visibility) == (other.Position, other.PageSize, other.Range, other.Visibility);

    public override readonly bool Equals(object? obj) => obj is ScrollBarInfo other && Equals(other);

    public override readonly int GetHashCode() => HashCode.Combine(Position, PageSize, Range, Visibility);

    public static bool operator ==(ScrollBarInfo a, ScrollBarInfo b) => a.Equals(b);

    public static bool operator !=(ScrollBarInfo a, ScrollBarInfo b) => !a.Equals(b);
}
