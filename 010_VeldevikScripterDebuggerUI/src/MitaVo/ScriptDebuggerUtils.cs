using System.Diagnostics;
using Veldevik.Drawing;
using Veldevik.Scripter.Debugger.UI.MitaVo;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Contains utility methods related to debugger.
    /// </summary>
    public static class ScriptDebuggerUtils
    {
        /// <summary>
        /// Adds 2 bad items to the panel.
        /// </summary>
        /// <param name="control">
        /// FindResultsPanel where to add.
        /// </param>
        [Conditional("DEBUG")]
        public static void FindResultsPanelAddBadItems(FindResultsPanel control)
        {
            control.AddFindResult(
                "test.cs", "var x = 1;",
                new PointI(5, 1), new PointI(15, 1));
            control.AddFindResult(
                "test.cs", "var y = 2;",
                new PointI(10, 1), new PointI(20, 1));
        }

        /// <summary>
        /// Displays visual test panel for <see cref="FindResultsPanel"/>
        /// with test control.
        /// </summary>
        [System.ComponentModel.Description("Find Results Panel: Test add items")]
        [Conditional("DEBUG")]
        public static void TestFindResultsPanelAddItems()
        {
            // The action is empty, so this only shows the panel under its test name.
            ControlUtils.RunTestControlAction<FindResultsPanel>(
                "FindResultsView", (control) =>
                {
                });
        }
    }
}
