using Veldevik.Lsp.Servers.Palantir.Pyls.Bundle;
using System;
using System.ComponentModel;

namespace Veldevik.Syntax.Parsers.Lsp.Python.Embedded
{
    /// <summary>
    /// Implements a parser for Python that uses embedded Language Server.
    /// </summary>
    [ToolboxItem(true)]
    [DesignerCategory("Code")]
    public class PythonParserEmbedded : PythonParser
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PythonParserEmbedded"/> class.
        /// </summary>
        public PythonParserEmbedded() : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PythonParserEmbedded"/> class.
        /// </summary>
        /// <param name="container">The <see cref="System.ComponentModel.IContainer" /> to which
        /// the class will add itself.</param>
        public PythonParserEmbedded(System.ComponentModel.IContainer container)
            : base(container)
        {
            // Both constructors reach this line, because the parameterless one passes a null
            // container. It runs after the base constructor, so the default Python options replace
            // any set there.
            Options = DefaultPythonSyntaxOptions;
        }

        /// <summary>
        /// Determines whether embedded Language Server has been already deployed to the specified
        /// directory (ot to default directory if one is not specified).
        /// </summary>
        /// <param name="targetDirectory">The deployment target directory. If not specified or
        /// <c>null</c> then either directory <c>${workspace}/.palantir</c> or
        /// <c>%TEMP%/Palantir-Python-Language-Server-bundle</c> will be selected.</param>
        /// <returns>
        ///   <c>true</c> if the embedded server has been deployed; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsServerDeployed(string targetDirectory = null)
        {
            // A null directory is passed through unchanged, so the deployer picks its own default
            // location.
            return PylsBundleDeployer.IsDeployed(targetDirectory);
        }

        /// <summary>
        /// Deploys embedded Language Server to the directory specified.
        /// </summary>
        /// <param name="progress">Optional progress reporting object.</param>
        /// <param name="targetDirectory">The deployment target directory. If not specified or
        /// <c>null</c> then either directory <c>${workspace}/.palantir</c> or
        /// <c>%TEMP%/Palantir-Python-Language-Server-bundle</c> will be selected.</param>
        public static void DeployServer(
                            IProgress<double> progress,
                            string targetDirectory = null)
        {
            // The deployer takes the directory first and the progress object second, the reverse
            // of this method's parameter order. Keep them matched if either signature changes.
            PylsBundleDeployer.Deploy(targetDirectory, progress);
        }

        /// <summary>
        /// Gets the directory where Python Language Server has been deployed previously.
        /// </summary>
        /// <param name="targetDirectory">The deployment target directory. If not specified or
        /// <c>null</c> then either directory <c>${workspace}/.palantir</c> or
        /// <c>%TEMP%/Palantir-Python-Language-Server-bundle</c> will be selected.</param>
        /// <returns>Path of the <c>server</c> directory or <c>null</c> if Python Language
        /// Server has been not deployed to <paramref name="targetDirectory"/>.</returns>
        public static string GetServerPath(string targetDirectory = null)
        {
            // The directory is forwarded as given. A null result means nothing has been deployed
            // there.
            return PylsBundleDeployer.GetServerPath(targetDirectory);
        }

        /// <summary>
        /// Creates <see cref="LspWorkspace"/> instance for the current object.
        /// </summary>
        /// <returns>A new <see cref="LspWorkspace"/> object.</returns>
        protected override LspWorkspace CreateWorkspace()
        {
            // Each call returns a new workspace, and this override is what ties the parser to the
            // embedded server.
            return new PythonWorkspaceEmbedded();
        }
    }
}
