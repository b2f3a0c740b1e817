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

        /// <summary>
        /// Gets or sets the font text is measured and drawn with.
        /// </summary>
        Font Font { get; set; }

        /// <summary>
        /// Gets or sets the colour text is drawn with.
        /// </summary>
        Color ForeColor { get; set; }

        /// <summary>
        /// Gets the nominal width of a character.
        /// </summary>
        float FontWidth { get; }

        void DrawImage(Image image, RectD rect);

        void DrawLine(float x1, float y1, float x2, float y2, Color color, int width, DashStyle penStyle);

        void FillRectangle(Color color, RectD rect);

        void DrawRoundedRectangle(Graphics gfx, Color color, RectD bounds, float cornerRadius);

        void FillRoundedRectangle(Graphics gfx, Color color, RectD bounds, float cornerRadius);

        void BeginPaint(Graphics drawingContext);

        void EndPaint();

        float StringWidth(ReadOnlySpan<char> text, float width, out int count, bool exact);

        void TextOut(ReadOnlySpan<char> text, int len, float x, float y);

        void Transform(float x, float y, float scaleX, float scaleY);

        void EndTransform();
    }
}
