using System;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.ClearScript;
using Veldevik.Scripter;
using Veldevik.Scripter.TypeScript;

namespace DebuggerIntegration.Wpf
{
    /// <summary>
    /// A TypeScript script in a text area. Compile compiles it through the TypeScript
    /// <see cref="ScriptRun"/> and lists the compile errors it reports; Run compiles it and calls its
    /// function <see cref="EntryPoint"/>, and shows the returned value or the script's error.
    /// </summary>
    public class MainWindow : Window
    {
        /// <summary>
        /// Must match the name of the function the script declares. Run calls it with no arguments.
        /// </summary>
        public const string EntryPoint = "main";

        private readonly ScriptRun scriptRun = new ScriptRun();
        private readonly TextBox scriptBox = new TextBox
        {
            AcceptsReturn = true,
            AcceptsTab = true,
            FontFamily = new FontFamily("Consolas"),
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            Text = "function main(): string {\n    let total: number = 0;\n    for (let i = 1; i <= 10; i++)\n        total += i;\n    return \"Sum: \" + total;\n}\n",
        };
        private readonly ListBox errorList = new ListBox { Height = 120 };
        private readonly TextBlock resultText = new TextBlock { Margin = new Thickness(5) };

        public MainWindow()
        {
            Title = "Debugger Integration";
            Width = 800;
            Height = 600;

            IScriptRun run = scriptRun;
            run.ScriptError += (s, e) =>
            {
                // Entries are only appended here. Compile clears the list first, so it holds just
                // the latest compile's errors. Line and column show one-based, so (0,4) reads as
                // (1,5).
                foreach (var error in e.Errors)
                    errorList.Items.Add($"({error.Line + 1},{error.Column + 1}) {error.Code}: {error.Message}");
            };
            // Compile empties the result text before compiling, so this message always belongs to
            // the latest compile. Run then overwrites it with the result.
            run.ScriptCompiled += (s, e) => resultText.Text = "Compiled.";

            var toolbar = new ToolBar();
            toolbar.Items.Add(CreateButton("Compile", () => Compile()));
            toolbar.Items.Add(CreateButton("Run", Run));

            var panel = new DockPanel();
            // Bottom-docked children stack inward in the order they are added. resultText takes
            // the very bottom and errorList sits just above it.
            DockPanel.SetDock(toolbar, Dock.Top);
            DockPanel.SetDock(resultText, Dock.Bottom);
            DockPanel.SetDock(errorList, Dock.Bottom);
            panel.Children.Add(toolbar);
            panel.Children.Add(resultText);
            panel.Children.Add(errorList);
            // Added last so it fills whatever space the docked children leave.
            panel.Children.Add(scriptBox);
            Content = panel;

            // Releases the script run when the window closes.
            Closed += (s, e) => scriptRun.Dispose();
        }

        private static Button CreateButton(string text, Action onClick)
        {
            var button = new Button { Content = text };
            button.Click += (s, e) => onClick();
            return button;
        }

        private bool Compile()
        {
            errorList.Items.Clear();
            resultText.Text = string.Empty;
            scriptRun.ScriptText = scriptBox.Text;
            return scriptRun.Compile();
        }

        private void Run()
        {
            // Compiles again on every run so edits in the text box are picked up. On failure the
            // error list shows why.
            if (!Compile())
                return;
            try
            {
                // The default script returns "Sum: 55", the total of 1 through 10. A null result
                // leaves the text empty.
                resultText.Text = Convert.ToString(scriptRun.CallFunction(EntryPoint), CultureInfo.InvariantCulture);
            }
            catch (ScriptEngineException e)
            {
                resultText.Text = e.Message;
            }
        }
    }
}
