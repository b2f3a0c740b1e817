/*
 * Concrete painter that returns fixed color integers for every abstract color of
 * VsControlsPainter, plus the "Light" glyph suffix. The toggle-button hover and button hover
 * colors share the same value, so both controls highlight alike.
 */
using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo
{
    public class VsControlsPainterVS2017Blue : VsControlsPainter
    {
        protected override int ControlBackgroundColor
        {
            get
            {
                return 0xCFD6E5;
            }
        }

        protected override int ToggleButtonHoveredColor
        {
            get
            {
                return 0xFFFCF4;
            }
        }

        protected override int ToggleButtonPressedBorderColor
        {
            get
            {
                return 0xE5C365;
            }
        }

        protected override int PopupBorderColor
        {
            get
            {
                return 0;
            }
        }

        protected override int ControlTextNormalColor
        {
            get
            {
                return 0x1E1E1E;
            }
        }

        protected override int ButtonHoveredColor
        {
            get
            {
                return 0xFFFCF4;
            }
        }

        protected override int ButtonPressedColor
        {
            get
            {
                return 0xFFF29D;
            }
        }

        protected override string GlyphThemeColor
        {
            get
            {
                // Selects the drop-down glyph resources whose names end in _Light.
                return "Light";
            }
        }
    }
}
