using Veldevik.Scripter.Debugger;
using Veldevik.Scripter.Debugger.UI.MitaVo;

/// <summary>The rules the jobs rest on: commands by state, suspension, batched breakpoint events.</summary>
public class DebuggerRulesTests
{
    [Fact]
    public void CommandsFollowTheStateAndWaitWhileAnEvaluationRuns()
    {
        var d = new TestDebugger("a.s", "x = 1", "y = 2");
        var events = new List<string>();
        d.BeforeStep += (s, e) => events.Add("before step");
        d.ExecutionResumed += (s, e) => events.Add("resumed");
        // Continue is refused when nothing runs.
        Assert.False(d.Continue());
        Assert.True(d.StepInto());
        Assert.Equal((DebuggerState.BreakMode, 1), (d.State, d.Line));
        // Starting again is refused while already in break mode.
        Assert.False(d.StartDebugging());

        // The evaluation suspension blocks stepping but still lets Stop through.
        var token = d.SuspendCommands(ScriptDebuggerBase.SuspendedCommandsWhenEvaluating);
        Assert.False(d.StepOver());
        Assert.True(d.CanExecuteCommand(DebuggerCommandKind.Stop));
        // Only the token the suspension returned lifts it; null leaves the commands blocked.
        d.ResumeSuspendedCommands(null);
        Assert.False(d.CanExecuteCommand(DebuggerCommandKind.Continue));
        d.ResumeSuspendedCommands(token);
        Assert.True(d.StepOver());
        Assert.Equal(2, d.Line);
        // Starting by StepInto raises neither event, and refused commands raise nothing, so only
        // the one StepOver shows here.
        Assert.Equal(["before step", "resumed"], events);
    }

    [Fact]
    public void BreakpointEventsAreBatchedButEachRemovalIsReported()
    {
        var breakpoints = new TestDebugger("a.s").Breakpoints;
        var first = breakpoints.AddBreakpoint("a.s", 1);
        breakpoints.AddBreakpoint("a.s", 2);
        int changed = 0, removed = 0, stateChanged = 0;
        breakpoints.Changed += (s, e) => changed++;
        breakpoints.BreakpointRemoved += (s, e) => removed++;
        breakpoints.BreakpointStateChanged += (s, e) => stateChanged++;

        // Added breakpoints are already enabled, so only setting false is a state change.
        first.Enabled = true;
        first.Enabled = false;
        breakpoints.Clear();
        Assert.False(breakpoints.RemoveBreakpoint(first));
        // Changed: once for the state change and once for the whole Clear; removed: once per
        // cleared breakpoint; removing an already removed one returns false and raises nothing.
        Assert.Equal((2, 2, 1), (changed, removed, stateChanged));
    }

    [Fact]
    public void ControllerWithoutDebuggerRefusesEveryCommand()
    {
        // With no Debugger set, every command, including the default ones, returns false.
        using var c = new DebuggerController();
        Assert.False(c.StartDebug() || c.Compile() || c.StepOver() || c.StopDebug() || c.EvalExpression());
        Assert.False(c.DefaultCommands.Start() || c.DefaultCommands.Stop() || c.DefaultCommands.Compile());
    }
}
