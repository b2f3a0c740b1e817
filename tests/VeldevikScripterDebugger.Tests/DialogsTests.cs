using MitaVo;
using Veldevik.Common;
using Veldevik.Scripter.Debugger.UI.MitaVo;

/// <summary>The find results panel, the evaluate dialog and setting a value through the evaluator.</summary>
public class DialogsTests
{
    private static IEnumerable<Control> All(Control c) => c.Controls.OfType<Control>().SelectMany(x => All(x).Prepend(x));

    private static T Find<T>(Control c, string text)
        where T : Control => All(c).OfType<T>().Single(x => x.Text == text);

    private static (TestDebugger, DebuggerController, EvaluateDialog) OpenEvaluateDialog()
    {
        var d = new TestDebugger("a.s", "x = 1", "print x");
        d.Breakpoints.AddBreakpoint("a.s", 2);
        d.StartDebugging();
        var c = new DebuggerController { Debugger = d };
        Assert.True(c.EvalExpression());
        return (d, c, Window.OpenWindows.OfType<EvaluateDialog>().Single());
    }

    [Fact]
    public void FindResultsListAndNavigate()
    {
        var panel = new DebuggerPanelsTabControl().FindResultsPanel;
        IFileRange? clicked = null;
        panel.FindResultClick += (s, e) => clicked = e.FileRange;
        panel.AddFindResults(new RangeList
        {
            new FileRange(new(4, 1), new(7, 1), "/p/a.s", "y = x + 1"),
            new FileRange(new(0, 0), new(1, 0), "/p/b.s", "x = 1"),
        });
        var view = panel.FindResultsView;
        Assert.Equal(2, view.Items.Count);
        Assert.Equal("Ln: 1, a.s: y = x + 1", view.Items[0].Text);

        view.SelectLastItem();
        view.ListBox.PerformDoubleClick();
        App.DoEvents();
        Assert.Equal(("/p/b.s", 0), (clicked!.FileName, clicked.StartPoint.Y));
    }

    [Fact]
    public void EvaluateDialogEvaluatesAnExpressionAndAddsAWatch()
    {
        var (_, controller, dialog) = OpenEvaluateDialog();
        string? watch = null;
        controller.WatchAdded += (s, e) => watch = e.Expression;
        dialog.Expression = "x + 1";
        Find<StdButton>(dialog, "Evaluate").PerformClick();
        Assert.Equal("x + 1 (System.Int32) = 2", All(dialog).OfType<StdTreeView>().Single().Items.Single().Text);

        Find<StdButton>(dialog, "Add Watch").PerformClick();
        Assert.Equal("x + 1", watch);
        Find<StdButton>(dialog, "Close").PerformClick();
        Assert.DoesNotContain(dialog, Window.OpenWindows);
    }

    [Fact]
    public void SetValueAssignsThroughTheEvaluator()
    {
        var (debugger, _, dialog) = OpenEvaluateDialog();
        dialog.Expression = "x";
        Find<StdButton>(dialog, "Evaluate").PerformClick();
        var tree = All(dialog).OfType<StdTreeView>().Single();
        tree.SelectFirstItem();
        tree.ContextMenuStrip!.Show(tree, default);
        tree.ContextMenuStrip.Items.Single().PerformClick();

        var edit = Window.OpenWindows.OfType<EditValueDialog>().Single();
        Find<TextBox>(edit, "1").Text = "x + 4";
        Find<StdButton>(edit, "OK").PerformClick();
        Assert.Equal(5, debugger.Variables["x"]);
        Assert.Equal("x (System.Int32) = 5", tree.Items.Single().Text);

        // Enter closes the dialog with its EnterModalResult, without the OK button's handler.
        tree.ContextMenuStrip.Items.Single().PerformClick();
        Find<TextBox>(edit, "5").Text = "x + 1";
        edit.ModalResult = edit.EnterModalResult;
        Assert.Equal(6, debugger.Variables["x"]);

        // A cancelled edit is not shown when the dialog opens again.
        tree.ContextMenuStrip.Items.Single().PerformClick();
        Find<TextBox>(edit, "6").Text = "99";
        Find<StdButton>(edit, "Cancel").PerformClick();
        tree.ContextMenuStrip.Items.Single().PerformClick();
        Find<StdButton>(edit, "OK").PerformClick();
        Assert.Equal(6, debugger.Variables["x"]);
        dialog.Close();
    }

    [Fact]
    public async Task SetValueFromTheLocalsAndWatchesPanelsAssignsOrShowsTheError()
    {
        var (debugger, _, dialog) = OpenEvaluateDialog();
        dialog.Close();
        var panels = new DebuggerPanelsTabControl { Debugger = debugger, Parent = new Form() };
        await panels.LocalsPanel.EvaluateVariables(["x"]);
        panels.LocalsPanel.ResultsTreeView.SelectFirstItem();
        panels.LocalsPanel.RunSetValueCommand();
        var edit = Window.OpenWindows.OfType<EditValueDialog>().Single();
        Find<TextBox>(edit, "1").Text = "x + 4";
        Find<StdButton>(edit, "OK").PerformClick();
        Assert.Equal(5, debugger.Variables["x"]);

        await panels.WatchesPanel.AddWatch("x");
        panels.WatchesPanel.ResultsTreeView.SelectFirstItem();
        panels.WatchesPanel.RunSetValueCommand();
        Find<TextBox>(edit, "5").Text = "zz";
        Find<StdButton>(edit, "OK").PerformClick();
        App.DoEvents();
        var box = Window.OpenWindows.OfType<MessageBox>().Single();
        Assert.Contains("Unknown name zz", box.Text);
        Assert.Equal(EvaluationResultsTreeImages.GetErrorImageIndex(), panels.WatchesPanel.ResultsTreeView.SelectedItem!.ImageIndex);
        box.Close(DialogResult.OK);
    }
}
