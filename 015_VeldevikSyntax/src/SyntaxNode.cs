using System.Collections.Generic;
using System.Drawing;
using Veldevik.Common;
using System.Linq;

namespace Veldevik.Syntax
{
    /// <see cref="ISyntaxNode"/>
    public class SyntaxNode : ISyntaxNode
    {
        public string Name { get; set; }

        public int NodeType { get; set; }

        public Point Position { get; set; }

        public IRange Range { get; set; }

        /// <summary>
        /// Set by whoever adds the node; adding it to a ChildList does not set it.
        /// </summary>
        public ISyntaxNode Parent { get; set; }

        public ISyntaxNodes ChildList { get; } = new SyntaxNodes();

        public bool HasChildren => ChildList.Count > 0;

        public IList<ISyntaxAttribute> Attributes { get; } = new List<ISyntaxAttribute>();

        public bool HasErrors { get; set; }

        public ISyntaxAttribute FindAttribute(string name)
        {
            // The first of equally named attributes; null when there is none.
            return Attributes.FirstOrDefault(x => x.Name == name);
        }

        public ISyntaxNode FindNode(int nodeType)
        {
            return ChildList.FirstOrDefault(x => x.NodeType == nodeType);
        }

        public void Clear()
        {
            // Name, type, position, range and parent stay; only children, attributes and the error
            // flag go.
            ChildList.Clear();
            Attributes.Clear();
            HasErrors = false;
        }
    }
}
