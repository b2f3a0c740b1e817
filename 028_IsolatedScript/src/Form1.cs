using System;
using System.Linq;
using MitaVo;
using Veldevik.Editor.MitaVo;
using Veldevik.Scripter.Python;

namespace IsolatedScript
{
    /// <summary>
    /// Shows a Python script in the script editor; the button runs it through the Python ScriptRun in a
    /// fresh isolated ScriptScope, and the output box shows what it printed and the value it left, or the
    /// Python error with its line.
    /// </summary>
    public class Form1 : Form
    {
        private readonly ScriptRun scriptRun = new ScriptRun();
        private readonly SyntaxEdit syntaxEdit = new SyntaxEdit();
        private readonly SyntaxEdit outputBox = new SyntaxEdit { ReadOnly = true };
        private string error;

        public Form1()
        {
            Title = "Isolated Python script";
            Layout = LayoutStyle.Vertical;
            syntaxEdit.Text = "runs = globals().get('runs', 0) + 1\nprint('run', runs)\nresult = runs * 10\n";
            var runButton = new Button { Text = "Run" };
            runButton.Click += (s, e) => RunScript();
            scriptRun.ScriptError += (s, e) => error = string.Join(
                Environment.NewLine, e.Errors.Select(x => $"{x.Message} (line {x.Line + 1})"));
            Controls.Add(syntaxEdit);
            Controls.Add(runButton);
            Controls.Add(outputBox);
        }

        private void RunScript()
        {
            scriptRun.Text = syntaxEdit.Text;
            var ran = scriptRun.Run();
            outputBox.Text = (scriptRun.Compiled ? scriptRun.Output : string.Empty)
                + (ran ? $"{scriptRun.ResultName} = {scriptRun.Result}" : error);
        }
    }
}
