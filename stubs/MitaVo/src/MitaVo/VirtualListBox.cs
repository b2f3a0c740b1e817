// Stand-in for the MitaVo UI toolkit (headless): a list box with multiple selection; items are selected and
// checked from code, as a user would.
namespace MitaVo;

public class VirtualListBox : Control
{
    private readonly List<ListControlItem> selected = [];
    private int updateCount;

    public VirtualListBox() => Items = new(this);

    public event EventHandler? CheckedChanged;

    public event EventHandler? SelectionChanged;

    public ListControlItems Items { get; }

    public bool CheckBoxVisible { get; set; }

    public ListViewGridLinesDisplayMode GridLinesDisplayMode { get; set; }

    public int Count => Items.Count;

    public bool InUpdates => updateCount > 0;

    /// <summary>The selected items in list order.</summary>
    public IReadOnlyList<ListControlItem> SelectedItems => Items.Where(selected.Contains).ToList();

    public ListControlItem? SelectedItem => SelectedItems.FirstOrDefault();

    public int? SelectedIndex
    {
        get => SelectedItem is { } item ? Items.IndexOf(item) : null;
        set => SetSelection(value is int i && i >= 0 && i < Count ? [Items[i]] : []);
    }

    public void Add(ListControlItem item) => Items.Add(item);

    public void BeginUpdate() => updateCount++;

    public void EndUpdate() => updateCount--;

    public void DoInsideUpdate(Action action)
    {
        BeginUpdate();
        try
        {
            action();
        }
        finally
        {
            EndUpdate();
        }
    }

    /// <summary>Selects these items only, as a user would.</summary>
    public void SetSelection(IEnumerable<ListControlItem> items)
    {
        selected.Clear();
        selected.AddRange(items);
        SelectionChanged?.Invoke(this, EventArgs.Empty);
    }

    public void SelectNextItem() => SelectedIndex = Math.Min((SelectedIndex ?? -1) + 1, Count - 1);

    public void SelectPreviousItem() => SelectedIndex = Math.Max((SelectedIndex ?? Count) - 1, 0);

    internal void Deselect(ListControlItem item)
    {
        if (selected.Remove(item))
            SelectionChanged?.Invoke(this, EventArgs.Empty);
    }

    internal void RaiseCheckedChanged() => CheckedChanged?.Invoke(this, EventArgs.Empty);
}
