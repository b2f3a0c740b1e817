namespace Veldevik.Common.Projects.DotNet
{
    /// <summary>
    /// A .NET target framework that reference assemblies are chosen for.
    /// </summary>
    public class TargetFramework
    {
    }
}
