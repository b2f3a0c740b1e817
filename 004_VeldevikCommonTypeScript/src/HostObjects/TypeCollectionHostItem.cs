using System.Collections.Generic;

namespace Veldevik.Common.TypeScript.HostObjects
{
    /// <summary>
    /// .NET types that scripts see as one collection.
    /// </summary>
    public class TypeCollectionHostItem : HostItem
    {
        public TypeCollectionHostItem(string name, IEnumerable<TypeInfoBase> types, HostItemOptions options)
            : base(name, options)
        {
            Types = types;
        }

        public IEnumerable<TypeInfoBase> Types { get; }
    }
}
