/*
 * Paints panels, popups, buttons and toggle buttons. Each paint method maps an element and its
 * ControlState to a brush or pen key, and the inherited PainterResources machinery turns that key
 * into a drawing object through the Get*Description overrides below. Subclasses supply only color
 * integers and a glyph suffix, which feed MakeSolidBrush, MakeSolidPen, MakeTextStyle and the
 * image resource name. Each paint method fills the background first, then draws any border, then
 * draws any image, so later steps sit on top of earlier ones.
 */
using System;

using Veldevik.Common;
using Veldevik.Common.MitaVo;
using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Editor.MitaVo
{
    /// <summary>
    /// Keys resolved by GetPenDescription, where PopupBorder has width 1 and
    /// ToggleButtonPressedBorder has width 2.
    /// </summary>
    public enum VsControlsPainterPen
    {
        PopupBorder,
        ToggleButtonPressedBorder,
    }

    public enum VsControlsPainterTextStyle
    {
#pragma warning disable SA1602
        Default,
#pragma warning restore SA1602
    }

    // Image for drop-down arrow
    public enum VsControlsPainterImage
    {
        /// <summary>
        /// Each member's name becomes part of the resource name built in GetImageDescription, so
        /// renaming a member changes which image is loaded.
        /// </summary>
        ComboDropDownMark_Normal,
        ComboDropDownMark_Highlight,
    }

    public enum VsControlsPainterBrush
    {
        ControlBackground, // popup background.
        ToggleButtonHovered, // toggle button background (checked or hovered).
        ButtonHovered, // regular button background when hovered
        ButtonPressed, // regular button background when pressed
    }

    /// <summary>
    /// Has no members, so GetImageListDescription throws for any value.
    /// </summary>
    public enum VsControlsPainterImageList
    {
    }

    public abstract class VsControlsPainter : PainterResources<
        VsControlsPainterBrush,
        VsControlsPainterPen,
        VsControlsPainterImage,
        VsControlsPainterImageList,
        VsControlsPainterTextStyle>
    {
        /// <summary>
        /// Color values supplied by subclasses; each is read only by its matching description
        /// method below, for example ControlBackgroundColor by the ControlBackground brush case.
        /// </summary>
        protected abstract int ControlBackgroundColor { get; }

        protected abstract int ToggleButtonHoveredColor { get; }

        protected abstract int ButtonHoveredColor { get; }

        protected abstract int ButtonPressedColor { get; }

        protected abstract int PopupBorderColor { get; }

        protected abstract int ToggleButtonPressedBorderColor { get; }

        protected abstract int ControlTextNormalColor { get; }

        /// <summary>
        /// Appended after an underscore to the image resource name, so each theme needs its own set
        /// of glyph resources.
        /// </summary>
        protected abstract string GlyphThemeColor { get; }

        public int PopupBorderThickness
        {
            get
            {
                // Truncates the pen width to an int; GetPenDescription describes this pen with
                // width 1.
                return (int)GetPen(VsControlsPainterPen.PopupBorder).Width;
            }
        }

        public virtual VisualTheme Theme
        {
            get
            {
                // Null by default; subclasses may override it.
                return null;
            }
        }

        public virtual Thickness ButtonImagePadding => AutoScale(new Thickness(3));

        public virtual Thickness DropDownGlyphPadding => AutoScale(new Thickness(3, 0, 3, 0));

        public void PaintPopupBackground(Graphics g, Region region)
        {
            VsControlsPainterBrush brushType = VsControlsPainterBrush.ControlBackground;

            // Fills the region's bounding rectangle, not the region's own shape, with the control
            // background brush.
            g.FillRectangle(GetBrush(brushType), RectD.Ceiling(region.GetBounds(g)));
        }

        public void PaintPanelBackground(ControlState controlState, Graphics g, RectD bounds)
        {
            VsControlsPainterBrush getBrushType()
            {
                // This is an equality test, not a flag test: any other state, including Normal
                // combined with another flag, falls through and throws. Callers must therefore
                // pass exactly ControlState.Normal, as VsPanel and VsTableLayoutPanel do.
                if (controlState == ControlState.Normal)
                {
                    return VsControlsPainterBrush.ControlBackground;
                }

                throw new Exception();
            }

            var brushType = getBrushType();
            g.FillRectangle(GetBrush(brushType), bounds);
        }

        public void PaintToggleButton(ControlState controlState, VsToggleButtonAppearanceMode appearanceMode, Image image, string text, Graphics g, RectD bounds)
        {
            VsControlsPainterBrush backgroundBrushType = VsControlsPainterBrush.ControlBackground;

            // Focused or Hot always highlight the button, but Pressed highlights only when the
            // mode allows a pressed indication. For example, Pressed alone in NoPressedIndication
            // mode keeps ControlBackground.
            if (controlState.HasFlag(ControlState.Focused) || (controlState.HasFlag(ControlState.Pressed) && appearanceMode != VsToggleButtonAppearanceMode.NoPressedIndication) || controlState.HasFlag(ControlState.Hot))
            {
                backgroundBrushType = VsControlsPainterBrush.ToggleButtonHovered;
            }

            g.FillRectangle(GetBrush(backgroundBrushType), bounds);

            // Drawn after the fill so the fill does not cover the 2-wide border; it is aligned
            // inside so it stays within bounds.
            if (appearanceMode != VsToggleButtonAppearanceMode.NoPressedIndication && controlState.HasFlag(ControlState.Pressed))
            {
                g.DrawRectangleAlignedInside(GetPen(VsControlsPainterPen.ToggleButtonPressedBorder), bounds);
            }

            if (image != null)
            {
                // Drawn last, left-aligned and vertically centred within bounds.
                g.DrawAlignedImage(image, bounds, ContentAlignment.VerticalCenterLeftAligned);
            }
        }

        public void PaintButton(ControlState controlState, Image image, string text, Graphics g, RectD bounds)
        {
            VsControlsPainterBrush backgroundBrushType = VsControlsPainterBrush.ControlBackground;

            if (controlState.HasFlag(ControlState.Focused) || controlState.HasFlag(ControlState.Hot))
            {
                backgroundBrushType = VsControlsPainterBrush.ButtonHovered;
            }

            // Checked after the hover test so that Pressed wins: Hot|Pressed gives ButtonPressed,
            // while Hot alone gives ButtonHovered.
            if (controlState.HasFlag(ControlState.Pressed))
            {
                backgroundBrushType = VsControlsPainterBrush.ButtonPressed;
            }

            g.FillRectangle(GetBrush(backgroundBrushType), bounds);

            if (image != null)
            {
                g.DrawAlignedImage(image, bounds, ContentAlignment.VerticalCenterLeftAligned);
            }
        }

        public virtual void PaintPopupBorder(Graphics g, RectD bounds)
        {
            g.DrawRectangleAlignedInside(GetPen(VsControlsPainterPen.PopupBorder), bounds);
        }

        /// <summary>
        /// Any brush key without a case here throws, so each new enum member needs a matching case.
        /// </summary>
        protected override BrushDescription GetBrushDescription(VsControlsPainterBrush type)
        {
            switch (type)
            {
                case VsControlsPainterBrush.ControlBackground:
                    return MakeSolidBrush(ControlBackgroundColor);
                case VsControlsPainterBrush.ToggleButtonHovered:
                    return MakeSolidBrush(ToggleButtonHoveredColor);
                case VsControlsPainterBrush.ButtonHovered:
                    return MakeSolidBrush(ButtonHoveredColor);
                case VsControlsPainterBrush.ButtonPressed:
                    return MakeSolidBrush(ButtonPressedColor);
                default:
                    throw Check.GetEnumValueNotSupportedException(type);
            }
        }

        protected override ImageDescription GetImageDescription(VsControlsPainterImage type)
        {
            switch (type)
            {
                case VsControlsPainterImage.ComboDropDownMark_Normal:
                case VsControlsPainterImage.ComboDropDownMark_Highlight:
                    // For example, ComboDropDownMark_Highlight with GlyphThemeColor "Light" yields
                    // the name
                    // Veldevik.Editor.Images.Controls.DropDownGlyph.ComboDropDownMark_Highlight_Light,
                    // which is passed together with this class's assembly.
                    return new ImageDescription(
                        typeof(VsControlsPainter).Assembly,
                        $"Veldevik.Editor.Images.Controls.DropDownGlyph.{type}_{this.GlyphThemeColor}");
                default:
                    throw Check.GetEnumValueNotSupportedException(type);
            }
        }

        protected override ImageListDescription GetImageListDescription(VsControlsPainterImageList type)
        {
            throw Check.GetEnumValueNotSupportedException(type);
        }

        protected override PenDescription GetPenDescription(VsControlsPainterPen type)
        {
            switch (type)
            {
                case VsControlsPainterPen.PopupBorder:
                    return MakeSolidPen(PopupBorderColor, 1);
                case VsControlsPainterPen.ToggleButtonPressedBorder:
                    return MakeSolidPen(ToggleButtonPressedBorderColor, 2);
                default:
                    throw Check.GetEnumValueNotSupportedException(type);
            }
        }

        protected override TextStyleDescription GetTextStyleDescription(VsControlsPainterTextStyle type)
        {
            switch (type)
            {
                case VsControlsPainterTextStyle.Default:
                    // The only text style, built from the system menu font and
                    // ControlTextNormalColor.
                    return MakeTextStyle(SystemFonts.MenuFont, ControlTextNormalColor);
                default:
                    throw Check.GetEnumValueNotSupportedException(type);
            }
        }
    }
}
