using System.Drawing;
using Veldevik.Common;

namespace Veldevik.Syntax
{
    /// <see cref="ISyntaxError"/>
    public class SyntaxError : ISyntaxError
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SyntaxError"/> class.
        /// </summary>
        /// <param name="position">Where the error is.</param>
        /// <param name="text">The text in error, which the range covers from the position on.</param>
        /// <param name="description">What is wrong.</param>
        public SyntaxError(Point position, string text, string description)
        {
            Position = position;
            Range = new Range(position, new Point(position.X + text.Length, position.Y));
            Description = description;
        }

        public Point Position { get; }

        public IRange Range { get; set; }

        public SyntaxErrorType ErrorType { get; set; }

        public string Description { get; }
    }
}
