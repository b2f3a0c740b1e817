using System.Drawing;
using Veldevik.Common;

namespace Veldevik.Syntax
{
    /// <see cref="ISyntaxAttribute"/>
    public class SyntaxAttribute : ISyntaxAttribute
    {
        public SyntaxAttribute(string name, object value, Point startPoint, Point endPoint)
        {
            Name = name;
            Value = value;
            // A new range of its own, so its end can be moved later, as XmlParser does for values.
            Range = new Range(startPoint, endPoint);
        }

        public string Name { get; }

        public object Value { get; set; }

        /// <summary>
        /// Follows the range's start.
        /// </summary>
        public Point Position => Range.StartPoint;

        public IRange Range { get; }
    }
}
