namespace Veldevik.Editor
{
    /// <summary>
    /// The strip left of the text of a <see cref="SyntaxEdit"/>.
    /// </summary>
    public class Gutter
    {
        public GutterOptions Options { get; set; } = GutterOptions.PaintLineNumbers;
    }
}
