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

    /// <summary>Adds a toolbar button that opens the menu.</summary>
    public static ToolBarItem CreateMoreActionsButton(this ToolBar toolBar, ContextMenuStrip menu)
    {
        var id = toolBar.AddSpeedBtn(image: KnownSvgImages.ImgMoreActions, onClick: (s, e) => menu.Show(toolBar, default));
        return toolBar.GetTool(id)!;
    }

    /// <summary>There is no touch screen: a long tap never comes.</summary>
    public static void EnableContextMenuOnLongTap(this Control control, bool enable = true)
    {
    }

    /// <summary>Runs a test action on every visible control of type T.</summary>
    public static void RunTestControlAction<T>(string name, Action<T> action)
        where T : AbstractControl
    {
        foreach (var control in EnumVisibleControls<T>())
            action(control);
    }
}
