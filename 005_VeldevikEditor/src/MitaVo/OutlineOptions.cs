namespace Veldevik.Editor.MitaVo;

/// <summary>
/// How outlined blocks are drawn.
/// </summary>
[System.Flags]
public enum OutlineOptions
{
    None = 0,
    DrawOutlineTip = 1,
    Arrows = 2,
    DrawCollapsedRegionLine = 4,
    DrawLines = 8,
    HighlightOnMove = 16,
    DrawButtonsBorder = 32,
    Default = None,
}
