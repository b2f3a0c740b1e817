// Stand-in for the MitaVo UI toolkit (headless): a tab control; its pages are its children.
namespace MitaVo;

public class TabControl : Control
{
    private TabPage? selectedPage;

    public TabControl() => Pages.CollectionChanged += (s, e) =>
    {
        // The pages are the tab control's children: an added page has it as parent, a removed one loses it.
        foreach (var page in Controls.OfType<TabPage>().Except(Pages).ToList())
            Controls.Remove(page);
        foreach (var page in Pages.Except(Controls.OfType<TabPage>()).ToList())
            Controls.Add(page);
        if (SelectedPage is null || !Pages.Contains(SelectedPage))
            SelectedPage = Pages.FirstOrDefault();
    };

    public event EventHandler? SelectedPageChanged;

    public System.Collections.ObjectModel.ObservableCollection<TabPage> Pages { get; } = [];

    public TabPage? SelectedPage
    {
        get => selectedPage;
        set
        {
            if (selectedPage == value)
                return;
            selectedPage = value;
            SelectedPageChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
