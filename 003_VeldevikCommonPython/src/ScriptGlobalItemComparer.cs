/*
 * Orders and equates script global items by name, ignoring case, then by their attached object;
 * null items throw InvalidOperationException.
 */
using System.Collections;

namespace Veldevik.Common.Python
{
    internal class ScriptGlobalItemComparer : IComparer<IScriptGlobalItem>,
        IEqualityComparer<IScriptGlobalItem>
    {
        public static readonly ScriptGlobalItemComparer Default = new();

        public int Compare(IScriptGlobalItem? a, IScriptGlobalItem? b)
        {
            if (a == null || b == null)
            {
                throw new InvalidOperationException();
            }

            var result = StringComparer.OrdinalIgnoreCase.Compare(a!.Name, b!.Name);
            if (result == 0)
            {
                // Names differing only in case, such as Foo and foo, tie and fall to the objects;
                // Comparer.Default throws ArgumentException when both objects are non-null and
                // neither implements IComparable.
                result = Comparer.Default.Compare(a.Obj, b.Obj);
            }

            return result;
        }

        public bool Equals(IScriptGlobalItem? a, IScriptGlobalItem? b)
        {
            if (a == null || b == null)
            {
                throw new InvalidOperationException();
            }

            // Objects are matched with their own Equals, independent of the ordering Compare uses.
            return StringComparer.OrdinalIgnoreCase.Equals(a.Name, b.Name) &&
                EqualityComparer<object?>.Default.Equals(a.Obj, b.Obj);
        }

        public int GetHashCode(IScriptGlobalItem obj)
        {
            // Null names and objects are replaced so hashing never throws; the name is hashed
            // without case, as Equals compares it.
            return HashCodeHelper.CombineHashCodesForObjects(
                StringComparer.OrdinalIgnoreCase.GetHashCode(obj.Name ?? string.Empty),
                obj.Obj ?? 0);
        }
    }
}
