using System;

namespace Veldevik.Common.TypeScript.HostObjects
{
    /// <summary>
    /// A .NET type that scripts see.
    /// </summary>
    public class TypeHostItem : HostItem
    {
        public TypeHostItem(string name, Type type, HostItemOptions options)
            : base(name, options)
        {
            Type = new TypeInfo(type);
        }

        public TypeInfoBase Type { get; }
    }
}
