namespace Veldevik.Syntax.Parsers.Lsp.Xml.Embedded
{
    /// <summary>
    /// Workspace that drives the embedded Eclipse LemMinX XML language server.
    /// </summary>
    public class XmlWorkspaceEmbedded : XmlWorkspace
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XmlWorkspaceEmbedded"/> class.
        /// </summary>
        public XmlWorkspaceEmbedded()
        {
            // Set here so a freshly created XmlWorkspaceEmbedded uses the embedded server from the start.
            ServerDeploymentOptions.Mode = ServerDeploymentMode.EmbedServer;
        }

        /// <inheritdoc/>
        protected override ServerLocator CreateServerLocator()
        {
            // Provides a locator whose DeployEmbeddedServer deploys the LemMinX bundle, matching
            // the EmbedServer mode set in the constructor.
            return new XmlServerLocatorEmbedded();
        }
    }
}
