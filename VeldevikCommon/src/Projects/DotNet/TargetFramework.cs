namespace Veldevik.Common.Projects.DotNet
{
    /// <summary>
    /// A .NET target framework that reference assemblies are chosen for.
    /// </summary>
    public class TargetFramework
    {
        public string DisplayName { get; set; } = string.Empty;

        /// <summary>
        /// The operating system part of the moniker ("windows" in net8.0-windows); null when it has none.
        /// </summary>
        public string? OS { get; set; }
    }
}
