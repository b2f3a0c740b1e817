namespace Veldevik.Common
{
    /// <summary>
    /// The kind of runtime a script is written for.
    /// </summary>
    public enum TechnologyEnvironment
    {
        Undefined,
        CPython,
        All,
    }
}
