using System.Drawing;
using Veldevik.Syntax;

namespace Veldevik.Syntax.CodeCompletion
{
    /// <summary>
    /// Represents .NET extensions of syntax code completion repository interface.
    /// </summary>
    public interface INETRepository
    {
        /// <summary>
        /// Formats the specified line.
        /// </summary>
        void SmartFormatLine(int index, string text, StringItemInfo[] textData,
            ISyntaxNodes nodes, ITextUndoList operations);

        /// <summary>
        /// Checks whether the specified node is .NET declaration node.
        /// </summary>
        /// <param name="node">Node to check.</param>
        /// <returns><b>true</b> if node is a declaration; <b>false</b> otherwise.</returns>
        bool IsDeclarationNode(ISyntaxNode node);

        /// <summary>
        /// Checks whether the specified node is .NET declaration node.
        /// </summary>
        /// <param name="node">.NET node to check.</param>
        /// <param name="checkRegions">Indicates whether code regions are taken into account.</param>
        /// <returns><b>true</b> if node is a declaration; <b>false</b> otherwise.</returns>
        bool IsDeclarationNode(ref ISyntaxNode node, bool checkRegions);

        /// <summary>
        /// Gets the parent declaration node.
        /// </summary>
        /// <param name="node">The node which parent declaration will be retrieved.</param>
        /// <returns>Parent declaration node.</returns>
        ISyntaxNode GetDeclarationNode(ISyntaxNode node);

        /// <summary>
        /// Gets XML reference node.
        /// </summary>
        /// <param name="node">The .NET node.</param>
        /// <returns>The node or <c>null</c> if there is no XML documentation node for the specified node.</returns>
        ISyntaxNode GetXmlReferenceNode(ISyntaxNode node);

        /// <summary>
        /// Gets comment template according the code.
        /// </summary>
        /// <param name="position">The position of the comment.</param>
        /// <param name="node">The member node.</param>
        /// <param name="comment">The base comment template.</param>
        /// <returns>The comment according the code.</returns>
        string GetCommentTemplate(Point position, ISyntaxNode node, string comment);

        /// <summary>
        /// Gets the parent node which should be formatted.
        /// </summary>
        /// <param name="node">The base node.</param>
        /// <param name="extended">The value indicating whether the extended formatting is used.</param>
        /// <param name="startPt">The starting position of node.</param>
        /// <returns>Closest node which should be formatted.</returns>
        ISyntaxNode GetAutoFormatNode(ISyntaxNode node, bool extended,
            out Point startPt);
    }
}
