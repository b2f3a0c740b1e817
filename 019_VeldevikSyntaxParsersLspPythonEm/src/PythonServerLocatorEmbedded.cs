using Veldevik.Lsp.Servers.Palantir.Pyls.Bundle;
using System.Diagnostics;

namespace Veldevik.Syntax.Parsers.Lsp.Python.Embedded
{
    /// <summary>
    /// Provides methods for providing Python Language Server executable path.
    /// </summary>
    public class PythonServerLocatorEmbedded : PythonServerLocator
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PythonServerLocatorEmbedded"/> class.
        /// </summary>
        public PythonServerLocatorEmbedded() : base(PythonLanguageServer.Pyls)
        {
        }

        /// <summary>
        /// Deploys embedded Language Server to the directory specified.
        /// </summary>
        /// <param name="targetDirectory">The deployment target directory. If not specified or
        /// <c>null</c> then either directory <c>${workspace}/.palantir</c> or
        /// <c>%TEMP%/Palantir-Python-Language-Server-bundle</c> will be selected.</param>
        /// <returns>Returns start info of the deployed embedded server.</returns>
        protected override ProcessStartInfo DeployEmbeddedServer(string targetDirectory)
        {
            // Progress is null here, so a deployment triggered while starting the server reports
            // nothing. A null targetDirectory lets the deployer choose its default.
            PylsBundle bundle = PylsBundleDeployer.Deploy(targetDirectory, null);
            // The launch info points at the main script of the bundle just deployed.
            return GetProcessStartInfo(bundle.MainScriptFileName);
        }
    }
}
