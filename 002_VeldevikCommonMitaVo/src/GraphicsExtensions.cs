using System;
using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Common.MitaVo
{
    /// <summary>
    /// Contains extension methods for the graphics objects.
    /// </summary>
    public static class GraphicsExtensions
    {
        /// <summary>
        /// Draws rectangle aligned inside the <paramref name="rect"/> bounds.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="pen">Pen.</param>
        /// <param name="rect">Rect.</param>
        public static void DrawRectangleAlignedInside(
            this Graphics graphics,
            Pen pen,
            RectD rect)
        {
            var rectF = rect;

            // Pen width is truncated to whole pixels; with width 3 the rectangle moves in by 1 and
            // shrinks by 3 on each axis, keeping the stroke inside rect.
            int penDoubleHalf = (int)(pen.Width / 2);
            int penDouble = (int)pen.Width;

            rectF.X += penDoubleHalf;
            rectF.Y += penDoubleHalf;
            rectF.Width -= penDouble;
            rectF.Height -= penDouble;

            graphics.DrawRectangle(pen, rectF);
        }

        /// <summary>
        /// Draws image aligned in current bounds.
        /// </summary>
        /// <param name="graphics">Graphics.</param>
        /// <param name="image">Image.</param>
        /// <param name="bounds">Bounds.</param>
        /// <param name="alignment">
        /// Specifies how the content is aligned horizontally and vertically
        /// within the area it occupies.
        /// </param>
        public static void DrawAlignedImage(
            this Graphics graphics,
            Image image,
            RectD bounds,
            ContentAlignment alignment = ContentAlignment.MiddleCenter)
        {
            // Only MiddleCenter is handled; any other alignment throws.
            if (alignment != ContentAlignment.MiddleCenter)
                throw new NotImplementedException();

            // The offset is half the leftover space and goes negative when the image is larger
            // than bounds, centering it over them.
            graphics.DrawImage(
                image,
                new PointD(
                    bounds.Left + ((bounds.Width - image.Width) / 2),
                    bounds.Top + ((bounds.Height - image.Height) / 2)));
        }
    }
}
