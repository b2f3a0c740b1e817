namespace Veldevik.Syntax
{
    /// <summary>
    /// Where a symbol is declared: a file and a 0-based line and column.
    /// </summary>
    public class SymbolLocation
    {
        public SymbolLocation(string fileName, int line, int column)
        {
            FileName = fileName;
            Line = line;
            Column = column;
        }

        public string FileName { get; }

        public int Line { get; }

        public int Column { get; }
    }
}
