using System;
using System.ComponentModel;
using System.Text;
using Veldevik.Common;
using Veldevik.Common.MitaVo;
using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Editor.MitaVo
{
    /// <summary>
    /// Default minimap implementation.
    /// </summary>
    public class Minimap : IMinimap, IUpdate, IDisposable
    {
        /// <summary>
        /// Gets or sets a value indicating whether <see cref="Minimap"/> can be made visible.
        /// If disabled then <see cref="Visible"/> property returns false even when it is set to
        /// true.
        /// </summary>
        public static bool AllowVisible { get; set; } = true;

        private bool visible;
        private bool inPaint;
        private bool isDragging;
        private bool isScrolling;
        private bool allowDrag;
        private float windowLine;
        private ISyntaxEdit owner;
        private float draggingPos;
        private int updateCount;

        private int width = EditConsts.DefaultMinimapWidth;
        private Color backgroundColor = EditConsts.DefaultMinimapBackgroundColor;
        private Color borderColor = EditConsts.DefaultMinimapBorderColor;
        private Color dragBorderColor = EditConsts.DefaultMinimapDragColor;
        private Color currentFrameColor = EditConsts.DefaultCurrentFrameColor;
        private Color currentFrameBorderColor = EditConsts.DefaultCurrentFrameBorderColor;
        private MinimapOptions options = EditConsts.DefaultMinimapOptions;
        private float scale = EditConsts.DefaultMinimapScale;
        private bool allowScroll = true;
        private float scrollPos = -1;
        private float drawX = -1;
        private float drawY = -1;
        private int borderWidth = EditConsts.DefaultRulerHitWidth;
        private int minimumWidth = EditConsts.DefaultMinimapMinWidth;

        /// <summary>
        /// Initializes a new instance of the <see cref="Minimap"/> class.
        /// </summary>
        public Minimap()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Minimap"/> class.
        /// </summary>
        /// <param name="owner">Owner of this instance.</param>
        public Minimap(ISyntaxEdit owner)
        {
            // GetHint, GetDisplayPoint, ScrollTo and OnClick use owner without a null check. An
            // instance made with the parameterless constructor must not reach them.
            this.owner = owner;
        }

        /// <summary>
        /// Called when object deleted.
        /// </summary>
        ~Minimap()
        {
            Dispose(false);
        }

        /// <inheritdoc/>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int DisplayWidth
        {
            get
            {
                // The strip takes no width without an owner, while hidden, during its own paint,
                // or in page layout. BoundsRect, Contains and ContainsBorder all follow this.
                if (owner == null || !Visible || InPaint || owner.Pages.PageType == PageType.PageLayout)
                    return 0;
                return DisplayScaling.AutoScale(width);
            }
        }

        /// <inheritdoc/>
        public int Width
        {
            get
            {
                return width;
            }

            set
            {
                // The width is clamped to minimumWidth and never below 0. For example, with a
                // minimum of 50, setting 10 stores 50.
                value = Math.Max(Math.Max(minimumWidth, value), 0);
                if (width != value)
                {
                    width = value;
                    OnWidthChanged();
                }
            }
        }

        /// <inheritdoc/>
        public float Scale
        {
            get
            {
                return scale;
            }

            set
            {
                if (scale != value)
                {
                    scale = value;
                    OnScaleChanged();
                }
            }
        }

        /// <inheritdoc/>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool InPaint
        {
            get
            {
                return inPaint;
            }

            set
            {
                inPaint = value;
            }
        }

        /// <inheritdoc/>
        public Color BackgroundColor
        {
            get
            {
                return backgroundColor;
            }

            set
            {
                if (backgroundColor != value)
                {
                    backgroundColor = value;
                    OnBackgroundColorChanged();
                }
            }
        }

        /// <inheritdoc/>
        public Color BorderColor
        {
            get
            {
                return borderColor;
            }

            set
            {
                if (borderColor != value)
                {
                    borderColor = value;
                    OnBorderColorChanged();
                }
            }
        }

        /// <inheritdoc/>
        public Color DragBorderColor
        {
            get
            {
                return dragBorderColor;
            }

            set
            {
                if (dragBorderColor != value)
                {
                    dragBorderColor = value;
                    OnDragBorderColorChanged();
                }
            }
        }

        /// <inheritdoc/>
        public Color CurrentFrameColor
        {
            get
            {
                return currentFrameColor;
            }

            set
            {
                if (currentFrameColor != value)
                {
                    currentFrameColor = value;
                    OnCurrentFrameColorChanged();
                }
            }
        }

        /// <inheritdoc/>
        public Color CurrentFrameBorderColor
        {
            get
            {
                return currentFrameBorderColor;
            }

            set
            {
                if (currentFrameBorderColor != value)
                {
                    currentFrameBorderColor = value;
                    OnCurrentFrameBorderColorChanged();
                }
            }
        }

        /// <inheritdoc/>
        public virtual MinimapOptions Options
        {
            get
            {
                return options;
            }

            set
            {
                if (options != value)
                {
                    options = value;
                    OnOptionsChanged();
                }
            }
        }

        /// <inheritdoc cref="IMinimap.Visible"/>
        [DefaultValue(false)]
        [Description("Gets or sets a value indicating whether minimap area should be painted.")]
        public virtual bool Visible
        {
            get
            {
                return visible;
            }

            set
            {
                // While AllowVisible is false, setting true stores false. A minimap that is
                // already visible stays so until this setter runs.
                if (AllowVisible == false)
                    value = false;

                if (visible != value)
                {
                    visible = value;
                    OnVisibleChanged();
                }
            }
        }

        /// <inheritdoc/>
        public virtual RectD CurrentFrameRect
        {
            get
            {
                return GetCurrentFrameRect(BoundsRect);
            }
        }

        /// <summary>
        /// Gets the bounds of Minimap.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual RectD BoundsRect
        {
            get
            {
                // The strip is the right-hand band of the client area at full client height.
                // Passing through System.Drawing.Rectangle leaves whole-pixel coordinates.
                return (RectD)(owner != null ? (System.Drawing.Rectangle)new RectD(owner.ClientRect.Right - DisplayWidth, owner.ClientRect.Top, DisplayWidth, owner.ClientHeight) : new System.Drawing.Rectangle(0, 0, 0, 0));
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether mouse dragging started on window owned by Minimap.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsDragging
        {
            get
            {
                return isDragging;
            }

            set
            {
                if (isDragging != value)
                {
                    isDragging = value;
                    // The drag starts at the current left edge, so cancelling without any DragTo
                    // leaves the width unchanged.
                    if (isDragging)
                        draggingPos = BoundsRect.Left;
                    OnIsDraggingChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether mouse scrolling started on window owned by Minimap.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsScrolling
        {
            get
            {
                return isScrolling;
            }

            set
            {
                if (isScrolling != value)
                {
                    isScrolling = value;
                    OnIsScrollingChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether drag operation can performed to "Minimap".
        /// </summary>
        [DefaultValue(false)]
        [Description("Indicates whether drag operation can performed to \"Minimap\".")]
        public virtual bool AllowDrag
        {
            get
            {
                return allowDrag;
            }

            set
            {
                if (allowDrag != value)
                {
                    allowDrag = value;
                    OnAllowDragChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether scroll operation can performed to "Minimap".
        /// </summary>
        [DefaultValue(true)]
        [Description("Indicates whether scroll operation can performed to \"Minimap\".")]
        public virtual bool AllowScroll
        {
            get
            {
                return allowScroll;
            }

            set
            {
                if (allowScroll != value)
                {
                    allowScroll = value;
                    OnAllowScrollChanged();
                }
            }
        }

        /// <summary>
        /// Called by <see cref="SyntaxEdit"/> when its content has changed.
        /// </summary>
        /// <param name="rect">Rectangle to repaint.</param>
        public virtual void Paint(RectD rect)
        {
            if (DisplayWidth == 0 || InPaint)
                return;

            var totalRect = owner.ClientRect;
            var p = totalRect.Location;
            // The text is painted into an offscreen bitmap whose origin is (0,0), so the client
            // rectangle is moved to that origin.
            totalRect.Offset(-p.X, -p.Y);

            var bounds = BoundsRect;
            var displayWidth = DisplayWidth;
            // The border takes one pixel on the left. The line is drawn at bounds.Left - 1, after
            // the bitmap, so the bitmap must not cover it.
            if ((options & MinimapOptions.DrawBorder) != 0)
            {
                bounds.X += 1;
                bounds.Width -= 1;
                displayWidth -= 1;
            }

            bounds.Offset(-p.X, -p.Y);

            // A scale of 0 would divide by zero at the next step, so only the background and
            // border are drawn. GetHint and OnClick use the same guard.
            if (scale == 0)
            {
                if ((options & MinimapOptions.DrawBorder) != 0)
                    owner.Painter.DrawLine(bounds.Left - 1, bounds.Top, bounds.Left - 1, bounds.Bottom, BorderColor, 1, DashStyle.Solid);
                owner.Painter.FillRectangle(BackgroundColor, bounds);
                return;
            }

            // This converts the strip into unscaled text space for PaintWindow. For example, a
            // height of 600 at scale 0.2 becomes 3000, and a width of 120 becomes 600, so five
            // times as much text fits in the strip.
            totalRect.Height = (int)Math.Round(totalRect.Height / scale);
            totalRect.Width = (int)Math.Round(displayWidth / scale);

            var destRect = new RectD(0, 0, bounds.Width, bounds.Height);
            var currentFrameRect = GetCurrentFrameRect(destRect);
            // This is evaluated before inPaint is set, while DisplayWidth still reports the real
            // strip width. When hover-only drawing is off, it is always true.
            var isMouseOnMinimap = (((options & MinimapOptions.DrawCurrentFrameOnMouseHover) == 0) || IsMouseOnMinimap());
            // From here until the finally block, DisplayWidth reports 0 and a nested Paint call
            // returns at once. Anything that reads BoundsRect or DisplayWidth during the scaled
            // text paint sees an empty strip.
            inPaint = true;

            destRect.Size = owner.PixelFromDip(destRect.Size);

            var memBitmap = new Bitmap(destRect.Width, destRect.Height);
            memBitmap.ScaleFactor = owner.ScaleFactor;
            try
            {
                using (var memGraphics = Graphics.FromImage(memBitmap))
                {
                    using (var bkBrush = new SolidBrush(BackgroundColor))
                    {
                        memGraphics.FillRectangle(bkBrush, destRect);
                    }

                    IPainter miniMapPainter =
                        owner.CreatePainter(ISyntaxEdit.CreatePainterReason.MiniMap);

                    var oldPainter = owner.SyntaxPaint.Painter;

                    // The minimap painter takes the editor's font so the scaled text has the same
                    // layout as the editing area, only smaller.
                    miniMapPainter.Font = oldPainter.Font;

                    owner.SyntaxPaint.Painter = miniMapPainter;

                    miniMapPainter.BeginPaint(memGraphics);

                    try
                    {
                        int topLine = GetFirstDisplayLine();
                        owner.SyntaxPaint.PaintWindow(topLine, totalRect, totalRect, PointD.Empty, scale, scale, true, false);
                    }
                    finally
                    {
                        miniMapPainter.EndPaint();
                        miniMapPainter.Dispose();
                        // The editor's painter is restored in finally, so an exception in
                        // PaintWindow cannot leave the editor holding the minimap painter that was
                        // just disposed.
                        owner.SyntaxPaint.Painter = oldPainter;
                    }

                    if (!currentFrameRect.IsEmpty && ((options & MinimapOptions.DrawCurrentFrame) != 0))
                    {
                        if (isMouseOnMinimap)
                        {
                            using (var cfBrush = new SolidBrush(CurrentFrameColor))
                            {
                                if (CurrentFrameBorderColor != Color.Empty)
                                {
                                    owner.Painter.FillRoundedRectangle(memGraphics, CurrentFrameColor, currentFrameRect, 4f);
                                    // Narrowing by one pixel keeps the right edge of the outline
                                    // inside the bitmap.
                                    currentFrameRect.Width -= 1;
                                    owner.Painter.DrawRoundedRectangle(memGraphics, CurrentFrameBorderColor, currentFrameRect, 4f);
                                }
                                else
                                {
                                    memGraphics.FillRectangle(cfBrush, currentFrameRect);
                                }
                            }
                        }
                    }
                }

                owner.Painter.DrawImage(memBitmap, bounds);

                if ((options & MinimapOptions.DrawBorder) != 0)
                    owner.Painter.DrawLine(bounds.Left - 1, bounds.Top, bounds.Left - 1, bounds.Bottom, BorderColor, 1, DashStyle.Solid);
            }
            finally
            {
                memBitmap.Dispose();
                // The bitmap is released and inPaint is cleared even if painting throws. Otherwise
                // DisplayWidth would stay 0 and the minimap would never paint again.
                inPaint = false;
            }
        }

        /// <summary>
        /// Returns text that should be used as hint. It returns several lines from minimap text.
        /// </summary>
        /// <param name="x">The x coordinate, in pixels.</param>
        /// <param name="y">The y coordinate, in pixels.</param>
        /// <returns>Text for hint string.</returns>
        public virtual string GetHint(float x, float y)
        {
            if (scale == 0)
                return string.Empty;

            // y is made relative to the client area top, which GetDisplayPoint expects.
            System.Drawing.Point pt = GetDisplayPoint(y - owner.ClientArea.Top);
            // A point below the last display line produces no hint.
            if (pt.Y >= owner.DisplayLines.DisplayCount)
                return string.Empty;

            var sb = new StringBuilder();
            pt = owner.DisplayLines.DisplayPointToPoint(pt);
            // This is the last text line index to consider, inclusive, clamped to the document's
            // last line.
            var lineCount = Math.Min(owner.Lines.Count - 1, pt.Y + EditConsts.DefaultMinimapHintLines);
            var lines = 0;
            var allowHidden = owner.DisplayLines.AllowHiddenLines;
            for (var i = pt.Y; i <= lineCount; i++)
            {
                var item = owner.Lines.GetItem(i);
                if (item == null)
                    continue;

                // Hidden lines appear as a "\0" placeholder and do not count toward the hint line
                // limit.
                var hidden = allowHidden && ((item.State & Syntax.ItemState.Hidden) != 0);

                string lineString;
                if (hidden)
                {
                    lineString = "\0";
                }
                else
                {
                    lineString = item.String;
                }

                // The last line is appended without a trailing line break.
                if ((lines >= EditConsts.DefaultMinimapHintLines) || (i == lineCount))
                {
                    sb.AppendFormat("{0}", lineString);
                    break;
                }

                sb.AppendFormat("{0}{1}", lineString, "\r\n");
                if (!hidden)
                    lines++;
            }

            return sb.ToString();
        }

        /// <summary>
        /// Calculates display line that is displayed on physical line at position <paramref name="y"/>,
        /// whether first, second or third etc.
        /// </summary>
        /// <param name="y">The y coordinate, in pixels.<see cref="SyntaxEdit.ClientArea"/>.</param>
        /// <returns>Calculated display line.</returns>
        public virtual int GetDisplayLine(float y)
        {
            return GetDisplayPoint(y).Y;
        }

        /// <summary>
        /// Calculates display point that is displayed on position.
        /// </summary>
        /// <param name="y">The y coordinate, in pixels, relative to <see cref="SyntaxEdit.ClientArea"/>.</param>
        /// <returns>The calculated display point.</returns>
        public System.Drawing.Point GetDisplayPoint(float y)
        {
            var linesAll = owner.DisplayLines.Count;
            var linesInClient = owner.LinesInHeight;
            // This is how many display lines the strip can show. For example, 40 client lines at
            // scale 0.1 gives 400.
            int linesInMinimap = (int)Math.Round(linesInClient / scale);

            var oy = owner.Scrolling.WindowOriginY;
            // With pixel scrolling the origin is a pixel offset and is turned into a line count.
            // Otherwise it is already a display line.
            int yDspTop = owner.Scrolling.ScrollByPixels ? owner.GetLinesInHeight(oy) : (int)oy;
            if (linesInMinimap < linesAll)
            {
                var scaleScrollPos = Math.Min(1, yDspTop / (float)(linesAll - linesInClient));
                // Example: 1000 lines, 40 client lines, scale 0.1 and editor top at 480 give a
                // fraction of 480/960 = 0.5, so the minimap top is (1000 - 400) * 0.5 = 300. The
                // fraction is capped at 1 so the top never passes the last screenful.
                yDspTop = unchecked((int)Math.Round((linesAll - (linesInClient / scale)) * scaleScrollPos));
            }
            else
            {
                yDspTop = 0;
            }

            // y / scale turns a minimap offset into a document offset measured from the top line's
            // screen position.
            oy = owner.DisplayToScreen(0, yDspTop).Y + (int)Math.Round(y / scale);
            // Using the gutter width as x puts the hit point in the text area rather than the
            // gutter.
            return owner.ScreenToDisplay(owner.Gutter.DisplayWidth, oy, false);
        }

        /// <summary>
        /// Cancel dragging minimap window.
        /// </summary>
        public virtual void CancelDragging()
        {
            if (IsDragging)
            {
                // The new width is measured from the strip's right edge to the last drag position.
                // It is stored in unscaled units, and the Width setter enforces the minimum.
                var winWidth = BoundsRect.Right - draggingPos;
                Width = DisplayScaling.AutoDeScale((int)winWidth);
            }

            // Clearing IsDragging erases the drag line and repaints the editor with the new width.
            IsDragging = false;
        }

        /// <summary>
        /// Cancel scrolling editor window by minimap.
        /// </summary>
        public virtual void CancelScrolling()
        {
            IsScrolling = false;
        }

        /// <summary>
        /// Determines whether the specified physical point is inside the Minimap window.
        /// </summary>
        /// <param name="x">The x coordinate, in pixels.</param>
        /// <param name="y">The y coordinate, in pixels.</param>
        /// <returns>If Minimap => true, otherwise => false.</returns>
        public virtual bool Contains(float x, float y)
        {
            if (owner != null)
            {
                if (!Visible || DisplayWidth == 0)
                    return false;
                // The hit area spans the owner's full height, starting from the top.
                RectD subRect = new RectD((owner.ClientRect.Width - DisplayWidth), 0, DisplayWidth, owner.Height);
                return subRect.Contains(x, y);
            }

            return false;
        }

        /// <summary>
        /// Determines whether the specified physical point is inside the Minimap window's border.
        /// </summary>
        /// <param name="x">The x coordinate, in pixels.</param>
        /// <param name="y">The y coordinate, in pixels.</param>
        /// <returns>If on the border => true, otherwise => false.</returns>
        public virtual bool ContainsBorder(float x, float y)
        {
            if (owner != null)
            {
                if (!Visible || DisplayWidth == 0)
                    return false;
                // The resize grip is borderWidth pixels, auto-scaled, measured inward from the
                // strip's left edge.
                RectD subRect = new RectD(BoundsRect.Left, 0, DisplayScaling.AutoScale(borderWidth), owner.Height);
                return subRect.Contains(x, y);
            }

            return false;
        }

        /// <inheritdoc/>
        public virtual void DragTo(float x, float y)
        {
            // Keep the minimap at least its minimum width.
            x = Math.Min(x, BoundsRect.Right - DisplayScaling.AutoScale(minimumWidth));

            // This is updated on every move, even when no line is redrawn, so CancelDragging uses
            // the latest position.
            draggingPos = x;

            // We only need to paint when x changes.
            if (drawX != x)
            {
                // A drawX of -1 means no drag line is on screen yet, so there is nothing to erase.
                if (drawX >= 0)
                    DrawDragLine(drawX, drawY, true);

                DrawDragLine(x, y, false);
            }
        }

        /// <inheritdoc/>
        public virtual void ScrollTo(float x, float y)
        {
            var clientRange = owner.ClientHeight - CurrentFrameRect.Height;
            // When the frame is as tall as the client area or taller, there is no range to scroll
            // over.
            if (clientRange <= 0)
                return;

            // The mouse movement since the click is scaled to display lines. For example, 30
            // pixels over 1000 lines with a range of 500 gives 60 lines, added to the origin
            // captured in OnClick.
            var scrollRange = (int)Math.Round(((y - scrollPos) * owner.DisplayLines.Count) / clientRange);
            owner.Scrolling.WindowOriginY = windowLine + scrollRange;
        }

        /// <inheritdoc/>
        public virtual void OnClick(PointD pos)
        {
            if (scale == 0)
                return;

            var currentFrameRect = CurrentFrameRect;
            // This writes the field, not the IsScrolling property, so OnIsScrollingChanged does
            // not run and wipe the scrollPos and windowLine anchors that are set just below.
            isScrolling = pos.Y >= currentFrameRect.Top && pos.Y <= currentFrameRect.Bottom;
            windowLine = owner.Scrolling.WindowOriginY;
            if (isScrolling)
            {
                // A click inside the frame starts a scroll drag anchored at this y. A click
                // outside only jumps to the text.
                scrollPos = pos.Y;
            }
            else
            {
                scrollPos = -1;
            }

            var tp = GetTextPoint(pos.Y);
            // In both cases, the text under the click is brought into view.
            owner.MakeVisible(tp, true);
        }

        /// <summary>
        /// Returns true if the <see cref="Width"/> property
        /// value differs from default value.
        /// </summary>
        public bool ShouldSerializeWidth()
        {
            return !(Width == EditConsts.DefaultMinimapWidth);
        }

        /// <summary>
        /// Returns true if the <see cref="Scale"/> property
        /// value differs from default value.
        /// </summary>
        public bool ShouldSerializeScale()
        {
            return !(Scale == EditConsts.DefaultMinimapScale);
        }

        /// <summary>
        /// Returns true if the <see cref="BackgroundColor"/> property
        /// value differs from default value.
        /// </summary>
        public bool ShouldSerializeBackgroundColor()
        {
            return BackgroundColor != EditConsts.DefaultMinimapBackgroundColor;
        }

        /// <summary>
        /// Returns true if the <see cref="BorderColor"/> property
        /// value differs from default value.
        /// </summary>
        public bool ShouldSerializeBorderColor()
        {
            return BorderColor != EditConsts.DefaultMinimapBorderColor;
        }

        /// <summary>
        /// Returns true if the <see cref="DragBorderColor"/> property
        /// value differs from default value.
        /// </summary>
        public bool ShouldSerializeDragBorderColor()
        {
            return DragBorderColor != EditConsts.DefaultMinimapDragColor;
        }

        /// <summary>
        /// Returns true if the <see cref="CurrentFrameColor"/> property
        /// value differs from default value.
        /// </summary>
        public bool ShouldSerializeCurrentFrameColor()
        {
            return CurrentFrameColor != EditConsts.DefaultCurrentFrameColor;
        }

        /// <summary>
        /// Returns true if the <see cref="CurrentFrameBorderColor"/> property
        /// value differs from default value.
        /// </summary>
        public bool ShouldSerializeCurrentFrameBorderColor()
        {
            return CurrentFrameBorderColor != EditConsts.DefaultCurrentFrameBorderColor;
        }

        /// <summary>
        /// Returns true if the <see cref="Options"/> property
        /// value differs from default value.
        /// </summary>
        public bool ShouldSerializeOptions()
        {
            return !(Options == EditConsts.DefaultMinimapOptions);
        }

        /// <summary>
        /// Returns true if the <see cref="Visible"/> property
        /// value differs from default value.
        /// </summary>
        public bool ShouldSerializeVisible()
        {
            // The default is false, so only a visible minimap is written out.
            return Visible;
        }

        /// <summary>
        /// Draws mouse drag line.
        /// </summary>
        /// <param name="x">The x coordinate, in pixels.</param>
        /// <param name="y">The y coordinate, in pixels.</param>
        /// <param name="erase">If true, drag line is erased from screen.</param>
        protected void DrawDragLine(float x, float y, bool erase)
        {
            var dragPen = new Pen(dragBorderColor, 1);

            // The position is recorded before any early return, so the next erase targets the spot
            // last requested.
            drawX = x;
            drawY = y;
            if (owner != null)
            {
                ISyntaxEdit edit = owner;
                RectD clientRect;
                if (edit.Pages.PageType == PageType.PageLayout)
                {
                    // In page layout, the line spans only the page under the point. If there is no
                    // page, nothing is drawn.
                    IEditPage page = edit.Pages.GetPageAtPoint(x, y);
                    if (page == null)
                        return;
                    clientRect = page.ClientRect;
                }
                else
                {
                    clientRect = edit.ClientRect;
                }

                if (erase)
                {
                    // Erasing invalidates a one-pixel column so the editor repaints over the line.
                    // Drawing goes straight to screen graphics to avoid a full repaint on each
                    // mouse move.
                    edit.InvalidateRectangle(new RectD(x, clientRect.Top, 1, clientRect.Height));
                }
                else
                {
                    using (var gr = edit.CreateGraphics())
                    {
                        gr.DrawLine(dragPen, x, clientRect.Top, x, clientRect.Bottom);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the number of pending updates.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int UpdateCount
        {
            get
            {
                return updateCount;
            }
        }

        /// <summary>
        /// Increases the number of pending updates.
        /// </summary>
        public virtual int BeginUpdate()
        {
            updateCount++;
            return updateCount;
        }

        /// <summary>
        /// Decreases the number of pending updates.
        /// </summary>
        public virtual int EndUpdate()
        {
            updateCount--;

            if (updateCount == 0)
            {
                Update();
            }

            return updateCount;
        }

        /// <summary>
        /// Increases the number of pending updates.
        /// </summary>
        public virtual int DisableUpdate()
        {
            updateCount++;
            return updateCount;
        }

        /// <summary>
        /// Decreases the number of pending updates.
        /// </summary>
        public virtual int EnableUpdate()
        {
            // Unlike EndUpdate, this lowers the count without triggering a repaint.
            updateCount--;
            return updateCount;
        }

        /// <inheritdoc/>
        public void Update()
        {
            // While any update is pending, repaint requests are dropped. EndUpdate issues the one
            // that is owed.
            if (updateCount == 0)
            {
                if (owner != null)
                {
                    owner.InvalidateRectangle(BoundsRect);
                }
            }
        }

        /// <summary>
        /// Releases all resources used by this instance.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The finalizer passes false. Once Dispose has run, the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases the unmanaged resources and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources;
        /// false to release only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Called when value of <see cref="IsDragging"/> property changed.
        /// </summary>
        protected virtual void OnIsDraggingChanged()
        {
            // Any drag line still on screen is erased, and the whole editor is invalidated because
            // the strip width may have changed.
            if (drawX >= 0)
            {
                DrawDragLine(drawX, drawY, true);
            }

            owner.Invalidate();
            // Resetting to -1 marks that no drag line is on screen, so the next DragTo does not
            // erase a stale position.
            drawX = -1;
            drawY = -1;
        }

        /// <summary>
        /// Called when value of <see cref="IsScrolling"/> property changed.
        /// </summary>
        protected virtual void OnIsScrollingChanged()
        {
            // Both starting and ending a scroll clear the anchors. OnClick bypasses this by
            // writing the field directly.
            scrollPos = -1;
            windowLine = 0;
        }

        /// <summary>
        /// Called when value of <see cref="AllowDrag"/> property changed.
        /// </summary>
        protected virtual void OnAllowDragChanged()
        {
        }

        /// <summary>
        /// Called when value of <see cref="AllowScroll"/> property changed.
        /// </summary>
        protected virtual void OnAllowScrollChanged()
        {
        }

        /// <summary>
        /// Called when value of <see cref="Scale"/> property changed.
        /// </summary>
        protected virtual void OnScaleChanged()
        {
            Update();
        }

        /// <summary>
        /// Called when value of <see cref="Width"/> property changed.
        /// </summary>
        protected virtual void OnWidthChanged()
        {
            Update();
        }

        /// <summary>
        /// Called when value of <see cref="BackgroundColor"/> property changed.
        /// </summary>
        protected virtual void OnBackgroundColorChanged()
        {
            Update();
        }

        /// <summary>
        /// Called when value of <see cref="BorderColor"/> property changed.
        /// </summary>
        protected virtual void OnBorderColorChanged()
        {
            Update();
        }

        /// <summary>
        /// Called when value of <see cref="DragBorderColor"/> property changed.
        /// </summary>
        protected virtual void OnDragBorderColorChanged()
        {
            Update();
        }

        /// <summary>
        /// Called when value of <see cref="CurrentFrameColor"/> property changed.
        /// </summary>
        protected virtual void OnCurrentFrameColorChanged()
        {
            Update();
        }

        /// <summary>
        /// Called when value of <see cref="CurrentFrameBorderColor"/> property changed.
        /// </summary>
        protected virtual void OnCurrentFrameBorderColorChanged()
        {
            Update();
        }

        /// <summary>
        /// Called when value of hint border color changed.
        /// </summary>
        protected virtual void OnHintBorderColorChanged()
        {
        }

        /// <summary>
        /// Called when value of <see cref="Options"/> property changed.
        /// </summary>
        protected virtual void OnOptionsChanged()
        {
            Update();
        }

        /// <summary>
        /// Called when value of <see cref="Visible"/> property changed.
        /// </summary>
        protected virtual void OnVisibleChanged()
        {
            Update();
        }

        private bool IsMouseOnMinimap()
        {
            if (owner != null && Visible)
            {
                var p = owner.PointToClient();
                IHitTestInfo hitTestInfo = new HitTestInfo();
                owner.GetHitTest(p.X, p.Y, hitTestInfo);
                return((hitTestInfo.HitTest & HitTest.Minimap) != 0);
            }

            return false;
        }

        private RectD GetCurrentFrameRect(RectD bounds)
        {
            if (owner != null && Visible)
            {
                var oy = owner.Scrolling.WindowOriginY;
                var window = owner.Scrolling.ScrollByPixels ? owner.GetLinesInHeight(oy) : (int)oy;

                int firstDisplayLine = GetFirstDisplayLine();
                // This is the editor's top line relative to the minimap's first line, converted to
                // strip pixels. For example, (320 - 300) * 16 * 0.1 = 32.
                float yTop = bounds.Top + (int)Math.Round((window - firstDisplayLine) * owner.Painter.LineHeight * scale);

                // The frame is the editor viewport shrunk by scale: a 600-pixel strip at 0.1 gives
                // a 60-pixel frame.
                return new RectD(bounds.Left, yTop, bounds.Width, MathF.Round(bounds.Height * scale));
            }

            // With no owner, or while hidden, the frame is empty, and Paint skips drawing it.
            return RectD.Empty;
        }

        private System.Drawing.Point GetTextPoint(float y)
        {
            var p = GetDisplayPoint(y);
            return owner.DisplayLines.DisplayPointToPoint(p);
        }

        private int GetFirstDisplayLine()
        {
            // The first display line is the line shown at the top edge of the minimap.
            return GetDisplayLine(0);
        }
    }
}
