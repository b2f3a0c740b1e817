using System;

namespace Veldevik.Common.TypeScript.HostObjects
{
    /// <summary>
    /// A type given by itself or by its name.
    /// </summary>
    public abstract class TypeInfoBase
    {
    }

    public class TypeInfo : TypeInfoBase
    {
        public TypeInfo(Type type) => Type = type;

        public Type Type { get; }
    }

    public class TypeNameInfo : TypeInfoBase
    {
        public TypeNameInfo(string typeName) => TypeName = typeName;

        public string TypeName { get; }
    }
}
