namespace Veldevik.Common.TypeScript.HostObjects
{
    /// <summary>
    /// An object that scripts see.
    /// </summary>
    public class ObjectHostItem : HostItem
    {
        public ObjectHostItem(string name, object value, HostItemOptions options)
            : base(name, options)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
