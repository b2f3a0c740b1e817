using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Outlining (folding) of text blocks.
/// </summary>
public class Outlining
{
    /// <summary>
    /// False unless set. The other settings start from the EditConsts defaults.
    /// </summary>
    public bool AllowOutlining { get; set; }

    public OutlineOptions OutlineOptions { get; set; } = EditConsts.DefaultOutlineOptions;

    public Color OutlineColor { get; set; } = EditConsts.DefaultOutlineForeColor;

    public Color CollapsedLineColor { get; set; } = EditConsts.DefaultCollapsedLineColor;

    /// <summary>
    /// Image indices for the collapsed and expanded block buttons.
    /// </summary>
    public int OutlineCollapsedImageIndex { get; set; } = EditConsts.DefaultOutlineCollapsedImageIndex;

    public int OutlineExpandedImageIndex { get; set; } = EditConsts.DefaultOutlineExpandedImageIndex;
}
