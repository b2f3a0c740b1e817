namespace Veldevik.Syntax
{
    /// <summary>
    /// One text change of a formatting step.
    /// </summary>
    public interface ITextUndo
    {
    }
}
