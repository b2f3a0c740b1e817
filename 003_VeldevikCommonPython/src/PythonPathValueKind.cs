namespace Veldevik.Common.Python
{
    /// <summary>
    /// A folder of a Python installation, as sysconfig names it in its path schemes.
    /// </summary>
    public enum PythonPathValueKind
    {
        StdLib,
        PlatStdLib,
        PureLib,
        PlatLib,
        Include,
        PlatInclude,
        Scripts,
        Data,
    }
}
