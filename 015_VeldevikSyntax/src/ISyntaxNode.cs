using System.Collections.Generic;
using System.Drawing;
using Veldevik.Common;

namespace Veldevik.Syntax
{
    /// <summary>
    /// A node of a syntax tree.
    /// </summary>
    public interface ISyntaxNode
    {
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the kind of the node; its values depend on the language (e.g.
        /// <see cref="XmlNodeType"/>).
        /// </summary>
        int NodeType { get; set; }

        Point Position { get; set; }

        /// <summary>
        /// Gets or sets the stretch of text the node covers.
        /// </summary>
        IRange Range { get; set; }

        ISyntaxNode Parent { get; set; }

        ISyntaxNodes ChildList { get; }

        bool HasChildren { get; }

        IList<ISyntaxAttribute> Attributes { get; }

        /// <summary>
        /// Gets or sets whether the parser found an error in the node.
        /// </summary>
        bool HasErrors { get; set; }

        /// <summary>
        /// Finds the attribute with the given name, or returns null.
        /// </summary>
        ISyntaxAttribute FindAttribute(string name);

        /// <summary>
        /// Finds the first child of the given kind, or returns null.
        /// </summary>
        ISyntaxNode FindNode(int nodeType);

        /// <summary>
        /// Removes the children and attributes and clears the error mark; the name, kind and
        /// range stay.
        /// </summary>
        void Clear();
    }
}
