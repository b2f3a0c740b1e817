using MitaVo;
using Veldevik.Scripter;
using Veldevik.Scripter.Debugger;
using Veldevik.Scripter.Debugger.UI;
using Veldevik.Scripter.Debugger.UI.MitaVo;

/// <summary>The panels tab control and its output, errors and breakpoints panels over the test debugger.</summary>
public class PanelsTests
{
    [Fact]
    public void TabControlHoldsEveryPanelAndFocusesOne()
    {
        var panels = new DebuggerPanelsTabControl();
        var active = 0;
        panels.ActivePanelChanged += (s, e) => active++;
        Assert.Equal(8, panels.Pages.Count);

        panels.FocusPanel(DebuggerPanelKinds.Watches);
        Assert.Same(panels.WatchesPanel, panels.SelectedPage!.Controls.Single());
        Assert.True(panels.IsPanelActive(DebuggerPanelKinds.Watches));
        Assert.Equal(1, active);
    }

    [Fact]
    public void OutputShowsTheDebuggerLog()
    {
        var d = new TestDebugger("a.s", "x = 40", "print x + 2", "print x + 3");
        var panels = new DebuggerPanelsTabControl { Debugger = d };
        d.StartDebugging();
        App.DoEvents();
        Assert.Contains("42" + Environment.NewLine + "43", ((Control)panels.OutputPanel.OutputTextBox).Text);
    }

    [Fact]
    public void ErrorsListTheCompileDiagnosticsAndNavigate()
    {
        var d = new TestDebugger("a.s", "x = 1", "oops", "y = 2", "bad");
        var panels = new DebuggerPanelsTabControl { Debugger = d };
        var clicked = new List<ScriptCompilationDiagnostic>();
        panels.ErrorsPanel.ErrorClick += (s, e) => clicked.Add(e.Error!.Value);

        Assert.False(d.StartDebugging());
        Assert.Equal(2, panels.ErrorsPanel.ErrorsView.Items.Count);
        panels.ErrorsPanel.SelectFirstError();
        panels.ErrorsPanel.NextError();
        Assert.Equal([1, 3], clicked.Select(e => e.Line));

        // A disposed panel is no longer refilled.
        panels.ErrorsPanel.Reset();
        panels.ErrorsPanel.Dispose();
        Assert.False(d.StartDebugging());
        Assert.Empty(panels.ErrorsPanel.ErrorsView.Items);
    }

    [Fact]
    public void BreakpointsListToggleEnableAndDelete()
    {
        var d = new TestDebugger("a.s", "x = 1", "y = 2");
        d.Breakpoints.AddBreakpoint("a.s", 2);
        var panel = new DebuggerPanelsTabControl { Debugger = d }.BreakpointsPanel;
        var list = panel.BreakpointsView;
        var menu = list.ContextMenuStrip!.Items;
        Assert.Equal(1, list.Count);

        panel.Toggle("a.s", 1);
        list.SelectedIndex = 1;
        list.Items[1].IsChecked = false;
        Assert.False(d.Breakpoints.Breakpoints.Single(b => b.LineNumber == 2).Enabled);
        menu[1].PerformClick();
        Assert.True(d.Breakpoints.Breakpoints.Single(b => b.LineNumber == 2).Enabled);

        panel.Toggle("a.s", 1);
        list.SelectedIndex = 0;
        menu[0].PerformClick();
        Assert.Empty(d.Breakpoints.Breakpoints);
        Assert.Equal(0, list.Count);
        panel.Dispose();
        d.Breakpoints.AddBreakpoint("a.s", 1);
        Assert.Equal(0, list.Count);
    }
}
