using System.Drawing;

namespace Veldevik.Common
{
    /// <see cref="IFileRange"/>
    public class FileRange : Range, IFileRange
    {
        public FileRange(Point startPoint, Point endPoint, string fileName, string sourceText)
            : base(startPoint, endPoint)
        {
            FileName = fileName;
            SourceText = sourceText;
        }

        public string FileName { get; }

        public string SourceText { get; }

        /// <summary>
        /// Moves both points by the given amounts, e.g. from 0-based to 1-based.
        /// </summary>
        public void IncPoints(int x, int y)
        {
            StartPoint = new Point(StartPoint.X + x, StartPoint.Y + y);
            EndPoint = new Point(EndPoint.X + x, EndPoint.Y + y);
        }
    }
}
