// Stand-in for the MitaVo UI toolkit (headless): a label.
using Veldevik.Drawing;

namespace MitaVo;

public class Label : Control
{
    public bool WordWrap { get; set; }

    public bool IsBold { get; set; }

    public bool IsUnderline { get; set; }

    /// <summary>Text shown after the label's own text.</summary>
    public string TextSuffix { get; set; } = string.Empty;

    public Image? Image { get; set; }
}
