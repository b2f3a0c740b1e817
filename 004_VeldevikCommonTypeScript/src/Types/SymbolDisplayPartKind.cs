using Veldevik.Common.TypeScript.Helpers;

namespace Veldevik.Common.TypeScript.Types
{
    /// <summary>
    /// The kind of a <see cref="SymbolDisplayPart"/>, as TypeScript names it ("keyword", "className"...).
    /// </summary>
    public class SymbolDisplayPartKind : StringWrapper
    {
        public SymbolDisplayPartKind(string value)
            : base(value)
        {
        }
    }
}
