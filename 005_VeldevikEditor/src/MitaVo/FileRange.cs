using System.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// A range of text in a file, with the text it holds.
/// </summary>
public class FileRange
{
    public FileRange(Point startPoint, Point endPoint, string fileName, string text)
    {
        StartPoint = startPoint;
        EndPoint = endPoint;
        FileName = fileName;
        Text = text;
    }

    public Point StartPoint { get; private set; }

    public Point EndPoint { get; private set; }

    public string FileName { get; }

    public string Text { get; }

    /// <summary>
    /// Moves both points by the given amounts, e.g. from 0-based to 1-based.
    /// </summary>
    public void IncPoints(int x, int y)
    {
        StartPoint = new(StartPoint.X + x, StartPoint.Y + y);
        EndPoint = new(EndPoint.X + x, EndPoint.Y + y);
    }
}
