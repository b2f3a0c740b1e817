using System;
using System.Runtime.CompilerServices;
using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Common.MitaVo
{
    /// <summary>
    /// Implements IPainter over an MitaVo Graphics. Font metrics are cached lazily and reset
    /// whenever the font or style changes, so callers may read FontWidth, FontHeight and
    /// IsMonoSpaced in tight loops.
    /// </summary>
    public class MitaVoPainter : DisposableObject, IPainter
    {
        private readonly ISyntaxEditPainterContext owner;

        static MitaVoPainter()
        {
        }

        private Color backColor = Color.Empty;
        private Color foreColor = Color.Empty;
        private Color textColor = Color.Empty;
        private Graphics? dc;

        private Font realFont;
        private FontStyle fontStyle;

        private bool? isMonoSpaced;
        private float? fontWidth;
        private float? fontHeight;

        private bool coerceMeasureTextHeight;

        public MitaVoPainter(ISyntaxEditPainterContext owner)
        {
            this.owner = owner;
            realFont = DefaultFont;
            UpdateCoerceMeasureTextHeight();
        }

        public static Font DefaultFont => AbstractControl.DefaultMonoFont;

        public ISyntaxEditPainterContext Owner => owner;

        public TransformMatrix? Transformation => Graphics?.Transform;

        public bool CoerceMeasureTextHeight
        {
            get => coerceMeasureTextHeight;
            set
            {
                coerceMeasureTextHeight = value;
            }
        }

        public Graphics Graphics
        {
            // Outside BeginPaint/EndPaint the owner's MeasureCanvas is used, so measuring works
            // even when no paint is in progress. Drawing methods use dc directly and so need an
            // active paint.
            get => dc ?? owner.MeasureCanvas;
            internal set
            {
                dc = value;
            }
        }

        public Font Font
        {
            get => realFont;
            set
            {
                // The current FontStyle is always applied to the new font, so setting Font never
                // drops a style chosen earlier. A null value falls back to the default mono font.
                if (value == null)
                    value = DefaultFont.WithStyle(fontStyle);
                else
                    value = value.WithStyle(fontStyle);
                SetFontInternal(value);
            }
        }

        public FontStyle FontStyle
        {
            get
            {
                return fontStyle;
            }
            set
            {
                // Returning early on an unchanged style keeps the cached metrics, which are only
                // rebuilt when the font really changes.
                if (fontStyle == value)
                    return;
                fontStyle = value;
                SetFontInternal(realFont.WithStyle(value));
            }
        }

        public Color BackColor
        {
            get => backColor;
            set => backColor = value;
        }

        public Color ForeColor
        {
            get => foreColor;
            set => foreColor = value;
        }

        public Color TextColor
        {
            get => textColor;
            set => textColor = value;
        }

        // The colour IPainter sets for text is the TextColor that text is drawn with; the
        // painter's own ForeColor stays the colour of lines and outlines.
        Color IPainter.ForeColor
        {
            get => textColor;
            set => textColor = value;
        }

        public bool Opaque { get; set; }

        public bool IsMonoSpaced
        {
            get
            {
                // The null check, not the false default, decides whether the value was computed. A
                // value set through the setter stays until the font changes.
                bool result = isMonoSpaced ?? false;
                if (isMonoSpaced == null)
                {
                    result = realFont.IsFixedWidth;
                    isMonoSpaced = result;
                    return result;
                }

                return result;
            }
            set => isMonoSpaced = value;
        }

        public float FontWidth
        {
            get
            {
                float result = fontWidth ?? 0;
                if (fontWidth == null)
                {
                    // Measures a single "x" as the nominal character width, which is only accurate
                    // for fixed-width fonts.
                    result = StringWidth("x");
                    fontWidth = result;
                    return result;
                }

                return result;
            }
        }

        public float FontHeight
        {
            get
            {
                float result = fontHeight ?? 0;
                if (fontHeight == null)
                {
                    // "Wg" covers both a tall capital and a descender, so the measured height
                    // spans the full line box of the font.
                    result = StringHeight("Wg");
                    fontHeight = result;
                    return result;
                }

                return result;
            }
        }

        /// <summary>
        /// For example, a FontHeight of 15 and a LineSpace of 2 give a LineHeight of 17.
        /// </summary>
        public float LineHeight => FontHeight + LineSpace;

        public float LineSpace { get; set; }

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void EndPaint()
        {
            dc = null;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void BeginPaint(Graphics drawingContext)
        {
            dc = drawingContext;
            // Re-evaluated on each paint because the platform or rendering mode may differ from
            // the one seen at construction.
            UpdateCoerceMeasureTextHeight();
        }

        public void UpdateCoerceMeasureTextHeight()
        {
            // Coercion is turned on for MAUI or SkiaSharp rendering. Only a change clears
            // fontHeight, so the cached height always matches the current coercion mode.
            bool coerce = App.PlatformKind == UIPlatformKind.Maui;
            if (ControlUtils.SkiaSharpRendering)
                coerce = true;
            if (coerce != coerceMeasureTextHeight)
            {
                coerceMeasureTextHeight = coerce;
                fontHeight = null;
            }
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public float CoerceTextHeight(float value)
        {
            // Rounds up, never down, so a height of 14.2 becomes 15 and glyphs are not cut off at
            // the line bottom.
            if (coerceMeasureTextHeight)
                return MathF.Ceiling(value);
            return value;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public float CharWidth(char ch)
        {
            return Graphics.CharSize(ch, realFont).Width;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public float StringWidth(ReadOnlySpan<char> text)
        {
            return Graphics.GetTextExtent(text, realFont).Width;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public float StringHeight(ReadOnlySpan<char> text)
        {
            // Only heights are coerced. Widths stay fractional so that text positions within a
            // line add up exactly.
            return CoerceTextHeight(Graphics.GetTextExtent(text, realFont).Height);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public float CharWidth(char ch, int count)
        {
            return Graphics.CharSize(ch, count, realFont).Width;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public float CharWidth(char ch, float width, out int count, bool exact)
        {
            float w = CharWidth(ch);
            // The division truncates. For example, with w = 7 and width = 24, count becomes 3.
            count = (int)(width / w);
            if (!exact)
            {
                // Without exact, one more character is counted when at least half of it fits. With
                // width = 24 and w = 7: 24 - 28 = -4, which is greater than -3.5 is false, so
                // count stays 3. With width = 25: -3 > -3.5, so count becomes 4.
                width -= w * (count + 1);
                if (width > -w / 2)
                    count++;
            }

            // The result may be wider than the given width when the extra half-fitting character
            // was counted.
            return count * w;
        }

        ///<inheritdoc/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Clear()
        {
        }

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawDotLine(
            float x1,
            float y1,
            float x2,
            float y2,
            Color color1,
            Color color2,
            int size = 1)
        {
            // Uses dc, not Graphics, so this only draws between BeginPaint and EndPaint.
            DrawingUtils.DrawDotLine(dc, x1, y1, x2, y2, color1, color2, size);
        }

        public float PixelToDip(int value)
        {
            return owner.PixelToDip(value);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawFocusRect(float x, float y, float width, float height, Color color)
        {
            DrawFocusRect((x, y, width, height), color);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawFocusRect(RectD rect, Color color)
        {
            // The focus rectangle is a one-unit dotted outline in the given color.
            dc.DrawRectangle(color.GetAsPen(1f, DashStyle.Dot), rect);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawFrameRect(RectD rect, Color color, int width)
        {
            dc.DrawRectangle(color.GetAsPen(width), rect);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawImage(ImageList images, int index, RectD rect)
        {
            DrawImage(images.Images[index], rect);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawImage(AlphaImageList images, int index, RectD rect)
        {
            DrawImage(images.Images[index], rect);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawImage(Image image, RectD rect)
        {
            dc.DrawImage(image, rect);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawLine(float x1, float y1, float x2, float y2)
        {
            DrawLine(x1, y1, x2, y2, ForeColor, 1, DashStyle.Solid);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawLine(float x1, float y1, float x2, float y2, Color color, int width, DashStyle penStyle)
        {
            dc.DrawLine(color.GetAsPen(width, penStyle), (x1,y1), (x2,y2));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawPolygon(ReadOnlySpan<PointD> points, Color color)
        {
            dc.Polygon(color.AsPen, color.AsBrush, points);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawHorzLine(PointD point, float length, float width)
        {
            DrawingUtils.DrawHorzLine(dc, ForeColor.AsBrush, point, length, width);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawVertLine(PointD point, float length, float width)
        {
            DrawingUtils.DrawVertLine(dc, ForeColor.AsBrush, point, length, width);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawRectangle(RectD rect)
        {
            // Draws the border with a brush of BackColor, not ForeColor, unlike the other outline
            // methods here.
            DrawingUtils.DrawBorderWithBrush(dc, BackColor.AsBrush, rect);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawRectangle(float x, float y, float width, float height)
        {
            DrawRectangle(new RectD(x, y, width, height));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawRoundRectangle(
            float left,
            float top,
            float right,
            float bottom,
            float cornerWidth,
            float cornerHeight)
        {
            DrawingUtils.DrawRoundRectangleLTRB(
                dc,
                ForeColor.AsPen,
                left,
                top,
                right,
                bottom,
                cornerWidth,
                cornerHeight);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void FillRoundRectangle(float left, float top, float right, float bottom, float cornerWidth, float cornerHeight)
        {
            DrawingUtils.FillRoundRectangleLTRB(
                dc,
                BackColor.AsBrush,
                left,
                top,
                right,
                bottom,
                cornerWidth,
                cornerHeight);
        }

        public void DrawRoundedRectangle(Graphics gfx, Color color, RectD bounds, float cornerRadius)
        {
            gfx.DrawRoundedRectangle(color.AsPen, bounds, cornerRadius);
        }

        public void FillRoundedRectangle(Graphics gfx, Color color, RectD bounds, float cornerRadius)
        {
            gfx.FillRoundedRectangle(color.AsBrush, bounds, cornerRadius);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawWave(RectD rect, Color color)
        {
            dc.DrawWave(rect, color);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void EndTransform()
        {
            dc.PopTransform();
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void FillRectangle(RectD rect)
        {
            dc.FillRectangleWithColor(BackColor, rect);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void FillRectangle(float x, float y, float width, float height)
        {
            dc.FillRectangleWithColor(BackColor, new RectD(x, y, width, height));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void FillRectangle(Color color, RectD rect)
        {
            dc.FillRectangleWithColor(color, rect);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void FillRectangle(Color color, float x, float y, float width, float height)
        {
            dc.FillRectangleWithColor(color, new RectD(x, y, width, height));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void ExcludeClipRect(float x, float y, float width, float height)
        {
            ExcludeClipRect(new(x, y, width, height));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void IntersectClipRect(float x, float y, float width, float height)
        {
            IntersectClipRect(new(x, y, width, height));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void ExcludeClipRect(RectD rect)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void IntersectClipRect(RectD rect)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void RestoreClip(object rgn)
        {
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public object SaveClip(RectD rect)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public float StringWidth(ReadOnlySpan<char> text, int pos, int len)
        {
            return StringWidth(text.Slice(pos, len));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public float StringWidth(ReadOnlySpan<char> text, float width, out int count, bool exact)
        {
            return StringWidth(text, 0, text.Length, width, out count, exact);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public float StringWidth(
            ReadOnlySpan<char> text,
            int pos,
            int len,
            float width,
            out int count)
        {
            return StringWidth(text, pos, len, width, out count, false);
        }

        public float StringWidth(
            ReadOnlySpan<char> s,
            int pos,
            int len,
            float width,
            out int count,
            bool exact)
        {
            count = 0;
            // A len of -1 means "to the end of s from pos".
            if (len == -1)
                len = s.Length - pos;
            // int.MaxValue in width means unlimited. Every character counts and no measuring is
            // done.
            if (width == int.MaxValue)
            {
                count = len;
                return int.MaxValue;
            }

            int p = pos;
            float w;
            // Converted to a string because the emoji check works on strings. This allocates on
            // every call.
            string text = s.ToString();
            while (p < pos + len)
            {
                int chCount;
                // An emoji or invisible cluster of chCount chars is measured and counted as one
                // unit, so a surrogate pair or joiner sequence is never split.
                if (Emoji.IsEmojiOrInvisibleCharacterToTheRight(text, p, out chCount))
                    w = StringWidth(text.AsSpan(p, chCount));
                else
                {
                    chCount = 1;
                    w = CharWidth(text[p]);
                }

                width -= w;
                if (width < 0)
                {
                    if (exact)
                        break;
                    // Same half-fit rule as CharWidth: a cluster that overflows by less than half
                    // its own width still counts. With exact, an overflowing cluster is never
                    // counted.
                    if (width > -w / 2)
                        count += chCount;
                    break;
                }

                count += chCount;
                p += chCount;
            }

            // Returns the measured width of the counted run, not the sum of per-character widths,
            // so kerning is taken into account.
            return StringWidth(text, pos, count);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TextOut(ReadOnlySpan<char> text, int len, float x, float y)
        {
            InternalTextOut(text, len, (x, y), RectD.Empty, false, false, 0);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TextOut(ReadOnlySpan<char> text, int len, RectD rect)
        {
            InternalTextOut(text, len, rect.Location, rect, true, Opaque, 0);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TextOut(ReadOnlySpan<char> text, int len, RectD rect, bool clipped, bool opaque)
        {
            InternalTextOut(text, len, rect.Location, rect, clipped, opaque, 0);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TextOut(
            ReadOnlySpan<char> text,
            int len,
            RectD rect,
            float x,
            float y,
            bool clipped,
            bool opaque)
        {
            InternalTextOut(text, len, (x, y), rect, clipped, opaque, 0);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void DrawText(ReadOnlySpan<char> text, int len, RectD rect)
        {
            InternalTextOut(text, len, rect.Location, rect, true, true, 0);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TextOut(ReadOnlySpan<char> text, int len, float x, float y, bool opaque)
        {
            InternalTextOut(text, len, (x, y), RectD.Empty, false, opaque, 0);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void TextOut(
            ReadOnlySpan<char> text,
            int len,
            RectD rect,
            float x,
            float y,
            bool clipped,
            bool opaque,
            float space)
        {
            InternalTextOut(text, len, (x, y), rect, clipped, opaque, space);
        }

        public void InternalTextOut(
            ReadOnlySpan<char> text,
            int len,
            PointD location,
            RectD rect,
            bool clipped,
            bool opaque,
            float space)
        {
            // A len of zero or less draws the whole span. A len greater than the span length
            // throws.
            ReadOnlySpan<char> t = (len > 0) ? text[..len] : text;

            // With opaque set, the rectangle is filled before drawing so that the text background
            // covers the whole cell, not just the glyph extent.
            if (opaque && !rect.IsEmpty)
                FillRectangle(BackColor, rect);

            // Color.Empty means no text background. clipped and space have no effect on the
            // output.
            Color back = opaque ? BackColor : Color.Empty;

            dc.DrawText(t, location, realFont, TextColor, back);
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void Transform(float x, float y, float scaleX, float scaleY)
        {
            // The translation is multiplied by the scale, so x and y are given in unscaled units.
            // For example, x = 10 with scaleX = 2 gives an offset of 20.
            dc.PushTransform(new TransformMatrix(scaleX, 0, 0, scaleY, x * scaleX, y * scaleY));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public void FillGradient(
            RectD rect,
            Color beginColor,
            Color endColor,
            PointD point1,
            PointD point2)
        {
            dc.FillGradient(rect, beginColor, endColor, point1, point2);
        }

        private void SetFontInternal(Font value)
        {
            // Clearing all three caches means the next metric read measures the new font.
            realFont = value;
            isMonoSpaced = null;
            fontWidth = null;
            fontHeight = null;
        }
    }
}
