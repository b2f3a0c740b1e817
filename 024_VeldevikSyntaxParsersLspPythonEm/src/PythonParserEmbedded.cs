using System;
using System.ComponentModel;
using Veldevik.Lsp.Servers.Pylsp.Bundle;
using Veldevik.Syntax.Parsers.Lsp;

namespace Veldevik.Syntax.Parsers.Lsp.Python.Embedded.Pylsp
{
    /// <summary>
    /// Implements a parser for Python that works via
    /// the python-lsp-server (pylsp) lsp server embedded into the bundle of this product.
    /// </summary>
    [System.ComponentModel.ToolboxItem(true)]
    [DesignerCategory("Code")]
    public class PythonParserEmbedded : PythonParser
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PythonParserEmbedded"/> class.
        /// </summary>
        public PythonParserEmbedded()
            : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PythonParserEmbedded"/> class.
        /// </summary>
        /// <param name="container">Container.</param>
        public PythonParserEmbedded(System.ComponentModel.IContainer? container)
            : base(container)
        {
            // Runs after the base constructor, so these default Python options replace whatever
            // options the base set.
            Options = DefaultPythonSyntaxOptions;
        }

        /// <summary>
        /// Gets whether server is deployed to the temporary directory for current user.
        /// </summary>
        /// <param name="targetDirectory">Target directory to deploy. By default, uses directory for current user
        /// about to deploy the server.</param>
        public static bool IsServerDeployed(string? targetDirectory = null)
        {
            // A null targetDirectory is passed through unchanged, leaving the choice of directory
            // to the deployer.
            return PylspBundleDeployer.IsDeployed(targetDirectory);
        }

        /// <summary>
        /// Gets path to the server if server is deployed to the temporary directory for current user.
        /// </summary>
        /// <param name="targetDirectory">Target directory to deploy. By default, uses directory for current user
        /// about to deploy the server.</param>
        public static string? GetServerPath(string? targetDirectory = null)
        {
            // Passes through the deployer's result, which is nullable.
            return PylspBundleDeployer.GetServerPath(targetDirectory);
        }

        /// <summary>
        /// Deploys server to the temporary directory for current user,
        /// does nothing if server is already deployed.
        /// </summary>
        /// <param name="progress">Deployment progress.</param>
        /// <param name="targetDirectory">Target directory to deploy. By default, uses directory for current user
        /// about to deploy the server.</param>
        public static void DeployServer(IProgress<double>? progress, string? targetDirectory = null)
        {
            // The deployer takes its arguments in the reverse order of this method's parameters.
            // Deploy is static, so callers can install the server before any parser exists.
            PylspBundleDeployer.Deploy(targetDirectory, progress);
        }

        /// <inheritdoc/>
        protected override LspWorkspace CreateWorkspace()
        {
            // Each call returns a new embedded workspace, which sets temporary-directory
            // deployment and uses the embedded locator.
            return new PythonWorkspaceEmbedded();
        }
    }
}
