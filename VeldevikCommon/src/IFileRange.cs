namespace Veldevik.Common
{
    /// <summary>
    /// A range of text in a file, with the text it holds.
    /// </summary>
    public interface IFileRange : IRange
    {
        string FileName { get; }

        string SourceText { get; }
    }
}
