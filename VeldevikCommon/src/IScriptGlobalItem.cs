namespace Veldevik.Common
{
    /// <summary>
    /// An object that a script sees under a global name.
    /// </summary>
    public interface IScriptGlobalItem
    {
        string Name { get; }

        object? Obj { get; }
    }
}
