using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// How white space symbols are shown.
/// </summary>
public class WhiteSpace
{
    public Color SymbolColor { get; set; } = EditConsts.DefaultWhiteSpaceForeColor;
}
