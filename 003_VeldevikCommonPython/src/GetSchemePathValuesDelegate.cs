namespace Veldevik.Common.Python
{
    /// <summary>
    /// Returns all folders of a path scheme, keyed by their sysconfig names.
    /// </summary>
    public delegate Dictionary<string, string> GetSchemePathValuesDelegate(PythonPathSchemeKind? schemeKind);
}
