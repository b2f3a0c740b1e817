using Python.Runtime;

namespace Veldevik.Scripter.Python
{
    /// <summary>
    /// A Python code object made by <see cref="ScriptEngine.Compile"/>, ready to run in any <see cref="ScriptScope"/>.
    /// </summary>
    public class CompiledScript
    {
        public CompiledScript(PyObject script)
        {
            Script = script;
        }

        public PyObject Script { get; }
    }
}
