namespace Veldevik.Common.Python
{
    /// <summary>
    /// Two environments are equal only when technology, imports, references and global items match
    /// in the same order; imports and references compare case-sensitively.
    /// </summary>
    public class CodeEnvironmentComparer : IEqualityComparer<ICodeEnvironment>
    {
        public static readonly CodeEnvironmentComparer Default = new();

        public bool Equals(ICodeEnvironment? a, ICodeEnvironment? b)
        {
            // Null arguments are rejected rather than treated as equal, so this comparer cannot be
            // used with null keys.
            if (a == null || b == null)
            {
                throw new InvalidOperationException();
            }

            return a.Technology.Equals(b.Technology) &&
                a.Imports.SequenceEqual(b.Imports, StringComparer.Ordinal) &&
                a.References.SequenceEqual(b.References, StringComparer.Ordinal) &&
                a.GlobalItems
                .SequenceEqual(b.GlobalItems, ScriptGlobalItemComparer.Default);
        }

        public int GetHashCode(ICodeEnvironment obj)
        {
            // Hash order is technology, references, imports, items, while Equals checks imports
            // before references; both use every element, and items hash as the item comparer
            // compares them, so equal environments still hash alike.
            var items = new List<object>() { obj.Technology! };
            items.AddRange(obj.References);
            items.AddRange(obj.Imports);
            items.AddRange(obj.GlobalItems.Select(x => (object)(x == null ? 0 : ScriptGlobalItemComparer.Default.GetHashCode(x))));
            // Null entries hash as 0 so a null item in a list does not throw.
            return HashCodeHelper.CombineHashCodes(items.Select(x => x?.GetHashCode() ?? 0));
        }
    }
}
