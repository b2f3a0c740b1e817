using System.Collections.Generic;

namespace Veldevik.Scripter.Debugger
{
    public class VariablesInScopeResult
    {
        /// <summary>
        /// Keeps the sequence as given; a lazy one runs again on each enumeration.
        /// </summary>
        public VariablesInScopeResult(IEnumerable<string> variableNames) => VariableNames = variableNames;

        public IEnumerable<string> VariableNames { get; }
    }
}
