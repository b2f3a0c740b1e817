using System.Drawing;
using MitaVo;
using Veldevik.Common;
using Veldevik.Scripter.Debugger;
using Veldevik.Scripter.Debugger.UI.MitaVo;
using Veldevik.Scripter.Integration.MitaVo;

/// <summary>
/// 012's DebuggerUIController as a host joins it: a tabbed editor container that opens the debugged
/// files, the panels, and the test debugger.
/// </summary>
public class DebuggerUIControllerTests
{
    internal static (TestDebugger, DebugCodeEditContainer, DebuggerUIController, DebuggerPanelsTabControl) Host(params string[] lines)
    {
        var file = Path.GetTempFileName();
        File.WriteAllLines(file, lines);
        var debugger = new TestDebugger(file, lines);
        var container = new DebugCodeEditContainer(new TabControl());
        container.EditorRequested += (s, e) =>
        {
            e.DebugEdit = new DebugCodeEdit();
            e.DebugEdit.LoadFile(e.FileName);
        };
        container.TryGetEditorByFileName(file);
        var panels = new DebuggerPanelsTabControl { Debugger = debugger };
        var controller = new DebuggerUIController(panels, container) { DebuggerPanels = panels, Debugger = debugger };
        return (debugger, container, controller, panels);
    }

    private static string[] Texts(StdTreeView view) => view.Items.Select(i => i.Text).ToArray();

    [Fact]
    public void AStopFillsTheActivePanelAndShowsTheStopLineUntilExecutionResumes()
    {
        var (d, container, _, panels) = Host("x = 1", "y = x + 1", "print y");
        d.Breakpoints.AddBreakpoint(d.File, 2);
        panels.FocusPanel(DebuggerPanelKinds.CallStack);
        d.StartDebugging();
        var edit = container.ActiveEditor!;
        Assert.Equal((d.File, true), (edit.FileName, edit.ReadOnly));
        Assert.NotNull(edit.Source!.LineStyles.GetLineStyle(1, DebugCodeEdit.TraceStyleIndex));
        Assert.Equal(["main, Line 2", "host"], Texts(panels.CallStackPanel.ResultsTreeView));

        panels.FocusPanel(DebuggerPanelKinds.Threads);
        Assert.Equal(2, panels.ThreadsPanel.ThreadsView.Count);
        panels.FocusPanel(DebuggerPanelKinds.Locals);
        Assert.Equal(["x (System.Int32) = 1"], Texts(panels.LocalsPanel.ResultsTreeView));
        panels.WatchesPanel.AddWatch("x + 5");
        d.StepOver();
        panels.FocusPanel(DebuggerPanelKinds.Watches);
        Assert.Equal(["x + 5 (System.Int32) = 6"], Texts(panels.WatchesPanel.ResultsTreeView));

        d.Continue();
        Assert.Null(edit.Source.LineStyles.GetLineStyle(2, DebugCodeEdit.TraceStyleIndex));
        Assert.False(edit.ReadOnly);
        Assert.Empty(panels.CallStackPanel.ResultsTreeView.Items);
    }

    [Fact]
    public void RunToCursorFromTheMenuStopsAtTheCaretLineAndLeavesNoBreakpointOfItsOwn()
    {
        var (d, container, controller, _) = Host("x = 1", "y = x + 1", "print y", "z = y");
        using var c = new DebuggerController { Debugger = d, CommandsListener = controller.DefaultCommands };
        var menu = new DebugMenu { Controller = c };
        var edit = container.TryActivateEditor(d.File)!;
        edit.Position = new(0, 1);
        menu.RunToCursorMenuItem.PerformClick();
        Assert.Equal(2, d.Line);
        Assert.Empty(d.Breakpoints.Breakpoints);

        var own = d.Breakpoints.AddBreakpoint(d.File, 4);
        edit.Position = new(0, 3);
        menu.RunToCursorMenuItem.PerformClick();
        Assert.Equal(4, d.Line);
        Assert.Same(own, d.Breakpoints.Breakpoints.Single());
    }

    [Fact]
    public void AnEditorThatTheStopOpensIsReadOnly()
    {
        var (d, container, _, _) = Host("x = 1", "print x");
        container.CloseFile(d.File);
        d.Breakpoints.AddBreakpoint(d.File, 2);
        d.StartDebugging();
        Assert.True(container.ActiveEditor!.ReadOnly);
    }

    [Fact]
    public void StopClearsTheMarkerOfTheSwitchedToFrame()
    {
        var (d, container, _, panels) = Host("x = 1", "y = x + 1", "print y");
        d.Breakpoints.AddBreakpoint(d.File, 2);
        d.StartDebugging();
        StackFrame frame = new() { Name = "f()", File = d.File, Line = 1, Index = 1, IsMyCode = true, IsManaged = true };
        panels.CallStackPanel.SetFrames([frame]);
        panels.CallStackPanel.ResultsTreeView.SelectFirstItem();
        panels.CallStackPanel.RunSwitchToFrameCommand();
        var styles = container.ActiveEditor!.Source!.LineStyles;
        Assert.NotNull(styles.GetLineStyle(0, DebugCodeEdit.StackStyleIndex));

        d.StepOver();
        Assert.Null(styles.GetLineStyle(0, DebugCodeEdit.StackStyleIndex));
        d.SwitchToStackFrame(frame);
        d.StopDebuggingAsync();
        Assert.Null(styles.GetLineStyle(0, DebugCodeEdit.StackStyleIndex));
    }

    [Fact]
    public void PanelClicksNavigateTheEditors()
    {
        var (d, container, _, panels) = Host("x = 1", "oops", "print x");
        Assert.False(d.StartDebugging());
        panels.ErrorsPanel.SelectFirstError();
        Assert.Equal(new Point(0, 1), container.ActiveEditor!.Position);

        panels.FindResultsPanel.AddFindResult(new FileRange(new(3, 3), new(4, 3), d.File, "print x"));
        panels.FindResultsPanel.FindResultsView.SelectFirstItem();
        panels.FindResultsPanel.NavigateToRange();
        App.DoEvents();
        Assert.Equal(new Point(2, 2), container.ActiveEditor.Position);

        d.Breakpoints.AddBreakpoint(d.File, 1);
        panels.BreakpointsPanel.BreakpointsView.SelectedIndex = 0;
        panels.BreakpointsPanel.BreakpointsView.PerformDoubleClick();
        Assert.Equal(new Point(0, 0), container.ActiveEditor.Position);

        panels.CallStackPanel.SetFrames([new() { Name = "main()", File = d.File, Line = 3, IsMyCode = true, IsManaged = true }]);
        panels.CallStackPanel.ResultsTreeView.SelectFirstItem();
        panels.CallStackPanel.RunGoToSourceCodeCommand();
        Assert.Equal(new Point(0, 2), container.ActiveEditor.Position);
    }

    [Fact]
    public void TheDefaultEvaluateCommandAddsAWatchToTheWatchesPanel()
    {
        var (d, _, controller, panels) = Host("x = 1", "print x");
        d.Breakpoints.AddBreakpoint(d.File, 2);
        d.StartDebugging();
        Assert.True(controller.DefaultCommands.EvaluateExpression());
        var dialog = Window.OpenWindows.OfType<EvaluateDialog>().Single();
        dialog.Expression = "x + 1";
        dialog.Controls.OfType<Control>().SelectMany(c => c.Controls.OfType<StdButton>()).Single(b => b.Text == "Add Watch").PerformClick();
        dialog.Close();
        Assert.True(panels.IsPanelActive(DebuggerPanelKinds.Watches));
        Assert.Equal(["x + 1 (System.Int32) = 2"], Texts(panels.WatchesPanel.ResultsTreeView));
    }
}
