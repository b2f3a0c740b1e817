using System.Collections.Generic;
using System.Xml;
using Microsoft.CodeAnalysis;

namespace Veldevik.Scripter.Debugger.Universal.ExpressionEvaluation.CodeCompletion
{
    /// <summary>
    /// The summary and parameter texts of a symbol's XML documentation comment.
    /// </summary>
    public class DocumentationComment
    {
        private readonly Dictionary<string, string> parameterTexts = new Dictionary<string, string>();

        public DocumentationComment(string xml)
        {
            if (string.IsNullOrWhiteSpace(xml))
                return;
            var doc = new XmlDocument();
            try
            {
                doc.LoadXml(xml);
            }
            catch (XmlException)
            {
                // A malformed comment gives no texts.
                return;
            }

            SummaryText = GetText(doc.SelectSingleNode("//summary"));
            foreach (XmlElement param in doc.SelectNodes("//param"))
                parameterTexts[param.GetAttribute("name")] = GetText(param);
        }

        public string SummaryText { get; }

        /// <summary>
        /// Returns the text of the named parameter, or null when the comment has none.
        /// </summary>
        public string GetParameterText(string parameterName)
        {
            parameterTexts.TryGetValue(parameterName, out var text);
            return text;
        }

        private static string GetText(XmlNode node)
        {
            return node == null ? null : string.Join(" ", node.InnerText.Split((char[])null,
                System.StringSplitOptions.RemoveEmptyEntries));
        }
    }

    public static class DocumentationCommentExtensions
    {
        public static DocumentationComment GetDocumentationComment(this ISymbol symbol)
        {
            return new DocumentationComment(symbol.GetDocumentationCommentXml());
        }
    }
}
