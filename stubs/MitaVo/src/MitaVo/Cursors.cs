// Stand-in for the MitaVo UI toolkit (headless): the known cursors.
namespace MitaVo;

public static class Cursors
{
    public static Cursor Hand { get; } = new(nameof(Hand));

    public static Cursor Arrow { get; } = new(nameof(Arrow));

    public static Cursor IBeam { get; } = new(nameof(IBeam));

    public static Cursor SizeWE { get; } = new(nameof(SizeWE));

    public static Cursor SizeNS { get; } = new(nameof(SizeNS));

    public static Cursor Wait { get; } = new(nameof(Wait));

    public static Cursor Cross { get; } = new(nameof(Cross));

    public static Cursor QuestionArrow { get; } = new(nameof(QuestionArrow));

    public static Cursor SizeNESW { get; } = new(nameof(SizeNESW));

    public static Cursor SizeNWSE { get; } = new(nameof(SizeNWSE));

    public static Cursor None { get; } = new(nameof(None));

    public static Cursor HSplit { get; } = new(nameof(HSplit));

    public static Cursor VSplit { get; } = new(nameof(VSplit));

    public static Cursor LeftButton { get; } = new(nameof(LeftButton));

    public static Cursor NoEntry { get; } = new(nameof(NoEntry));

    public static Cursor MiddleButton { get; } = new(nameof(MiddleButton));

    public static Cursor RightButton { get; } = new(nameof(RightButton));

    public static Cursor Sizing { get; } = new(nameof(Sizing));

    public static Cursor Watch { get; } = new(nameof(Watch));
}
