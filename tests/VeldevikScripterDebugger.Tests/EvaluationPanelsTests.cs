using MitaVo;
using Veldevik.Scripter.Debugger;
using Veldevik.Scripter.Debugger.UI.MitaVo;

/// <summary>The call stack, threads, locals and watches panels, filled from the test debugger's stop.</summary>
public class EvaluationPanelsTests
{
    private readonly TestDebugger debugger;
    private readonly DebuggerPanelsTabControl panels;

    public EvaluationPanelsTests()
    {
        var file = Path.GetTempFileName();
        debugger = new ScopedDebugger(file, "x = 1", "y = x + 1", "print y");
        debugger.Breakpoints.AddBreakpoint(file, 2);
        panels = new DebuggerPanelsTabControl { Debugger = debugger };
        debugger.StartDebugging();
    }

    private static string[] Texts(StdTreeView view) => view.Items.Select(i => i.Text).ToArray();

    [Fact]
    public void CallStackShowsFramesSwitchesToOneAndClearsOnResume()
    {
        var panel = panels.CallStackPanel;
        StackFrame? clicked = null, switched = null;
        panel.CallStackClick += (s, e) => clicked = e.StackFrame;
        debugger.StackFrameSwitched += (s, e) => switched = e.Frame;
        panel.SetFrames(debugger.GetStackFramesAsync().Result.Frames);
        Assert.Equal(["main, Line 2", "host"], Texts(panel.ResultsTreeView));

        panel.ResultsTreeView.SelectFirstItem();
        panel.RunSwitchToFrameCommand();
        Assert.Same(clicked, switched);

        debugger.Continue();
        Assert.Empty(panel.ResultsTreeView.Items);
    }

    [Fact]
    public void ThreadsShowActivateAndClearOnStop()
    {
        var panel = panels.ThreadsPanel;
        var threads = debugger.GetThreadsAsync().Result.Threads;
        panel.SetThreads(threads);
        Assert.Equal(2, panel.ThreadsView.Count);
        Assert.Equal("main.s [1] => row1", panel.ThreadsView.Items[0].Text);

        panel.ActivateThread(threads[1]);
        Assert.Equal(0, debugger.ActiveThreadId);
        panel.ActivateThread(threads[0]);
        Assert.Equal(1, debugger.ActiveThreadId);

        debugger.StopDebuggingAsync();
        Assert.Equal(0, panel.ThreadsView.Count);
    }

    [Fact]
    public async Task LocalsShowVariablesAddToWatchAndClearOnStop()
    {
        var panel = panels.LocalsPanel;
        var disposed = new LocalsPanel { Debugger = debugger };
        string? added = null;
        panel.AddToWatchClick += (s, e) => added = e.Expression;
        await panel.EvaluateVariables(debugger.GetVariablesInScopeAsync().Result.VariableNames);
        Assert.Equal(["x (System.Int32) = 1"], Texts(panel.ResultsTreeView));
        await disposed.EvaluateVariables(["x"]);
        disposed.Dispose();
        Assert.Null(disposed.TreeController);

        panel.ResultsTreeView.SelectFirstItem();
        panel.RunAddToWatchCommand();
        Assert.Equal("x", added);

        debugger.StopDebuggingAsync();
        Assert.Empty(panel.ResultsTreeView.Items);
        Assert.Single(disposed.ResultsTreeView.Items);
    }

    [Fact]
    public async Task WatchesEvaluateTheirExpressionsAfterEachStep()
    {
        var panel = panels.WatchesPanel;
        await panel.AddWatch("x + 1");
        DialogFactory.Answer = p => "y";
        panel.RunAddWatchCommand();
        Assert.Equal(["x + 1 (System.Int32) = 2", "y = Error: Unknown name y"], Texts(panel.ResultsTreeView));
        await panel.AddWatch("x + 1", true, true);
        Assert.Equal("x + 1", panel.SelectedWatch);
        await panel.AddWatch("x", true, true);
        Assert.Equal("x", panel.SelectedWatch);

        debugger.StepOver();
        await panel.EvaluateWatchExpressions();
        Assert.Equal("y (System.Int32) = 2", Texts(panel.ResultsTreeView)[1]);

        // Deleting the last watch empties the tree.
        for (int i = 0; i < 3; i++)
        {
            panel.ResultsTreeView.SelectFirstItem();
            await panel.DeleteSelectedWatch();
        }

        Assert.Empty(panel.ResultsTreeView.Items);
    }

    /// <summary>The test debugger with a scope service that names a method by the 0-based row it is given.</summary>
    private class ScopedDebugger(string file, params string[] lines) : TestDebugger(file, lines), IScopeResolutionService
    {
        public override IScopeResolutionService ScopeResolutionService => this;

        public string GetRelativeFilePath(string path) => "main.s";

        public string GetMethodName(string file, System.Drawing.Point position, List<string> parameters, bool includeNames, bool includeTypes)
            => "row" + position.Y;
    }
}
