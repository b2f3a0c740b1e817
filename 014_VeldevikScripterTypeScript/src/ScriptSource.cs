using System.Collections.Generic;

namespace Veldevik.Scripter.TypeScript
{
    public class ScriptSource : IScriptSource
    {
        public ScriptSourceLanguage Language { get; set; }

        public string Expression { get; set; }

        public string ScriptCode { get; set; }

        public string ScriptFile { get; set; }

        /// <summary>
        /// Starts empty, not null, so callers can add files at once.
        /// </summary>
        public IList<string> Files { get; set; } = new List<string>();

        /// <summary>Whether <see cref="Files"/> are the files of a project.</summary>
        public bool HasProject { get; set; }

        public bool HasExpression => !string.IsNullOrEmpty(Expression);

        /// <summary>
        /// Empty code still counts as code, unlike an empty Expression or ScriptFile, which count
        /// as missing.
        /// </summary>
        public bool HasScriptCode => ScriptCode != null;

        public bool HasScriptFile => !string.IsNullOrEmpty(ScriptFile);
    }
}
