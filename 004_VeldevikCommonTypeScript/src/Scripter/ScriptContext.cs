using System.Collections.Generic;
using System.Linq;

namespace Veldevik.Scripter.TypeScript
{
    /// <summary>
    /// What a running TypeScript script knows about itself: the files it was compiled from. Scripts
    /// see it as scriptContext.
    /// </summary>
    public class ScriptContext
    {
        public ScriptContext(IEnumerable<string> scriptFilePaths)
        {
            ScriptFilePaths = scriptFilePaths.ToArray();
        }

        public string[] ScriptFilePaths { get; }
    }
}
