using Python.Runtime;

namespace Veldevik.Scripter.Python
{
    /// <summary>
    /// A Python module scope that scripts of a <see cref="ScriptEngine"/> run in; each scope has its own variables.
    /// </summary>
    public class ScriptScope
    {
        public ScriptScope(PyModule scope)
        {
            Scope = scope;
        }

        public PyModule Scope { get; }
    }
}
