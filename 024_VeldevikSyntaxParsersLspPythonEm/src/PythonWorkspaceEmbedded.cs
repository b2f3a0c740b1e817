using System.Collections.Concurrent;

using Veldevik.Syntax;
using Veldevik.Syntax.Parsers.Lsp;

using Veldevik.Syntax.Parsers.Lsp.Python;
using Veldevik.Syntax.Parsers;

using SyntaxParser = Veldevik.Syntax.SyntaxParser;

namespace Veldevik.Syntax.Parsers.Lsp.Python.Embedded.Pylsp
{
    /// <summary>
    /// Provides Python language server workspace with lsp server
    /// embedded into python-lsp-server (pylsp)
    /// bundle of this product.
    /// </summary>
    public class PythonWorkspaceEmbedded : PythonWorkspace
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PythonWorkspaceEmbedded"/> class.
        /// </summary>
        public PythonWorkspaceEmbedded()
            : base(PythonLanguageServer.Pylsp)
        {
            // Every instance starts in temporary-directory mode. A caller can still change this
            // through ServerDeploymentOptions after construction.
            ServerDeploymentOptions.Mode =
                ServerDeploymentMode.DeployInTempDirectory;
        }

        /// <inheritdoc/>
        protected override ServerLocator CreateServerLocator()
        {
            // Returns the embedded locator, so startup information comes from the deployed bundle.
            return new PythonServerLocatorEmbedded();
        }
    }
}
