using Veldevik.Lsp.Servers.Palantir.Pyls.Bundle;

namespace Veldevik.Syntax.Parsers.Lsp.Python.Embedded
{
    /// <summary>
    /// Provides communication with Python Language Server running in Python interpreter
    /// process.
    /// </summary>
    public class PythonWorkspaceEmbedded : PythonWorkspace
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PythonWorkspaceEmbedded"/> class.
        /// </summary>
        public PythonWorkspaceEmbedded()
            : base(PythonLanguageServer.Pyls)
        {
            // This is set after the base constructor has run, so embedded mode replaces whatever
            // mode the base chose.
            ServerDeploymentOptions.Mode = ServerDeploymentMode.Embedded;
        }

        /// <summary>
        /// Creates the <see cref="ServerLocator"/> object.
        /// </summary>
        /// <returns>A new <see cref="ServerLocator"/>.</returns>
        protected override ServerLocator CreateServerLocator()
        {
            // The locator targets the same Pyls server kind that was passed to the base
            // constructor.
            return new PythonServerLocatorEmbedded();
        }
    }
}
