using System.Drawing;

namespace Veldevik.Syntax
{
    /// <summary>
    /// A stretch of text between two positions (X is the column, Y the line).
    /// </summary>
    public interface IRange
    {
        Point StartPoint { get; set; }

        Point EndPoint { get; set; }

        /// <summary>
        /// Whether the position lies in the range, both ends included.
        /// </summary>
        bool Contains(Point position);
    }
}
