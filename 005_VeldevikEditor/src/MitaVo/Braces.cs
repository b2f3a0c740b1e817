using Veldevik.Drawing;
using Veldevik.Editor.TextSource.MitaVo;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Highlighting of matching braces.
/// </summary>
public class Braces
{
    public BracesOptions BracesOptions { get; set; }

    /// <summary>
    /// Both theme flags start true, so a new instance follows the theme until they are turned off.
    /// </summary>
    public bool UseThemeBracesColors { get; set; } = true;

    public bool UseThemeBracesOptions { get; set; } = true;

    public Color ForeColor { get; set; } = EditConsts.DefaultBracesForeColor;

    public Color BackColor { get; set; } = EditConsts.DefaultBracesBackColor;
}
