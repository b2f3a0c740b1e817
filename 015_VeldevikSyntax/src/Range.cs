using System.Drawing;

namespace Veldevik.Syntax
{
    /// <see cref="IRange"/>
    public class Range : IRange
    {
        public Range(Point startPoint, Point endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        public Point StartPoint { get; set; }

        public Point EndPoint { get; set; }

        /// <see cref="IRange.Contains"/>
        public bool Contains(Point position)
        {
            return Compare(StartPoint, position) <= 0 && Compare(position, EndPoint) <= 0;
        }

        private static int Compare(Point a, Point b)
        {
            return a.Y != b.Y ? a.Y - b.Y : a.X - b.X;
        }
    }
}
