// Stand-in for the MitaVo UI toolkit (headless): a tree view with columns. Its rows (the items under
// expanded items) are the items of its list box, where they are selected. It comes with an empty context menu.
namespace MitaVo;

public class StdTreeView : Control
{
    private readonly List<ListControlColumn> columns = [];
    private int updateCount;

    public StdTreeView()
    {
        ContextMenuStrip = new();
        RootItem = new() { Owner = this, IsVisible = false };
        RootItem.Expand();
        ListBox.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, e);
    }

    public event EventHandler<TreeViewCancelEventArgs>? BeforeExpand;

    public event EventHandler<TreeViewEventArgs>? AfterExpand;

    public event EventHandler<TreeViewEventArgs>? AfterCollapse;

    public event EventHandler? SelectionChanged;

    public event EventHandler<TreeViewEventArgs>? ItemAdded;

    public event EventHandler<TreeViewEventArgs>? ItemRemoved;

    public event EventHandler? Changed;

    public TreeViewItem RootItem { get; }

    public VirtualListBox ListBox { get; } = new();

    public Control Header { get; } = new();

    public ImageList? ImageList { get; set; }

    /// <summary>The rows: the items under expanded items, in tree order.</summary>
    public IReadOnlyList<TreeViewItem> Items => ListBox.Items.Cast<TreeViewItem>().ToList();

    public TreeViewItem? SelectedItem
    {
        get => ListBox.SelectedItem as TreeViewItem;
        set => ListBox.SetSelection(value is null ? [] : [value]);
    }

    public IReadOnlyList<TreeViewItem> SelectedItems => ListBox.SelectedItems.Cast<TreeViewItem>().ToList();

    public void Add(TreeViewItem item, bool select)
    {
        RootItem.Add(item);
        if (select)
            SelectedItem = item;
    }

    public void Clear() => RootItem.Clear();

    public ListControlColumn AddColumn(string title, float width, object? tag = null)
    {
        var column = new ListControlColumn(title);
        columns.Add(column);
        return column;
    }

    public void SetColumnsOrder(string[] names) =>
        columns.Sort((a, b) => Array.IndexOf(names, a.Name).CompareTo(Array.IndexOf(names, b.Name)));

    public void SetColumnVisible(ListControlColumn column, bool visible) => column.Visible = visible;

    /// <summary>There is no pointer: the node under it is the selected one.</summary>
    public TreeViewItem? GetNodeAtMouseCursor() => SelectedItem;

    public void SelectFirstItem() => SelectedItem = Items.FirstOrDefault();

    public void SelectLastItem() => SelectedItem = Items.LastOrDefault();

    public void BeginUpdate() => updateCount++;

    public void EndUpdate()
    {
        if (--updateCount == 0)
            TreeChanged();
    }

    /// <summary>Shows the current items as rows and raises Changed.</summary>
    public void TreeChanged()
    {
        var selected = ListBox.SelectedItems;
        ListBox.Items.Clear();
        foreach (var item in Rows(RootItem))
            ListBox.Items.Add(item);
        ListBox.SetSelection(selected.Where(ListBox.Items.Contains));
        Changed?.Invoke(this, EventArgs.Empty);
    }

    internal void OnItemAdded(TreeViewItem item)
    {
        Update();
        ItemAdded?.Invoke(this, new(item));
    }

    internal void OnItemRemoved(TreeViewItem item)
    {
        Update();
        ItemRemoved?.Invoke(this, new(item));
    }

    internal void OnBeforeExpand(TreeViewCancelEventArgs e) => BeforeExpand?.Invoke(this, e);

    internal void OnExpandedChanged(TreeViewItem item)
    {
        Update();
        (item.IsExpanded ? AfterExpand : AfterCollapse)?.Invoke(this, new(item));
    }

    private static IEnumerable<TreeViewItem> Rows(TreeViewItem parent) =>
        !parent.IsExpanded ? [] : parent.Items.SelectMany(i => (IEnumerable<TreeViewItem>)[i, .. Rows(i)]);

    private void Update()
    {
        if (updateCount == 0)
            TreeChanged();
    }
}
