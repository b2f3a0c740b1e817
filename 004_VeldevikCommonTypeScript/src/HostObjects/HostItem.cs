namespace Veldevik.Common.TypeScript.HostObjects
{
    /// <summary>
    /// A .NET item that scripts see under <see cref="Name"/>.
    /// </summary>
    public abstract class HostItem
    {
        protected HostItem(string name, HostItemOptions options)
        {
            Name = name;
            Options = options;
        }

        public string Name { get; }

        public HostItemOptions Options { get; }
    }
}
