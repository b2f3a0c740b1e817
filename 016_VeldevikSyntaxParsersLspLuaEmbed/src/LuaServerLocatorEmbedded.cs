using System.Diagnostics;

#pragma warning disable CA1416

namespace Veldevik.Syntax.Parsers.Lsp.Lua.Embedded
{
    /// <summary>
    /// Locator that adds embedded server to the workspace.
    /// </summary>
    public class LuaServerLocatorEmbedded : LuaServerLocator
    {
        /// <inheritdoc/>
        protected override ProcessStartInfo? DeployEmbeddedServer(string targetDirectory)
        {
            // Deploys without progress reporting, then builds the start info from the main script
            // file the deployment returns.
            return GetProcessStartInfo(Veldevik.Lsp.Servers.Sumneko.Lua.Bundle.
                SumnekoLuaBundleDeployer.Deploy(targetDirectory, null).MainScriptFileName);
        }
    }
}
