namespace Veldevik.Common.Python
{
    /// <summary>
    /// Returns one folder of a path scheme, or null when the scheme has none.
    /// </summary>
    public delegate string? GetSchemePathValueDelegate(PythonPathValueKind valueKind, PythonPathSchemeKind? schemeKind);
}
