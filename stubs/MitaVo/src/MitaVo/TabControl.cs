// Stand-in for the MitaVo UI toolkit (headless): a tab control.
namespace MitaVo;

public class TabControl : Control
{
    private TabPage? selectedPage;

    public TabControl() => Pages.CollectionChanged += (s, e) =>
    {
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
