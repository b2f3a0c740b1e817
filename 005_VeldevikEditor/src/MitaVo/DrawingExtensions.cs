using Veldevik.Drawing;
using Veldevik.Common.MitaVo;
using Veldevik.Syntax.Lexer;
using System.Runtime.CompilerServices;

namespace Veldevik.Editor.MitaVo
{
    /// <summary>
    /// Contains some methods extending drawing classes or interfaces.
    /// </summary>
    public static class DrawingExtensions
    {
        /// <summary>
        /// Replaces all dark foreground colors to lighter colors in the scheme.
        /// </summary>
        /// <param name="scheme">Lexical scheme to change.</param>
        /// <param name="editor"><see cref="SyntaxEdit"/> instance which
        /// contains scheme, may be null.</param>
        public static void MakeForeColorLighterLighterIfDark(this ILexScheme scheme, SyntaxEdit editor)
        {
            // A null editor is allowed and, like a light background, leaves the scheme unchanged.
            if (editor is not null && editor.IsDarkBackground)
                scheme.MakeForeColorLighterLighter();
        }

        /// <summary>
        /// Replaces all dark foreground colors to lighter colors in the scheme.
        /// </summary>
        /// <param name="scheme">Lexical scheme to change.</param>
        public static void MakeForeColorLighterLighter(this ILexScheme scheme)
        {
            // Each style is changed in place rather than copied, so the lighter colours show
            // wherever this scheme is used. Colours that IsDarkColor does not report as dark keep
            // their value.
            foreach (var item in scheme.Styles)
            {
                Drawing.Color c = item.ForeColor;
                if (Common.MitaVo.PlatformUtils.IsDarkColor(c))
                    item.ForeColor = Common.MitaVo.PlatformUtils
                        .MakeColorLighterLighter(c);
            }
        }

        /// <summary>
        /// Replaces all dark foreground color to lighter color.
        /// </summary>
        /// <param name="style">Lexical scheme rtyle to change.</param>
        public static void MakeForeColorLighterLighter(this ILexStyle style)
        {
            Drawing.Color c = style.ForeColor;
            if (Common.MitaVo.PlatformUtils.IsDarkColor(c))
                style.ForeColor = Common.MitaVo.PlatformUtils
                    .MakeColorLighterLighter(c);
        }

        /// <summary>
        /// Converts <see cref="LexFontStyle"/> to <paramref name="Drawing.FontStyle"/> type.
        /// </summary>
        /// <param name="fontStyle">A font style to convert.</param>
        /// <returns>Converted instance of <see cref="FontStyle"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static FontStyle ToFontStyle(this LexFontStyle fontStyle)
        {
            // A plain cast that relies on LexFontStyle and FontStyle sharing the same numeric flag
            // values. A value with no matching member passes through unchanged.
            return (FontStyle)fontStyle;
        }

        /// <summary>
        /// Converts <see cref="FontStyle"/> type to <paramref name="LexFontStyle"/>.
        /// </summary>
        /// <param name="fontStyle">A font style to convert.</param>
        /// <returns>Converted instance of <see cref="LexFontStyle"/>.</returns>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public static LexFontStyle ToLexFontStyle(this FontStyle fontStyle)
        {
            // This is the reverse of ToFontStyle with the same reliance, so both enums must stay
            // in step when a style is added.
            return (LexFontStyle)fontStyle;
        }
    }
}
