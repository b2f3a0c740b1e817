// Stand-in for the MitaVo UI toolkit (headless): a drawing surface: there is no screen, so drawing paints nothing; text is measured with a fixed cell of 3/4 of the font size wide and 3/2 of it high; transforms stack.
namespace Veldevik.Drawing;

public class Graphics : IDisposable
{
    private readonly Stack<TransformMatrix> transforms = new();

    public TransformMatrix Transform { get; private set; } = TransformMatrix.Identity;

    public InterpolationMode InterpolationMode { get; set; }

    public static Graphics FromImage(Image image) => new();

    public SizeD CharSize(char ch, Font font) => CharSize(ch, 1, font);

    public SizeD CharSize(char ch, int count, Font font) => new(font.Size * 0.75f * count, font.Size * 1.5f);

    public SizeD GetTextExtent(ReadOnlySpan<char> text, Font font) => CharSize(' ', text.Length, font);

    public void PushTransform(TransformMatrix matrix)
    {
        transforms.Push(Transform);
        Transform = TransformMatrix.Multiply(matrix, Transform);
    }

    public void PopTransform() => Transform = transforms.Pop();

    public void DrawText(ReadOnlySpan<char> text, PointD location, Font font, Color foreColor, Color backColor)
    {
    }

    public void DrawImage(Image image, RectD rect)
    {
    }

    public void DrawImage(Image image, PointD location)
    {
    }

    public void DrawLine(Pen pen, PointD a, PointD b)
    {
    }

    public void DrawLine(Pen pen, float x1, float y1, float x2, float y2)
    {
    }

    public void FillRectangle(Brush brush, RectD rect)
    {
    }

    public void DrawRectangle(Pen pen, RectD rect)
    {
    }

    public void FillRectangleWithColor(Color color, RectD rect)
    {
    }

    public void DrawRoundedRectangle(Pen pen, RectD rect, float cornerRadius)
    {
    }

    public void FillRoundedRectangle(Brush brush, RectD rect, float cornerRadius)
    {
    }

    public void Polygon(Pen pen, Brush brush, ReadOnlySpan<PointD> points)
    {
    }

    public void DrawWave(RectD rect, Color color)
    {
    }

    public void FillGradient(RectD rect, Color begin, Color end, PointD point1, PointD point2)
    {
    }

    public void Dispose()
    {
    }
}
