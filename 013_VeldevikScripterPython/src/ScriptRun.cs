using System;
using System.IO;
using Python.Runtime;

namespace Veldevik.Scripter.Python
{
    /// <summary>
    /// A Python script of a host program, run on its own <see cref="ScriptEngine"/>. Each <see cref="Run"/>
    /// uses a fresh isolated <see cref="ScriptScope"/> and keeps what the script printed and the value
    /// it left; syntax and runtime errors come through <see cref="ScriptError"/>, not as exceptions.
    /// </summary>
    public class ScriptRun : IScriptRun
    {
        private string text;
        private CompiledScript compiledScript;

        public ScriptRun()
        {
            Engine = new ScriptEngine(this);
        }

        public ScriptEngine Engine { get; }

        /// <summary>The script file: it names the script in errors, and its text is read when <see cref="Text"/> is not set.</summary>
        public string FileName { get; set; }

        public string Text
        {
            get => text ??= LoadScript(FileName);
            set
            {
                text = value;
                compiledScript = null;
            }
        }

        /// <summary>The variable whose value a run leaves in <see cref="Result"/>.</summary>
        public string ResultName { get; set; } = "result";

        /// <summary>What the last run printed.</summary>
        public string Output { get; private set; }

        /// <summary>The text of the variable <see cref="ResultName"/> after the last run, or null when the script left none.</summary>
        public string Result { get; private set; }

        public bool Compiled => compiledScript != null;

        public event EventHandler<ScriptErrorEventArgs> ScriptError;

        public event EventHandler ScriptCompiled;

        public string LoadScript(string fileName) => File.ReadAllText(fileName);

        public bool Compile()
        {
            try
            {
                compiledScript = Engine.Compile(Text, FileName);
            }
            catch (PythonException e)
            {
                OnScriptError(e);
                return false;
            }

            ScriptCompiled?.Invoke(this, EventArgs.Empty);
            return true;
        }

        /// <summary>Compiles the script when needed and runs it in a new scope; false when it failed.</summary>
        public bool Run()
        {
            if (!Compiled && !Compile())
                return false;

            using (Engine.Gil)
            {
                dynamic sys = Py.Import("sys");
                var stdout = sys.stdout;
                var output = Py.Import("io").InvokeMethod("StringIO");
                sys.stdout = output;
                try
                {
                    var scope = Engine.CreateScope();
                    Engine.Execute(compiledScript, scope);
                    Result = scope.Scope.Contains(ResultName) ? scope.Scope.Get(ResultName).ToString() : null;
                    return true;
                }
                catch (PythonException e)
                {
                    Result = null;
                    OnScriptError(e);
                    return false;
                }
                finally
                {
                    sys.stdout = stdout;
                    Output = output.InvokeMethod("getvalue").ToString();
                }
            }
        }

        /// <summary>
        /// Reports a Python error as one diagnostic: a syntax error at its own line and column, any other
        /// at the deepest line of this script in the traceback.
        /// </summary>
        private void OnScriptError(PythonException e)
        {
            using (Engine.Gil)
            {
                var error = new ScriptCompilationDiagnostic
                {
                    FileName = FileName,
                    Code = e.Type.Name,
                    Message = e.Type.Name + ": " + e.Message,
                    Kind = ScriptCompilationDiagnosticKind.Error,
                    InSource = true,
                };
                var value = e.Value;
                if (value.IsInstance(Py.Import("builtins").GetAttr("SyntaxError")))
                {
                    error.Line = value.GetAttr("lineno").As<int>() - 1;
                    var offset = value.GetAttr("offset");
                    error.Column = offset.IsNone() ? 0 : offset.As<int>() - 1;
                    error.Message = e.Type.Name + ": " + value.GetAttr("msg");
                }

                for (var tb = e.Traceback; tb != null && !tb.IsNone(); tb = tb.GetAttr("tb_next"))
                {
                    if (tb.GetAttr("tb_frame").GetAttr("f_code").GetAttr("co_filename").ToString() == (FileName ?? string.Empty))
                        error.Line = tb.GetAttr("tb_lineno").As<int>() - 1;
                }

                ScriptError?.Invoke(this, new ScriptErrorEventArgs(new[] { error }));
            }
        }
    }
}
