using System;
using System.Globalization;
using System.Linq;
using Microsoft.ClearScript;
using MitaVo;
using Veldevik.Editor.MitaVo;
using Veldevik.Scripter.TypeScript;

namespace CallMethod.TypeScript
{
    /// <summary>
    /// Shows a TypeScript script in the script editor; the button compiles it and calls its function
    /// <see cref="MethodName"/> with the comma-separated arguments, and the label shows the returned
    /// value, the compile errors or the script's error.
    /// </summary>
    public class Form1 : Form
    {
        /// <summary>
        /// Must match the name of the function the script declares. The button label shows it too.
        /// </summary>
        public const string MethodName = "Method";

        private readonly ScriptRun scriptRun = new ScriptRun();
        private readonly SyntaxEdit syntaxEdit = new SyntaxEdit();
        private readonly TextBox argumentsBox = new TextBox { Text = "6, 7" };
        private readonly Label resultLabel = new Label();

        public Form1()
        {
            Title = "Call a TypeScript method";
            Layout = LayoutStyle.Vertical;
            syntaxEdit.Text = "function Method(a: number, b: number): number {\n    return a * b;\n}\n";
            var callButton = new Button { Text = "Call " + MethodName };
            callButton.Click += (s, e) => CallMethod();
            scriptRun.ScriptError += (s, e) => resultLabel.Text = string.Join(
                Environment.NewLine, e.Errors.Select(x => $"{x.Message} (line {x.Line + 1})"));
            Controls.Add(syntaxEdit);
            Controls.Add(argumentsBox);
            Controls.Add(callButton);
            Controls.Add(resultLabel);
        }

        private void CallMethod()
        {
            scriptRun.ScriptText = syntaxEdit.Text;
            // A failed compile returns before any call, and the label keeps what the ScriptError
            // handler wrote.
            if (!scriptRun.Compile())
                return;
            // "6, 7" gives the doubles 6 and 7. A piece that doesn't parse, such as " x", is
            // passed as the trimmed string "x". The invariant culture always reads "1.5" with a
            // dot. An empty box or ",," gives no arguments at all.
            var args = argumentsBox.Text.Split(',', StringSplitOptions.RemoveEmptyEntries)
                .Select(x => double.TryParse(x, NumberStyles.Float, CultureInfo.InvariantCulture, out var d) ? d : (object)x.Trim());
            try
            {
                // The invariant culture prints a double result as 42 or 1.5 in every locale. A
                // null result leaves the label empty.
                resultLabel.Text = Convert.ToString(scriptRun.CallFunction(MethodName, args.ToArray()), CultureInfo.InvariantCulture);
            }
            catch (ScriptEngineException e)
            {
                resultLabel.Text = e.Message;
            }
        }

        protected override void DisposeManaged()
        {
            // Releases the script run before the form's own managed resources.
            scriptRun.Dispose();
            base.DisposeManaged();
        }
    }
}
