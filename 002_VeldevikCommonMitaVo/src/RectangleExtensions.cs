using System.Drawing;

namespace Veldevik.Common.MitaVo
{
    /// <summary>
    /// Contains <see cref="Rectangle"/> extensions.
    /// </summary>
    public static class RectangleExtensions
    {
        /// <summary>
        /// Returns new <see cref="Rectangle"/> instance with specified X location.
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        public static Rectangle WithX(this Rectangle rectangle, int x)
        {
            // Rectangle is a struct, so the parameter is already a copy and the caller's rectangle
            // is unchanged. Width is kept, so Right moves with X: {X=10, Width=30}.WithX(0) has
            // Right 30.
            rectangle.X = x;
            return rectangle;
        }

        /// <summary>
        /// Returns new <see cref="Rectangle"/> instance with specified <paramref name="y"/> vertical location.
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public static Rectangle WithY(this Rectangle rectangle, int y)
        {
            // Height is kept, so Bottom moves with Y by the same amount.
            rectangle.Y = y;
            return rectangle;
        }

        /// <summary>
        /// Returns new <see cref="Rectangle"/> instance offset by specified amounts.
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="offsetX"></param>
        /// <param name="offsetY"></param>
        /// <returns></returns>
        public static Rectangle WithOffset(this Rectangle rectangle, int offsetX, int offsetY)
        {
            // The two amounts are packed into a Size only to reuse the overload below.
            return WithOffset(rectangle, new Size(offsetX, offsetY));
        }

        /// <summary>
        /// Returns new <see cref="Rectangle"/> instance offset by specified amounts.
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static Rectangle WithOffset(this Rectangle rectangle, Size offset)
        {
            Rectangle result = rectangle;
            // Offset moves only the location and keeps the size. For example, (5,5,10,10) offset
            // by (3,-2) gives (8,3,10,10).
            result.Offset(offset.Width, offset.Height);
            return result;
        }

        /// <summary>
        /// Returns new <see cref="Rectangle"/> instance with width amount.
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        public static Rectangle WithWidth(this Rectangle rectangle, int width)
        {
            // The location stays fixed, so only Right moves. A negative width is stored as given.
            rectangle.Width = width;
            return rectangle;
        }

        /// <summary>
        /// Returns new <see cref="Rectangle"/> instance with height amount.
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        public static Rectangle WithHeight(this Rectangle rectangle, int height)
        {   
            rectangle.Height = height;
            return rectangle;
        }

        /// <summary>
        /// Returns new <see cref="Rectangle"/> instance with specified <see cref="Size"/>.
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static Rectangle WithSize(this Rectangle rectangle, Size size)
        {
            rectangle.Size = size;
            return rectangle;
        }

        /// <summary>
        /// Returns new <see cref="Rectangle"/> instance with specified <see cref="Point"/> (X and Y amounts).
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="location"></param>
        /// <returns></returns>
        public static Rectangle WithLocation(this Rectangle rectangle, Point location)
        {
            rectangle.Location = location;
            return rectangle;
        }

        /// <summary>
        /// Gets left top point.
        /// </summary>
        /// <param name="r"></param>
        public static Point LeftTop(this Rectangle r) => new Point(r.Left, r.Top);

        /// <summary>
        /// Gets right top point.
        /// </summary>
        /// <param name="r"></param>
        public static Point RightTop(this Rectangle r) => new Point(r.Right, r.Top);

        /// <summary>
        /// Gets right bottom point.
        /// </summary>
        /// <param name="r"></param>
        public static Point RightBottom(this Rectangle r) => new Point(r.Right, r.Bottom);

        /// <summary>
        /// Gets left bottom point.
        /// </summary>
        /// <param name="r"></param>
        public static Point LeftBottom(this Rectangle r) => new Point(r.Left, r.Bottom);

        /// <summary>
        /// Returns new <see cref="Rectangle"/> with size adjusted by the given amounts.
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static Rectangle Inflated(this Rectangle rectangle, Size size)
        {
            Rectangle result = rectangle;
            // Inflate pushes out each side by the amounts, so width and height grow by twice them.
            // For example, (10,10,20,20) inflated by (2,3) gives (8,7,24,26); negative amounts
            // shrink the rectangle.
            result.Inflate(size);
            return result;
        }

        /// <summary>
        /// Returns new <see cref="Rectangle"/> with size adjusted by the given amounts.
        /// </summary>
        /// <param name="rectangle"></param>
        /// <param name="amount"></param>
        /// <returns></returns>
        public static Rectangle Inflated(this Rectangle rectangle, int amount)
        {
            // The same amount is applied on both axes; for example, inflating by 1 adds 2 to both
            // width and height.
            return Inflated(rectangle, new Size(amount, amount));
        }
    }
}
