using System;
using System.ComponentModel;

namespace Veldevik.Syntax.Parsers.Lsp.Lua.Embedded
{
    /// <summary>
    /// Represents a parser from the Lua syntax.
    /// </summary>
    [ToolboxItem(true)]
#if NETCOREAPP
    [System.ComponentModel.Design.DesignTimeVisible(true)]
#endif
    [DesignerCategory("Code")]
    public class LuaParserEmbedded : LuaParser
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="LuaParserEmbedded"/> class.
        /// </summary>
        public LuaParserEmbedded()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="LuaParserEmbedded"/> class.
        /// </summary>
        /// <param name="container"><see cref="IContainer"/>
        /// used to create this object.</param>
        public LuaParserEmbedded(IContainer container)
            : base(container)
        {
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
            Veldevik.Lsp.Servers.Sumneko.Lua.Bundle.SumnekoLuaBundleDeployer.Deploy(
                targetDirectory,
                progress);
#pragma warning restore CA1416 // Validate platform compatibility
        }

        /// <inheritdoc />
        protected override LspWorkspace CreateWorkspace()
        {
            return new LuaWorkspaceEmbedded();
        }
    }
}
