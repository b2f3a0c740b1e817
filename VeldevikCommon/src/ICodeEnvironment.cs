using System.Collections.Generic;

namespace Veldevik.Common
{
    /// <summary>
    /// What a parser pre-loads before a script is parsed.
    /// </summary>
    public interface ICodeEnvironment
    {
        TechnologyEnvironment Technology { get; }

        IList<string> Imports { get; }

        IList<string> References { get; }

        IEnumerable<IScriptGlobalItem> GlobalItems { get; }
    }
}
