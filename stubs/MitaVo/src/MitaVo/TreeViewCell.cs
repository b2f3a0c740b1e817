// Stand-in for the MitaVo UI toolkit (headless): the cell of an item in one column.
using Veldevik.Drawing;

namespace MitaVo;

public class TreeViewCell
{
    public string Text { get; set; } = string.Empty;

    public SvgImage? SvgImage { get; set; }
}
