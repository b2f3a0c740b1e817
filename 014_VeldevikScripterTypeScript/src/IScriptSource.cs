using System.Collections.Generic;

namespace Veldevik.Scripter.TypeScript
{
    public enum ScriptSourceLanguage
    {
        TypeScript,
        JavaScript,
    }

    /// <summary>
    /// What a script is made of: an expression, code, a file, or files (of a project).
    /// </summary>
    public interface IScriptSource
    {
        ScriptSourceLanguage Language { get; }

        bool HasExpression { get; }

        bool HasScriptCode { get; }

        bool HasProject { get; }

        bool HasScriptFile { get; }

        string Expression { get; }

        string ScriptCode { get; }

        /// <summary>The script file, or the name given to the script code.</summary>
        string ScriptFile { get; }

        IList<string> Files { get; }
    }
}
