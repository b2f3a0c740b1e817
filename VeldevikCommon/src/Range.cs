using System.Drawing;

namespace Veldevik.Common
{
    /// <see cref="IRange"/>
    public class Range : IRange
    {
        public Range(Point startPoint, Point endPoint)
        {
            StartPoint = startPoint;
            EndPoint = endPoint;
        }

        public Range(int x1, int y1, int x2, int y2)
            : this(new Point(x1, y1), new Point(x2, y2))
        {
        }

        public Point StartPoint { get; set; }

        public Point EndPoint { get; set; }

        public bool IsEmpty => StartPoint == EndPoint;

        /// <see cref="IRange.Contains"/>
        public bool Contains(Point position)
        {
            return Compare(StartPoint, position) <= 0 && Compare(position, EndPoint) <= 0;
        }

        public IRange Clone()
        {
            return (IRange)MemberwiseClone();
        }

        /// <summary>
        /// Moves a position that lies after an edit at (x, y) along with the text after the edit:
        /// deltaY lines down (up when negative), and deltaX characters when it is on the edit's line.
        /// A position at (x, y) itself moves only with moveAtPoint. Returns whether it moved.
        /// </summary>
        public static bool UpdatePos(int x, int y, int deltaX, int deltaY, ref Point pos, bool moveAtPoint)
        {
            int order = Compare(pos, new Point(x, y));
            if (order < 0 || (order == 0 && !moveAtPoint) || (deltaX == 0 && deltaY == 0))
                return false;
            if (pos.Y == y)
                pos.X += deltaX;
            pos.Y += deltaY;
            return true;
        }

        private static int Compare(Point a, Point b)
        {
            return a.Y != b.Y ? a.Y - b.Y : a.X - b.X;
        }
    }
}
