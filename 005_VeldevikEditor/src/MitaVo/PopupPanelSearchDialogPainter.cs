using System;
using Veldevik.Common;
using Veldevik.Common.MitaVo;
using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Editor.MitaVo
{
	/// <summary>
	/// Represents popup search dialog painter.
	/// </summary>
	public abstract class PopupPanelSearchDialogPainter :
		PainterResources<PopupPanelSearchDialogPainterBrush, PopupPanelSearchDialogPainterPen, PopupPanelSearchDialogPainterImage, PopupPanelSearchDialogPainterImageList, PopupPanelSearchDialogPainterTextStyle>
	{
		/// <summary>
		/// Gets text not found border color.
		/// </summary>
		protected abstract int TextNotFoundBorderColor { get; }

		/// <summary>
		/// Gets resize gripper dots color.
		/// </summary>
		protected abstract int ResizeGripperColor { get; }
		/// <summary>
		/// Gets focus highlight indicator color when text source control is focused.
		/// </summary>
		protected abstract int FocusHighlightIndicatorFocusedColor { get; }

		/// <summary>
		/// Gets focus highlight indicator color when text source control is not focused.
		/// </summary>
		protected abstract int FocusHighlightIndicatorNonFocusedColor { get; }

		/// <summary>
		/// Gets the theme name used to locate image resources.
		/// </summary>
		protected abstract string ThemeResourceName { get; }

		/// <summary>
		/// Gets thickness of the focus highlight indicator.
		/// </summary>
		public static float FocusHighlightIndicatorThickness => AutoScale(4f);

		/// <summary>
		/// Gets resize gripper size.
		/// </summary>
		public static SizeD ResizeGripperSize
		{
			get
			{
				float size = AutoScale(11f);
				return new SizeD(size, size);
			}
		}

		/// <summary>
		/// Gets the minimum dialog width.
		/// </summary>
		public static float MinimumDialogWidth => AutoScale(280);

		/// <summary>
		/// Gets padding of the search panel's contents.
		/// </summary>
		public virtual Thickness PanelPadding => AutoScale(new Thickness(0, 4, 3, 4));

		/// <summary>
		/// Gets text style.
		/// </summary>
		public TextStyle DialogTextStyle => GetTextStyle(PopupPanelSearchDialogPainterTextStyle.DialogText);

		/// <summary>Gets a VS Controls theme painter.</summary>
		public virtual VsControlsPainter ThemePainter => VsControlsTheme.Painter;

		/// <summary>
		/// Gets the size of an individual dot which comprise the resize gripper.
		/// </summary>
		private float ResizeGripperDotSize => AutoScale(1f);

		/// <summary>
		/// Paints resize gripper.
		/// </summary>
		/// <param name="graphics">The graphics context.</param>
		/// <param name="bounds">The bounds of resize gripper.</param>
		public void PaintResizeGripper(Graphics graphics, RectD bounds)
		{
			float dotSize = ResizeGripperDotSize;
			// Spaces the dots on a 3x3 grid inside the bounds. With width 11 and dot size 1: 11/4
			// + ceil(0.5) = 2.75 + 1 = 3.75, giving grid points at 3.75, 7.5 and 11.25.
			float step = bounds.Width / 4 + (int)Math.Ceiling(dotSize / 2);
			var brush = GetBrush(PopupPanelSearchDialogPainterBrush.ResizeGripper);
			// Each dot is shifted back by its size so that its far edge sits on the grid point;
			// with the numbers above, dots start at 2.75, 6.5 and 10.25.
			void PaintDot(float x, float y) => graphics.FillRectangle(brush, new RectD
				{ X = bounds.X + step * x - dotSize, Y = bounds.Y + step * y - dotSize, Width = dotSize, Height = dotSize });

			// Row n holds columns 1 through n, six dots in a stepped triangle.
			PaintDot(1, 1);
			PaintDot(1, 2);
			PaintDot(2, 2);
			PaintDot(1, 3);
			PaintDot(2, 3);
			PaintDot(3, 3);
		}

		/// <summary>
		/// Paints focus highlight indicator.
		/// </summary>
		/// <param name="graphics">The graphics context.</param>
		/// <param name="bounds">The bounds of indicator to draw.</param>
		/// <param name="focused">The focused state of main window.</param>
		public void PaintFocusHighlightIndicator(Graphics graphics, RectD bounds, bool focused)
		{
			// The brush fills the whole bounds, so the caller sets the indicator thickness through
			// the bounds it passes.
			var brush = GetBrush(focused ?
				PopupPanelSearchDialogPainterBrush.FocusHighlightIndicatorFocused :
				PopupPanelSearchDialogPainterBrush.FocusHighlightIndicatorNonFocused);
			graphics.FillRectangle(brush, bounds);
		}

		/// <summary>
		/// Called to obtain image description.
		/// </summary>
		/// <param name="type">Image type.</param>
		/// <returns>Image description.</returns>
		/// <exception cref="InvalidOperationException">Is not supported.</exception>
		protected override ImageDescription GetImageDescription(PopupPanelSearchDialogPainterImage type)
		{
			// This painter defines no single images or pens, and any request for one throws;
			// images come only from the image list.
			throw new InvalidOperationException();
		}

		/// <summary>
		/// Called to obtain brush description.
		/// </summary>
		/// <param name="type">Brush type.</param>
		/// <returns>Brush description.</returns>
		/// <exception cref="ArgumentException">Not supported brush type.</exception>
		protected override BrushDescription GetBrushDescription(PopupPanelSearchDialogPainterBrush type)
		{
			// Each theme subclass supplies these four colours. A brush type added to the enum
			// needs a case here, or requesting it throws.
			switch (type)
			{
				case PopupPanelSearchDialogPainterBrush.FocusHighlightIndicatorFocused:
					return MakeSolidBrush(FocusHighlightIndicatorFocusedColor);
				case PopupPanelSearchDialogPainterBrush.FocusHighlightIndicatorNonFocused:
					return MakeSolidBrush(FocusHighlightIndicatorNonFocusedColor);
				case PopupPanelSearchDialogPainterBrush.ResizeGripper:
					return MakeSolidBrush(ResizeGripperColor);
				case PopupPanelSearchDialogPainterBrush.TextNotFoundBorder:
					return MakeSolidBrush(TextNotFoundBorderColor);
				default:
					throw Check.GetEnumValueNotSupportedException(type);
			}
		}

		/// <summary>
		/// Called to obtain image list description.
		/// </summary>
		/// <param name="type">Image list type.</param>
		/// <returns>Image list description.</returns>
		protected override ImageListDescription GetImageListDescription(PopupPanelSearchDialogPainterImageList type)
		{
			// Every image list type maps to the same embedded resource named from the theme, for
			// the blue theme "Veldevik.Editor.Images.PopupPanelSearchDialog_VS2017Blue".
			return new ImageListDescription(typeof(PopupPanelSearchDialogPainter).Assembly, $"Veldevik.Editor.Images.PopupPanelSearchDialog_{ThemeResourceName}");
		}

		/// <summary>
		/// Called to obtain pen description.
		/// </summary>
		/// <param name="type">Pen type.</param>
		/// <returns>Pen description.</returns>
		/// <exception cref="InvalidOperationException">Not supported.</exception>
		protected override PenDescription GetPenDescription(PopupPanelSearchDialogPainterPen type)
		{
			throw new InvalidOperationException();
		}

		/// <summary>
		/// Called to obtain text style description.
		/// </summary>
		/// <param name="type">Text style type.</param>
		/// <returns>Text style description.</returns>
		/// <exception cref="ArgumentException">Not supported text style type.</exception>
		protected override TextStyleDescription GetTextStyleDescription(PopupPanelSearchDialogPainterTextStyle type)
		{
			switch (type)
			{
				case PopupPanelSearchDialogPainterTextStyle.DialogText:
					// Fixed size 9, taking only the family of the default control font; the
					// dialog's Font property does not affect it.
					return new TextStyleDescription(AbstractControl.DefaultFont.FontFamily, 9, FontStyle.Regular, SystemColors.ControlText);
				default:
					throw Check.GetEnumValueNotSupportedException(type);
			}
		}
	}
}
