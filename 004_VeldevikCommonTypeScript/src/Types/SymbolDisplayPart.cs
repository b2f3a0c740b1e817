namespace Veldevik.Common.TypeScript.Types
{
    /// <summary>
    /// A piece of TypeScript's quick-info or completion text, with its kind.
    /// </summary>
    public class SymbolDisplayPart
    {
        public SymbolDisplayPart(string text, SymbolDisplayPartKind kind)
        {
            Text = text;
            Kind = kind;
        }

        public string Text { get; }

        public SymbolDisplayPartKind Kind { get; }
    }
}
