using System.Collections.Generic;
using Veldevik.Common.TypeScript.Types;

namespace Veldevik.Common.TypeScript.Compiler
{
    /// <summary>
    /// Reads the diagnostics array that the parser bundle returns.
    /// </summary>
    public static class TsCompilationDiagnosticsService
    {
        public static IEnumerable<Diagnostic> ProcessTypeCheckErrors(object scriptArray)
        {
            dynamic diagnostics = scriptArray;
            for (int i = 0; i < (int)diagnostics.length; i++)
                yield return Diagnostic.FromJs(diagnostics[i]);
        }
    }
}
