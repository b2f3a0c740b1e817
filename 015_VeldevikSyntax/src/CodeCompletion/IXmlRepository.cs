using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Schema;
using Veldevik.Syntax;
using System.Drawing;

namespace Veldevik.Syntax.CodeCompletion
{
	/// <summary>
    /// Represents XML repository.
	/// </summary>
    public interface IXmlRepository : ICodeCompletionRepository, IDisposable
    {
        /// <summary>
        /// Gets or sets set of schemas for code completion.
        /// </summary>
        XmlSchemaSet Schemas { get; set; }

        /// <summary>
        /// Gets or sets XML namespaces with associated schema aliases.
        /// </summary>
        IDictionary<string, string> Namespaces { get; set; }

        /// <summary>
        /// XML user templates.
        /// </summary>
        IList<string> Templates { get; }

        /// <summary>
        /// Does code completion.
        /// </summary>
        /// <param name="text">The text.</param>
        /// <param name="position">The position.</param>
        /// <param name="e">The arguments.</param>
        /// <param name="node">The node to process.</param>
		void CodeCompletion(string text, Point position,
			CodeCompletionArgs e, ISyntaxNode node);
	}
}
