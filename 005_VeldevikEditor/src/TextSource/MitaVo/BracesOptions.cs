using System;

namespace Veldevik.Editor.TextSource.MitaVo;

/// <summary>
/// How matching braces are highlighted.
/// </summary>
[Flags]
public enum BracesOptions
{
    None = 0,
    HighlightBackColor = 1,
    HighlightBounds = 2,
}
