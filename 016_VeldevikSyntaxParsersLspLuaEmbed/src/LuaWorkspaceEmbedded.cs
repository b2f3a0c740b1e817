using System;

namespace Veldevik.Syntax.Parsers.Lsp.Lua.Embedded
{
    /// <summary>
    /// Represents a Lua workspace with embedded LSP server.
    /// </summary>
    public class LuaWorkspaceEmbedded : LuaWorkspace
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LuaWorkspaceEmbedded"/> class.
        /// </summary>
        public LuaWorkspaceEmbedded()
        {
            // Set in the constructor so every instance starts in the SameResource deployment mode.
            ServerDeploymentOptions.Mode = ServerDeploymentMode.SameResource;
        }

        /// <summary>
        /// Determines whether LSP server executable is available.
        /// </summary>
        /// <param name="targetDirectory">The <c>LSP</c> server  directory.</param>
        /// <returns>
        /// <see langword="true"/> if LSP server is avaliable;
        /// otherwise the result is <see langword="false"/>.
        /// </returns>
        public static bool IsServerDeployed(string? targetDirectory = null)
        {
#pragma warning disable CA1416 // This call site is reachable on all platforms.
            // A null target directory is passed through unchanged to the deployer.
            return Veldevik.Lsp.Servers.Sumneko.Lua.Bundle.
                SumnekoLuaBundleDeployer.IsDeployed(targetDirectory);
#pragma warning restore CA1416 // Validate platform compatibility
        }

        /// <summary>
        /// Deploys LSP server.
        /// </summary>
        /// <param name="progress">Deployment progress.</param>
        /// <param name="targetDirectory">Target directory.</param>
        public static void DeployServer(
            IProgress<double>? progress,
            string? targetDirectory = null)
        {
#pragma warning disable CA1416 // This call site is reachable on all platforms.
            // Same deployer call as in LuaParserEmbedded; progress may be null, and the returned
            // result is discarded here.
            Veldevik.Lsp.Servers.Sumneko.Lua.Bundle.SumnekoLuaBundleDeployer.Deploy(
                targetDirectory,
                progress);
#pragma warning restore CA1416 // Validate platform compatibility
        }

        /// <inheritdoc />
        protected override ServerLocator? CreateServerLocator()
        {
            // Returns the embedded locator so that server lookup goes through its
            // DeployEmbeddedServer override.
            return new LuaServerLocatorEmbedded();
        }
    }
}
