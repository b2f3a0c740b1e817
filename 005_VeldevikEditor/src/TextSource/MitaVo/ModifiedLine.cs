/*
 * Holds a record of changed lines and whether each change was saved, either for one line index or
 * for a run of consecutive lines. Values are set only in the constructors.
 */
using System;

namespace Veldevik.Editor.TextSource.MitaVo
{
    public class ModifiedLine
    {
        public ModifiedLine(int index, bool saved)
        {
            Index = index;
            Saved = saved;
        }

        public int Index { get; private set; }

        public bool Saved { get; private set; }
    }

    /// <summary>
    /// Modified line region.
    /// </summary>
    public class ModifiedLineRegion
    {
        public ModifiedLineRegion(int startLineIndex, int lineCount, bool saved)
        {
            // The region must cover at least one line; zero or a negative count throws, while
            // startLineIndex is not checked.
            if (lineCount <= 0)
                throw new ArgumentOutOfRangeException(nameof(lineCount));

            StartLineIndex = startLineIndex;
            LineCount = lineCount;
            Saved = saved;
        }

        public int StartLineIndex { get; private set; }

        public int LineCount { get; private set; }

        public bool Saved { get; private set; }
    }
}
