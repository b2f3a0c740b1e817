// Stand-in for the MitaVo UI toolkit (headless): control helpers.
namespace MitaVo;

public static class ControlUtils
{
    /// <summary>Nothing is rendered, with SkiaSharp or otherwise.</summary>
    public static bool SkiaSharpRendering => false;

    /// <summary>The visible controls of type T in the open windows, parents before children.</summary>
    public static IEnumerable<T> EnumVisibleControls<T>()
        where T : AbstractControl
    {
        static IEnumerable<AbstractControl> Visible(AbstractControl c) =>
            !c.Visible ? [] : [c, .. (c as Control)?.Controls.SelectMany(Visible) ?? []];
        return Window.OpenWindows.ToList().SelectMany(Visible).OfType<T>();
    }
}
