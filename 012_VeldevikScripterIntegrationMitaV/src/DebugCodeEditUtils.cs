/*
 * Fills a find-results panel with sample entries in DEBUG builds only: for each editor in the
 * container, the ranges from DemoUtils are adjusted and added to the panel. Calls to the method
 * are removed from non-DEBUG builds.
 */
using System.Diagnostics;
using Veldevik.Editor.Common.MitaVo;
using Veldevik.Scripter.Debugger.UI.MitaVo;

namespace Veldevik.Scripter.Integration.MitaVo
{
    public static class DebugCodeEditUtils
    {
        [Conditional("DEBUG")]
        public static void FindResultsPanelAddItems(FindResultsPanel control, IDebugEditContainer editContainer)
        {
            foreach (var editor in editContainer.Editors)
            {
                FindResultsPanelAddItems(editor);
            }

            void FindResultsPanelAddItems(DebugCodeEdit editor)
            {
                var ranges = DemoUtils.GetRandomEnglishWordRanges(editor, 5, 5, editor.FileName, null, null, null);
                foreach (var range in ranges)
                {
                    range.IncPoints(1, 1);
                    control.AddFindResult(range);
                }
            }
        }
    }
}
