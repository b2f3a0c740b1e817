namespace Veldevik.Common.TypeScript.Types
{
    /// <summary>
    /// The <see cref="SymbolDisplayPartKind"/>s that display formatting tells apart.
    /// </summary>
    public static class SymbolDisplayPartKinds
    {
        /// <summary>
        /// These strings must match TypeScript's kind names letter for letter; a kind spelt
        /// otherwise matches no part.
        /// </summary>
        public static readonly SymbolDisplayPartKind FunctionName = new("functionName");
        public static readonly SymbolDisplayPartKind ClassName = new("className");
        public static readonly SymbolDisplayPartKind InterfaceName = new("interfaceName");
        public static readonly SymbolDisplayPartKind EnumName = new("enumName");
        public static readonly SymbolDisplayPartKind ModuleName = new("moduleName");
        public static readonly SymbolDisplayPartKind AliasName = new("aliasName");
        public static readonly SymbolDisplayPartKind Keyword = new("keyword");
    }
}
