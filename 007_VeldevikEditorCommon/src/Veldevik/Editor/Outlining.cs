namespace Veldevik.Editor
{
    /// <summary>
    /// The outlining options of a <see cref="SyntaxEdit"/>. The plain editor folds no text.
    /// </summary>
    public class Outlining
    {
        public bool AllowOutlining { get; set; }
    }
}
