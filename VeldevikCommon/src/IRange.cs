using System.Drawing;

namespace Veldevik.Common
{
    /// <summary>
    /// A stretch of text between two positions (X is the column, Y the line).
    /// </summary>
    public interface IRange
    {
        Point StartPoint { get; set; }

        Point EndPoint { get; set; }

        /// <summary>
        /// Gets whether the range starts where it ends.
        /// </summary>
        bool IsEmpty { get; }

        /// <summary>
        /// Whether the position lies in the range, both ends included.
        /// </summary>
        bool Contains(Point position);

        /// <summary>
        /// Gets a copy of the range, of the same type.
        /// </summary>
        IRange Clone();
    }
}
