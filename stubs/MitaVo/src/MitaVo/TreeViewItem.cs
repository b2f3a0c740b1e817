// Stand-in for the MitaVo UI toolkit (headless): an item of a tree view with child items; expanding it asks
// its tree first, and changes show in the tree's rows.
using Veldevik.Drawing;

namespace MitaVo;

public class TreeViewItem : ListControlItem
{
    private readonly List<TreeViewItem> items = [];
    private readonly Dictionary<ListControlColumn, TreeViewCell> cells = [];
    private StdTreeView? tree;
    private TreeViewItem? parent;

    public TreeViewItem()
    {
    }

    public TreeViewItem(string text)
        : base(text)
    {
    }

    public virtual IReadOnlyList<TreeViewItem> Items => items;

    public int ItemCount => Items.Count;

    /// <summary>The parent item; null for a top-level item.</summary>
    public TreeViewItem? Parent => parent?.tree is null ? parent : null;

    /// <summary>The tree that shows the item.</summary>
    public StdTreeView? Owner
    {
        get => tree ?? parent?.Owner;
        internal set => tree = value;
    }

    public bool IsExpanded { get; private set; }

    public Color ForegroundColor { get; set; }

    public bool HideSelection { get; set; }

    public bool IsVisible { get; set; } = true;

    public string? ToolTip { get; set; }

    public bool IsToolTipVisible { get; set; }

    public Veldevik.Drawing.DrawLabelFlags LabelFlags { get; set; }

    public TreeViewCell SafeCell(ListControlColumn column)
    {
        if (!cells.TryGetValue(column, out var cell))
            cells[column] = cell = new();
        return cell;
    }

    public TreeViewItem GetItem(int index) => Items[index];

    public virtual void Insert(int index, TreeViewItem item)
    {
        item.parent = this;
        items.Insert(index, item);
        Owner?.OnItemAdded(item);
    }

    public void Add(TreeViewItem item) => Insert(Items.Count, item);

    public void Clear()
    {
        foreach (var item in items.ToList())
            item.Remove();
    }

    public void Remove()
    {
        var owner = Owner;
        if (parent?.items.Remove(this) != true)
            return;
        parent = null;
        owner?.OnItemRemoved(this);
    }

    public void Expand()
    {
        if (IsExpanded)
            return;
        var e = new TreeViewCancelEventArgs(this);
        Owner?.OnBeforeExpand(e);
        if (e.Cancel)
            return;
        IsExpanded = true;
        Owner?.OnExpandedChanged(this);
    }

    public void Collapse()
    {
        if (!IsExpanded)
            return;
        IsExpanded = false;
        Owner?.OnExpandedChanged(this);
    }
}
