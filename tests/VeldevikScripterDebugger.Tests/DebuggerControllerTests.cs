using MitaVo;
using Veldevik.Scripter.Debugger;
using Veldevik.Scripter.Debugger.UI.MitaVo;
using Kind = Veldevik.Scripter.Debugger.UI.MitaVo.DebuggerControllerCommandKind;

/// <summary>The command hub, the debug toolbar and the debug menu over the test debugger.</summary>
public class DebuggerControllerTests
{
    private static TestDebugger NewDebugger(int breakpointLine)
    {
        var d = new TestDebugger("a.s", "x = 1", "y = x + 2", "print y");
        d.Breakpoints.AddBreakpoint("a.s", breakpointLine);
        return d;
    }

    [Fact]
    public void CommandsReachTheDebuggerAndFollowItsState()
    {
        var d = NewDebugger(2);
        using var c = new DebuggerController { Debugger = d };
        var commands = new List<Kind>();
        c.AfterCommand += (s, e) => commands.Add(e.Command);
        Assert.True(c.CanStartDebug && c.CanCompile && !c.CanStepOut && !c.CanEvaluate);
        Assert.True(c.Compile());

        Assert.True(c.StartDebug());
        Assert.Equal((DebuggerState.BreakMode, 2), (d.State, d.Line));
        Assert.True(c.CanStepOut && c.CanEvaluate && c.CanStop && !c.CanCompile);
        Assert.Equal(c.StartDebugMenuText, Veldevik.Common.StringConsts.DebuggerContinue);

        Assert.True(c.StepOver());
        Assert.Equal(3, d.Line);
        Assert.True(c.StartDebug());
        Assert.Equal(DebuggerState.NotStarted, d.State);
        Assert.Equal(3, d.Variables["y"]);
        int preStartups = 0;
        c.DebuggerPreStartup += (s, e) => preStartups++;
        Assert.True(c.StartWithoutDebug());
        Assert.Equal((DebuggerState.NotStarted, 1), (d.State, preStartups));
        c.RunToCursor();
        Assert.Equal(2, preStartups);
        Assert.Equal([Kind.Compile, Kind.Start, Kind.StepOver, Kind.Start, Kind.StartWithoutDebug], commands);

        // A disposed controller no longer hears the debugger.
        var states = 0;
        c.Dispose();
        c.DebuggerStateChanged += (s, e) => states++;
        d.StartDebugging();
        Assert.Equal(0, states);
    }

    [Fact]
    public void ToolbarButtonsAreEnabledByStateAndRunTheirCommand()
    {
        var d = NewDebugger(3);
        using var c = new DebuggerController { Debugger = d };
        var toolbar = new DebuggerControlToolbar { Controller = c };
        var start = toolbar.GetTool(toolbar.ButtonIdStartDebug)!;
        Assert.True(start.Enabled);
        Assert.False(toolbar.GetTool(toolbar.ButtonIdStepOut)!.Enabled);

        start.PerformClick();
        App.DoEvents();
        Assert.Equal(3, d.Line);
        Assert.True(toolbar.GetTool(toolbar.ButtonIdStepOut)!.Enabled);
        Assert.False(toolbar.GetTool(toolbar.ButtonIdCompile)!.Enabled);

        toolbar.GetTool(toolbar.ButtonIdStopDebugging)!.PerformClick();
        App.DoEvents();
        Assert.Equal(DebuggerState.NotStarted, d.State);
    }

    [Fact]
    public void MenuItemsAreEnabledByStateAndRunTheirCommand()
    {
        var d = NewDebugger(2);
        using var c = new DebuggerController { Debugger = d };
        var menu = new DebugMenu { Controller = c };
        Assert.False(menu.StepOutMenuIem.Enabled);

        menu.StepIntoMenuItem.PerformClick();
        Assert.Equal((DebuggerState.BreakMode, 1), (d.State, d.Line));
        Assert.True(menu.StepOutMenuIem.Enabled);
    }

    [Fact]
    public void ToolbarButtonsHaveTheMenuShortcutsAndTheMenuSetsAShortcutByItemName()
    {
        using var c = new DebuggerController { Debugger = NewDebugger(2) };
        var toolbar = new DebuggerControlToolbar { Controller = c };
        var menu = new DebugMenu { Controller = c };
        Assert.Equal(
            new[] { menu.CompileMenuItem, menu.StartWithoutDebugMenuItem, menu.StepOutMenuIem, menu.EvaluateMenuItem, menu.RunToCursorMenuItem }.Select(i => i.ShortcutKeys),
            new[] { toolbar.ButtonIdCompile, toolbar.ButtonIdStartNoDebug, toolbar.ButtonIdStepOut, toolbar.ButtonIdEvaluate, toolbar.ButtonIdRunToCursor }.Select(id => toolbar.GetTool(id)!.Shortcut));

        menu.UpdateShortcut("miCompile", Keys.F7);
        Assert.Equal(Keys.F7, menu.CompileMenuItem.ShortcutKeys);
    }
}
