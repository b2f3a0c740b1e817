using System;

namespace Veldevik.Scripter
{
    /// <summary>
    /// One script of a host program: its text is loaded and compiled, and compile results are
    /// reported through <see cref="ScriptError"/> and <see cref="ScriptCompiled"/>.
    /// </summary>
    public interface IScriptRun
    {
        /// <summary>True after a successful <see cref="Compile"/>.</summary>
        bool Compiled { get; }

        /// <summary>Compiles the script; false when it has errors, which <see cref="ScriptError"/> reports.</summary>
        bool Compile();

        /// <summary>Reads the text of the script file <paramref name="fileName"/>.</summary>
        string LoadScript(string fileName);

        event EventHandler<ScriptErrorEventArgs> ScriptError;

        event EventHandler ScriptCompiled;
    }
}
