using System.Drawing;
using MitaVo;
using Veldevik.Editor.MitaVo;
using Veldevik.Scripter.Debugger.UI.MitaVo;
using Veldevik.Scripter.Integration.MitaVo;
using Veldevik.Syntax;
using Veldevik.Syntax.CodeCompletion;
using static DebuggerUIControllerTests;

/// <summary>012's editors: DebugCodeEdit, the tabbed DebugCodeEditContainer and OutputSyntaxEdit.</summary>
public class DebugEditorsTests
{
    [Fact]
    public void F9TogglesABreakpointOnTheCaretLineAndTheStopLineIsShown()
    {
        var (d, container, _, _) = Host("x = 1", "y = x + 1", "print y");
        var edit = container.TryActivateEditor(d.File)!;
        edit.Position = new(0, 1);
        edit.PerformKeyDown(Keys.F9);
        Assert.Equal(2, d.Breakpoints.Breakpoints.Single().LineNumber);
        Assert.NotNull(edit.Source!.LineStyles.GetLineStyle(1, DebugCodeEdit.BreakpointStyleIndex));

        d.StartDebugging();
        Assert.NotNull(edit.Source.LineStyles.GetLineStyle(1, DebugCodeEdit.TraceStyleIndex));
        edit.DefaultMenu.Items.Single(i => i.Text == "Toggle Breakpoint").PerformClick();
        Assert.Empty(d.Breakpoints.Breakpoints);
        Assert.Null(edit.Source.LineStyles.GetLineStyle(1, DebugCodeEdit.BreakpointStyleIndex));
    }

    [Fact]
    public void AQuickInfoInBreakModeShowsADataTipUnlessDataTipsAreOff()
    {
        var (d, container, _, _) = Host("x = 1", "y = x + 1", "print y");
        var edit = container.TryActivateEditor(d.File)!;
        var box = (AuiCodeCompletionBox)edit.CodeCompletionBox;
        string? Tip(string symbol)
        {
            box.Close(false);
            edit.ExecuteCodeCompletion(new() { CompletionType = CodeCompletionType.QuickInfo, Provider = new QuickInfo(symbol), Notify = true });
            return box.Visible ? box.Provider!.Single().Name : null;
        }

        d.Breakpoints.AddBreakpoint(d.File, 2);
        d.StartDebugging();
        Assert.Null(Tip("y"));
        d.StepOver();
        Assert.Equal("y = 2", Tip("y"));
        edit.DataTipsEnabled = false;
        Assert.Null(Tip("x"));
    }

    [Fact]
    public void ContainerOpensShowsNavigatesToAndClosesFiles()
    {
        var (d, container, controller, _) = Host("x = 1", "print x");
        controller.NavigateToFile(d.File, 2, 3);
        var edit = container.ActiveEditor!;
        Assert.Equal((d.File, "x = 1\nprint x", new Point(2, 1)), (edit.FileName, edit.Text, edit.Position));
        edit.JumpToDeclaration();
        Assert.Equal(new Point(0, 1), edit.Position);
        Assert.Same(edit, container.TryGetEditorByFileName(d.File.ToUpperInvariant()));
        edit.PressChar('a');
        Assert.Equal(Path.GetFileName(d.File) + "*", edit.Parent!.Text);
        edit.Modified = false;
        Assert.Equal(Path.GetFileName(d.File), edit.Parent.Text);

        container.CloseFile(d.File);
        Assert.Empty(container.Editors);
        edit.Modified = true;
        Assert.Null(container.ActiveEditor);
    }

    [Fact]
    public void OutputSyntaxEditShowsTheOutput()
    {
        var (d, _, controller, panels) = Host("x = 2", "print x + 3");
        d.StartDebugging();
        controller.WriteLineToOutput("done");
        App.DoEvents();
        var box = Assert.IsType<OutputSyntaxEdit>(panels.OutputPanel.OutputTextBox);
        Assert.Contains("5\ndone\n", box.Text);
        Assert.True(box.ReadOnly);
    }

    [Fact]
    public void BreakpointsMoveWithInsertedLinesAndGoWithDeletedOnes()
    {
        var (d, container, _, _) = Host("x = 1", "y = x + 1", "print y");
        var edit = container.TryActivateEditor(d.File)!;
        edit.Position = new(0, 1);
        edit.PerformKeyDown(Keys.F9);
        d.Breakpoints.Breakpoints.Single().Enabled = false;
        edit.Position = new(0, 0);
        edit.PressChar('\n');
        Assert.Equal((3, false), (d.Breakpoints.Breakpoints.Single().LineNumber, d.Breakpoints.Breakpoints.Single().Enabled));
        Assert.NotNull(edit.Source!.LineStyles.GetLineStyle(2, DebugCodeEdit.BreakpointDisabledStyleIndex));

        edit.Selection.SetSelection(new(0, 1), new(0, 3));
        edit.PressChar('\b');
        Assert.Equal("\nprint y", edit.Text);
        Assert.Empty(d.Breakpoints.Breakpoints);
        Assert.Empty(edit.Source.LineStyles);
    }

    [Fact]
    public void MarkersFollowTheBreakpointsPanel()
    {
        var (d, container, _, panels) = Host("x = 1", "y = x + 1", "print y");
        var edit = container.TryActivateEditor(d.File)!;
        panels.BreakpointsPanel.Toggle(d.File, 2);
        panels.BreakpointsPanel.Toggle(d.File, 3);
        Assert.Equal([1, 2], edit.Source!.LineStyles.Where(s => s.Index == DebugCodeEdit.BreakpointStyleIndex).Select(s => s.Line));

        panels.BreakpointsPanel.Clear();
        Assert.Empty(edit.Source.LineStyles);
    }

    [Fact]
    public void ClosingAFileThatWasNeverShownForgetsItsEditor()
    {
        var (d, container, _, _) = Host("x = 1");
        container.CloseFile(d.File);
        Assert.Empty(container.Editors);
    }
}
