// Stand-in for the MitaVo UI toolkit (headless): an item of a list box; checking it notifies its list.
using Veldevik.Drawing;

namespace MitaVo;

public class ListControlItem : BaseObject
{
    private bool isChecked;

    public ListControlItem()
    {
    }

    public ListControlItem(string text) => Text = text;

    public string Text { get; set; } = string.Empty;

    public object? Tag { get; set; }

    public int ImageIndex { get; set; } = -1;

    public SvgImage? SvgImage { get; set; }

    /// <summary>The list that shows the item.</summary>
    public VirtualListBox? Container { get; internal set; }

    public bool IsChecked
    {
        get => isChecked;
        set
        {
            if (isChecked == value)
                return;
            isChecked = value;
            Container?.RaiseCheckedChanged();
        }
    }
}
