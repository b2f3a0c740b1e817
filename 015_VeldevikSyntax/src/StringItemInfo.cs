namespace Veldevik.Syntax
{
    /// <summary>
    /// The colour data of one character of a line.
    /// </summary>
    public struct StringItemInfo
    {
        /// <summary>
        /// The index of the character's lexer style plus one; 0 for none.
        /// </summary>
        public byte Data;
    }
}
