using System;
using Veldevik.Drawing;

namespace Veldevik.Common.MitaVo
{
    /// <summary>
    /// Measures and draws the editor's text; each paint is bracketed by BeginPaint and EndPaint.
    /// </summary>
    public interface IPainter : IDisposable
    {
        float LineHeight { get; }

        void BeginPaint(Graphics drawingContext);

        void EndPaint();

        float StringWidth(ReadOnlySpan<char> text, float width, out int count, bool exact);

        void TextOut(ReadOnlySpan<char> text, int len, float x, float y);

        void Transform(float x, float y, float scaleX, float scaleY);

        void EndTransform();
    }
}
