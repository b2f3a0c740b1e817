using System.Diagnostics;

using Veldevik.Lsp.Servers.Eclipse.Lemminx.Bundle;

namespace Veldevik.Syntax.Parsers.Lsp.Xml.Embedded
{
    /// <summary>
    /// Locates and deploys the embedded Eclipse LemMinX language server.
    /// </summary>
    public class XmlServerLocatorEmbedded : XmlServerLocator
    {
        /// <inheritdoc/>
        protected override ProcessStartInfo DeployEmbeddedServer(
            string targetDirectory)
        {
            // Deploying first gives the BundlePath that the returned start info launches the
            // server from.
            return GetProcessStartInfo(
                EclipseLemminxBundleDeployer.Deploy(targetDirectory).BundlePath);
        }
    }
}
