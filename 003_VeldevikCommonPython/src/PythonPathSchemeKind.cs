namespace Veldevik.Common.Python
{
    /// <summary>
    /// The sysconfig path scheme to read: the interpreter's default, or its preferred scheme for
    /// a prefix, home or user installation.
    /// </summary>
    public enum PythonPathSchemeKind
    {
        Default,
        Prefix,
        Home,
        User,
    }
}
