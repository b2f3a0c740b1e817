namespace Veldevik.Editor
{
    /// <summary>
    /// Text that a <see cref="SearchDialog"/> searches.
    /// </summary>
    public interface ISearch
    {
        /// <summary>
        /// Selects the next match after the caret, going on from the start; false when none.
        /// </summary>
        bool Find(string text, bool matchCase);

        /// <summary>
        /// Replaces the selected match and finds the next one, or replaces every match when
        /// <paramref name="all"/> is set; returns the number replaced.
        /// </summary>
        int Replace(string text, string replaceWith, bool matchCase, bool all);
    }
}
