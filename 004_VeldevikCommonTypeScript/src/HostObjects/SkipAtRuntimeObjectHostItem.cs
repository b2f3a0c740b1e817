namespace Veldevik.Common.TypeScript.HostObjects
{
    /// <summary>
    /// An object that is declared to scripts but that the run adds by itself (such as scriptContext).
    /// </summary>
    public class SkipAtRuntimeObjectHostItem : ObjectHostItem
    {
        public SkipAtRuntimeObjectHostItem(string name, object value, HostItemOptions options)
            : base(name, value, options)
        {
        }
    }
}
