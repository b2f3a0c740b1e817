using System.Collections.Generic;
using System.Drawing;

namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// Names places in the sources for display.
    /// </summary>
    public interface IScopeResolutionService
    {
        /// <summary>The path relative to the project, for display.</summary>
        string GetRelativeFilePath(string path);

        /// <summary>
        /// The name of the method around <paramref name="position"/> (X the 0-based column, Y the
        /// 0-based row); <paramref name="parameters"/> receives its parameters as text.
        /// </summary>
        string GetMethodName(string file, Point position, List<string> parameters, bool includeNames, bool includeTypes);
    }
}
