using System.ComponentModel;

namespace Veldevik.Syntax.Parsers.Lsp.Xml.Embedded
{
    /// <summary>
    /// XML parser / language server wrapper that ships the embedded
    /// Eclipse LemMinX language server.
    /// </summary>
    [ToolboxItem(true)]
    [DesignerCategory("Code")]
    public class XmlParserEmbedded : XmlParser
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XmlParserEmbedded"/> class.
        /// </summary>
        public XmlParserEmbedded()
        : this(null)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="XmlParserEmbedded"/> class.
        /// </summary>
        /// <param name="container">An <see cref="IContainer"/> that represents the container for the
        /// <see cref="XmlParserEmbedded"/>.
        /// </param>
        public XmlParserEmbedded(IContainer container)
        : base(container)
        {
        }

        /// <summary>
        /// Determines whether the embedded Eclipse LemMinX XML language server has been
        /// deployed in <paramref name="targetDirectory"/>.
        /// </summary>
        /// <param name="targetDirectory">
        /// Directory to check.
        /// </param>
        /// <returns><see langword="true"/> if the embedded server is already deployed.</returns>
        public static bool IsServerDeployed(string targetDirectory = null)
        {
            // targetDirectory, null included, goes to the deployer unchanged, so this check and
            // DeployServer resolve the same location for the same argument.
            return Veldevik.Lsp.Servers.Eclipse.Lemminx.Bundle.EclipseLemminxBundleDeployer
                .IsDeployed(targetDirectory);
        }

        /// <summary>
        /// Deploys the embedded Eclipse LemMinX XML language server to
        /// <paramref name="targetDirectory"/>.
        /// </summary>
        /// <param name="progress">
        /// <see cref="System.IProgress{T}"/> that receives deployment progress.
        /// </param>
        /// <param name="targetDirectory">
        /// Directory to deploy into.
        /// </param>
        public static void DeployServer(
            System.IProgress<double> progress,
            string targetDirectory = null)
        {
            // The deployer takes the directory first and progress second, the reverse of this
            // method's parameters; keep the order when editing.
            Veldevik.Lsp.Servers.Eclipse.Lemminx.Bundle.EclipseLemminxBundleDeployer
                .Deploy(targetDirectory, progress);
        }

        /// <inheritdoc/>
        protected override LspWorkspace CreateWorkspace()
        {
            // The embedded workspace's constructor switches deployment to EmbedServer, so every
            // workspace from this parser starts the bundled LemMinX server rather than a
            // separately installed one.
            return new XmlWorkspaceEmbedded();
        }
    }
}
