using System.Diagnostics;

using Veldevik.Lsp.Servers.Pylsp.Bundle;
using Veldevik.Syntax.Parsers.Lsp;

namespace Veldevik.Syntax.Parsers.Lsp.Python.Embedded.Pylsp
{
    /// <summary>
    /// Provides information for starting Python language server
    /// embedded into python-lsp-server (pylsp)
    /// bundle of this product.
    /// </summary>
    public class PythonServerLocatorEmbedded
        : PythonServerLocator
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PythonServerLocatorEmbedded"/> class.
        /// </summary>
        public PythonServerLocatorEmbedded()
            : base(PythonLanguageServer.Pylsp)
        {
        }

        /// <inheritdoc/>
        protected override ProcessStartInfo DeployEmbeddedServer(string targetDirectory)
        {
            // No progress reporter is passed, so nothing reports progress when the server is
            // deployed here.
            var file = PylspBundleDeployer.Deploy(targetDirectory, null).MainScriptFileName;
            // The server is started from the bundle's main script.
            return GetProcessStartInfo(file);
        }
    }
}
