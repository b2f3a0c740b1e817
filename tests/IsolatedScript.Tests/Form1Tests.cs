using IsolatedScript;
using MitaVo;
using Veldevik.Editor.MitaVo;

namespace IsolatedScript.Tests;

// pythonnet starts CPython once per process: both tests are in this one class, so they run one after another.
public class Form1Tests
{
    /// <summary>
    /// Runs the first editor's script, or the one already there when script is null. Returns the
    /// second editor's text, the output.
    /// </summary>
    private static string Run(Form1 form, string script = null)
    {
        var edits = form.Controls.OfType<SyntaxEdit>().ToArray();
        if (script != null)
            edits[0].Text = script;
        form.Controls.OfType<Button>().Single().PerformClick();
        return edits[1].Text;
    }

    private static Form1 Start()
    {
        var form = new Form1();
        new Application().Run(form);
        return form;
    }

    [Fact]
    public void EachRunStartsInAFreshScope()
    {
        using var form = Start();

        Assert.Equal("run 1\nresult = 10", Run(form));
        // The same output twice shows the second run doesn't see the first run's variables.
        Assert.Equal("run 1\nresult = 10", Run(form));
    }

    [Fact]
    public void PythonErrorIsShownWithItsLine()
    {
        using var form = Start();
        Run(form);

        Assert.Equal("SyntaxError: '(' was never closed (line 2)", Run(form, "a = 1\nb = (2 +\nc = 3\n"));
        // Output printed before the error is kept ahead of the message.
        Assert.Equal("before\nZeroDivisionError: division by zero (line 2)", Run(form, "print('before')\n1 / 0\n"));
    }
}
