using System;
using Veldevik.Drawing;
using MitaVo;
using Color = Veldevik.Drawing.Color;
using Font = Veldevik.Drawing.Font;

namespace Veldevik.Common.MitaVo
{
    using MitaVo = global::MitaVo;
    /// <summary>
    /// Contains platform specific methods of MitaVo Edit that can be used by platform-independent code.
    /// </summary>
    public static class PlatformUtils
    {
        /// <summary>
        /// Static constructor: runs once, on first use of PlatformUtils, so the idle task and the
        /// colour handler below are registered at most once.
        /// </summary>
        static PlatformUtils()
        {
            // The scale refresh is queued as an idle task rather than run here; ScaleFactorChanged
            // returns early if no display factory exists yet.
            App.AddIdleTask(()
                =>
            {
                ScaleFactorChanged();
            });

            // Copies each listed system colour into ReflectionSystemColors whenever the system
            // colours change, so readers of ReflectionSystemColors see current values. A colour
            // not assigned here keeps whatever value it had before.
            SystemSettings.SystemColorsChanged += ()
                =>
            {
                ReflectionSystemColors.ActiveBorder = SystemColors.ActiveBorder;
                ReflectionSystemColors.ActiveCaption = SystemColors.ActiveCaption;
                ReflectionSystemColors.ActiveCaptionText = SystemColors.ActiveCaptionText;
                ReflectionSystemColors.AppWorkspace = SystemColors.AppWorkspace;
                ReflectionSystemColors.ButtonFace = SystemColors.ButtonFace;
                ReflectionSystemColors.ButtonHighlight = SystemColors.ButtonHighlight;
                ReflectionSystemColors.ButtonShadow = SystemColors.ButtonShadow;
                ReflectionSystemColors.Control = SystemColors.Control;
                ReflectionSystemColors.ControlDark = SystemColors.ControlDark;
                ReflectionSystemColors.ControlDarkDark = SystemColors.ControlDarkDark;
                ReflectionSystemColors.ControlLight = SystemColors.ControlLight;
                ReflectionSystemColors.ControlLightLight = SystemColors.ControlLightLight;
                ReflectionSystemColors.ControlText = SystemColors.ControlText;
                ReflectionSystemColors.Desktop = SystemColors.Desktop;
                ReflectionSystemColors.GradientActiveCaption = SystemColors.GradientActiveCaption;
                ReflectionSystemColors.GradientInactiveCaption = SystemColors.GradientInactiveCaption;
                ReflectionSystemColors.GrayText = SystemColors.GrayText;
                ReflectionSystemColors.Highlight = SystemColors.Highlight;
                ReflectionSystemColors.HighlightText = SystemColors.HighlightText;
                ReflectionSystemColors.HotTrack = SystemColors.HotTrack;
                ReflectionSystemColors.InactiveBorder = SystemColors.InactiveBorder;
                ReflectionSystemColors.InactiveCaption = SystemColors.InactiveCaption;
                ReflectionSystemColors.InactiveCaptionText = SystemColors.InactiveCaptionText;
                ReflectionSystemColors.Info = SystemColors.Info;
                ReflectionSystemColors.InfoText = SystemColors.InfoText;
                ReflectionSystemColors.Menu = SystemColors.Menu;
                ReflectionSystemColors.MenuBar = SystemColors.MenuBar;
                ReflectionSystemColors.MenuHighlight = SystemColors.MenuHighlight;
                ReflectionSystemColors.MenuText = SystemColors.MenuText;
                ReflectionSystemColors.ScrollBar = SystemColors.ScrollBar;
                ReflectionSystemColors.Window = SystemColors.Window;
                ReflectionSystemColors.WindowFrame = SystemColors.WindowFrame;
                ReflectionSystemColors.WindowText = SystemColors.WindowText;
            };
        }

        /// <summary>
        /// Delegate for showing messages.
        /// </summary>
        public static Utilities.ShowMessageBoxDelegate ShowMessageBoxHandler => ShowMessageBox;

        /// <summary>
        /// Makes color transparent.
        /// </summary>
        /// <param name="imageList"></param>
        public static void ImageListMakeBkColorTransparent(ImageList imageList)
        {
        }

        /// <summary>
        /// Shows platform-specific message box with specified text and caption.
        /// </summary>
        /// <param name="message"></param>
        /// <param name="caption"></param>
        /// <param name="buttons"></param>
        /// <param name="icon"></param>
        /// <param name="onClose"></param>
        public static void ShowMessageBox(
            string message,
            string caption,
            object? buttons = null,
            object? icon = null,
            Action<object>? onClose = null)
        {
            // A buttons or icon argument that is null, or is not a boxed value of that exact enum
            // (for example a boxed int), becomes the enum's default zero value. The close callback
            // receives the DialogResult boxed as object, and a null onClose is ignored.
            MessageBoxHandler.Show(
                message,
                caption,
                (buttons as MessageBoxButtons?).GetValueOrDefault(),
                (icon as MessageBoxIcon?).GetValueOrDefault(),
                (r) => onClose?.Invoke(r));
        }

        /// <summary>
        /// Creates a platform-specific text painter.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static IPainter CreatePainter(ISyntaxEditPainterContext control)
        {
            return new MitaVoPainter(control);
        }

        /// <summary>
        /// Returns a darker color that this color.
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static Color MakeColorDarkerDarker(Color color)
        {
            return color.DarkerDarker();
        }

        /// <summary>
        /// Returns a darker color that this color.
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static Color MakeColorDarker(Color color)
        {
            return color.Darker();
        }

        /// <summary>
        /// Returns <c>true</c> if this color is dark (i.e. its brightness value is less than half of the maximum one).
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static bool IsDarkColor(Color color)
        {
            return ControlPaint.IsDark(color);
        }

        /// <summary>
        /// Returns a lighter color that this color.
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static Color MakeColorLighterLighter(Color color)
        {
            return color.LighterLighter();
        }

        /// <summary>
        /// Returns a lighter color that this color.
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static Color MakeColorLighter(Color color)
        {
            return color.Lighter();
        }

        /// <summary>
        /// Called when the screen parameters are changed.
        /// </summary>
        public static void ScaleFactorChanged()
        {
            // Without a display factory nothing can be queried, so the scale settings and image
            // size are left unchanged.
            if (!Display.HasFactory)
                return;

            DisplayScalingSettings scale = DisplayScaling.Settings ??= new DisplayScalingSettings(true);
            // One value, Display.MaxScaleFactor, drives both the DPI scale and the large-image
            // choice below.
            float dpi = Display.MaxScaleFactor;
            scale.SystemDpiScale = dpi;

            // Large images are used only when the scale is strictly above ImageScaleTreshold; a
            // scale exactly equal to the threshold keeps the small images.
            DisplayImages.UseLargeImages = dpi > DisplayScaling.ImageScaleTreshold;
        }

        /// <summary>
        /// Gets the current DPI.
        /// </summary>
        /// <param name="control">If not <c>null</c> the DPI of the monitor on which <paramref name="control"/> 
        /// is displayed is returned, otherwise DPI of the primary monitor.</param>
        /// <returns></returns>
        public static SizeD GetScreenCaps(AbstractControl? control)
        {
            // A null control falls back to the primary display's DPI.
            if(control is null)
                return Display.Primary.DPI;
            return control.GetDPI();
        }

        /// <summary>
        /// Gets the current font.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static Font GetFont(AbstractControl? control)
        {
            // Precondition: control must not be null despite the nullable type. The null-forgiving
            // operator only silences the compiler, so a null control throws NullReferenceException
            // here.
            return control!.RealFont;
        }

        /// <summary>
        /// Gets font height, in DIP.
        /// </summary>
        /// <param name="font"></param>
        /// <param name="control"></param>
        /// <returns></returns>
        public static float GetFontHeight(Font font, AbstractControl control)
        {
            // The font size is read in device pixels and converted with this control's scale. For
            // example, at a scale factor of 2, 32 pixels give 16 DIPs, so the same font can report
            // different heights on differently scaled monitors.
            return control.PixelToDip(font.SizeInPixels);
        }

        /// <summary>
        /// Sets the position of the caret.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="x">The horizontal position of the caret.</param>
        /// <param name="y">The vertical position of the caret.</param>
        public static void CaretSetPosition(AbstractControl control, float x, float y)
        {
            // With no caret attached, either none created yet or after HideAndDisposeCaret, the
            // call does nothing.
            if (control.Caret is null)
                return;
            // Callers pass DIPs and the caret is positioned in pixels. For example, at scale
            // factor 1.5, x = 10 becomes 15.
            var xp = control.PixelFromDip(x);
            var yp = control.PixelFromDip(y);
            control.Caret.Position = new PointI(xp, yp);
        }

        /// <summary>
        /// Creates a new shaped caret for a text control.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="width">The width of the caret.</param>
        /// <param name="height">The height of the caret.</param>
        public static void CreateAndShowCaret(AbstractControl control, int width, int height)
        {
            // Width and height are given in DIPs and converted to pixels before the Caret is
            // constructed.
            var w = control.PixelFromDip(width);
            var h = control.PixelFromDip(height);  
            Caret caret = new(control, w, h);
            caret.Show();
            control.Caret = caret;
        }

        /// <summary>
        /// Gets the DPI scale of the control.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static float GetDpiScale(AbstractControl control)
        {
            return (float)control.ScaleFactor;
        }

        /// <summary>
        /// Dispose the text edit caret.
        /// </summary>
        /// <param name="control"></param>
        public static void HideAndDisposeCaret(AbstractControl control)
        {
            // Hide runs before Dispose, and the reference is then cleared so CaretSetPosition sees
            // no caret. When no caret exists, only the null assignment has any effect.
            control.Caret?.Hide();
            control.Caret?.Dispose();
            control.Caret = null;
        }

        /// <summary>
        /// Sets the cursor of the control.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="cursor"></param>
        public static void SetCursor(AbstractControl control, Cursor? cursor)
        {
            // A null cursor selects the I-beam text cursor rather than clearing the control's
            // cursor.
            control.Cursor = cursor ?? KnownCursors.IBeam;
        }

        /// <summary>
        /// Sends WM_SETCURSOR to the control.
        /// </summary>
        /// <param name="control"></param>
        public static void SendSetCursorMessage(AbstractControl control)
        {
        }

        /// <summary>
        /// Loads cursor from resources.
        /// </summary>
        /// <param name="type"></param>
        /// <param name="resource"></param>
        /// <returns></returns>
        public static MitaVo.Cursor CursorFromResource(Type type, string resource)
        {
            // The resource name is resolved relative to the namespace of type. A missing resource
            // throws a plain Exception instead of returning null.
            var ms = type.Module.Assembly.GetManifestResourceStream(type, resource)
                ?? throw new Exception();
            return new MitaVo.Cursor(ms, BitmapType.Any);
        }

        /// <summary>
        /// Initializes scroll bars for flat styling, if needed.
        /// </summary>
        public static bool InitializeFlatSB(AbstractControl control)
        {
            // Always returns true and does not touch the control.
            return true;
        }

        /// <summary>
        /// Uninitialize the control.
        /// </summary>
        public static void UninitializeFlatSB(AbstractControl control)
        {
        }

        /// <summary>
        /// Scrolls and updates a specified rectangle in the client area of a control.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="deltaX"></param>
        /// <param name="deltaY"></param>
        /// <param name="scrollR"></param>
        /// <param name="updateR"></param>
        public static void ScrollWindow(AbstractControl control, float deltaX, float deltaY,
            RectD scrollR, RectD updateR)
        {
            // Repaints the whole control rather than shifting its contents by the given deltas and
            // rectangles.
            control.Invalidate();
        }

        /// <summary>
        /// Gets information about which scroll event occurred.
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static ScrollEventType GetScrollType(int code)
            => code switch
            {
                0 => ScrollEventType.SmallDecrement,
                1 => ScrollEventType.SmallIncrement,
                2 => ScrollEventType.LargeDecrement,
                3 => ScrollEventType.LargeIncrement,
                4 => ScrollEventType.ThumbPosition,
                5 => ScrollEventType.ThumbTrack,
                6 => ScrollEventType.First,
                7 => ScrollEventType.Last,
                _ => ScrollEventType.EndScroll,
            };

        /// <summary>
        /// Sets the parameters of a scroll bar, including the minimum 
        /// and maximum scrolling positions, the page size, and the visibility setting of the scroll bar if it exists.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="flat">True uses flat scroll bars, False uses standard scroll bars.</param>
        /// <param name="size">The overall size of the scroll bar.</param>
        /// <param name="pageSize">The page size of the scroll bar.</param>
        /// <param name="isVertical">If <c>true</c> this is a vertical scroll bar, otherwise is horizontal.</param>
        public static void SetScrollBar(AbstractControl control, bool flat, int size, int pageSize, bool isVertical)
        {
            // Make sure it is at least as big as the page size
            if (size < pageSize)
                size = pageSize;

            // After the clamp above, size is at least pageSize, so this branch is taken only when
            // pageSize is zero or negative. For example, size 0 with pageSize 20 becomes 20 and
            // passes, while size 100 with pageSize 0 resets the scroll bar to
            // ScrollBarInfo.Default.
            if (size <= 0 || pageSize <= 0)
            {
                control.SetScrollBarInfo(isVertical, ScrollBarInfo.Default);
                return;
            }

            // The edits go to a clone so the original info is still available for the comparison
            // below.
            ScrollBarInfo sbi = control.GetScrollBarInfo(isVertical);
            ScrollBarInfo newSbi = sbi.Clone();

            newSbi.PageSize = pageSize;
            newSbi.Range = size;

            // Task MitaVo Edit-146. Scroll bars keep showing after calling SetScrollbar with false
            if (newSbi.Visibility == HiddenOrVisible.Visible)
                newSbi.Visibility = HiddenOrVisible.Auto;

            // When the new info equals the current one, no update is sent to the control.
            if (sbi == newSbi)
                return;

            control.SetScrollBarInfo(isVertical, newSbi);
        }

        /// <summary>
        /// Sets the position of the scroll box.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="flat">True uses flat scroll bars, False uses standard scroll bars.</param>
        /// <param name="pos">The new position of the scroll box.</param>
        /// <param name="isVertical">If <c>true</c> this is a vertical scroll bar, otherwise is horizontal.</param>
        public static void SetScrollPos(AbstractControl control, bool flat, int pos, bool isVertical)
        {
            // Only the position is replaced; the range and page size are kept from the current
            // info. The one exception is Visible, which is turned into Auto below.
            ScrollBarInfo sbi = control.GetScrollBarInfo(isVertical).WithPosition(pos);

            // Task MitaVo Edit-146,
            // Scroll bars keep showing after calling SetScrollbar with false
            if (sbi.Visibility == HiddenOrVisible.Visible)
                sbi.Visibility = HiddenOrVisible.Auto;

            // Unlike SetScrollBar, this always calls SetScrollBarInfo, even when the position has
            // not changed.
            control.SetScrollBarInfo(isVertical, sbi);
        }

        /// <summary>
        /// Gets the current position of the scroll box.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="flat">True uses flat scroll bars, False uses standard scroll bars.</param>
        /// <param name="isVertical">If <c>true</c> this is a vertical scroll bar, otherwise is horizontal.</param>
        public static int GetScrollPos(AbstractControl control, bool flat, bool isVertical)
        {
            return control.GetScrollBarValue(isVertical);
        }

        /// <summary>
        /// Gets the current size of the scroll bar.
        /// </summary>
        /// <param name="control"></param>
        /// <param name="flat">True uses flat scroll bars, False uses standard scroll bars.</param>
        /// <param name="isVertical">If <c>true</c> this is a vertical scroll bar, otherwise is horizontal.</param>
        public static int GetScrollSize(AbstractControl control, bool flat, bool isVertical)
        {
            // Returns the scroll bar's large change, not its range.
            return control.GetScrollBarLargeChange(isVertical);
        }

        /// <summary>
        /// Gets the current size of the scroll bar.
        /// </summary>
        /// <param name="isVertical">if this is true, vertical scroll bar measurements are retrieved; otherwise, 
        /// horizontal scroll bar measurements are retrieved.</param>
        /// <returns></returns>
        public static int GetScrollSize(bool isVertical)
        {
            // For either orientation, returns the larger of the horizontal arrow's width and
            // height. For example, 17 and 15 give 17.
            var w = SystemSettings.GetMetric(SystemSettingsMetric.HScrollArrowX);
            var h = SystemSettings.GetMetric(SystemSettingsMetric.HScrollArrowY);
            return Math.Max(w, h);
        }

        /// <summary>
        /// Gets the cursor position, in DIPs.
        /// </summary>
        /// <param name="control"></param>
        /// <returns></returns>
        public static PointD GetMousePos(AbstractControl control)
        {
            return Mouse.GetPosition(control.ScaleFactor);
        }
    }
}
