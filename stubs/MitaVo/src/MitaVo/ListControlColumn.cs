// Stand-in for the MitaVo UI toolkit (headless): a column of a list or tree view.
namespace MitaVo;

public class ListControlColumn(string title)
{
    public string Title { get; set; } = title;

    public string? Name { get; set; }

    public bool Visible { get; set; } = true;
}
