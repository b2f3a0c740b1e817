namespace Veldevik.Syntax
{
    /// <summary>
    /// One text change: the text that replaces Length characters from Position.
    /// </summary>
    public interface ITextUndo
    {
        int Position { get; }

        int Length { get; }

        string Text { get; }
    }
}
