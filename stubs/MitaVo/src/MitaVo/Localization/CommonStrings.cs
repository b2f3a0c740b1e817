// Stand-in for the MitaVo UI toolkit (headless): the toolkit's localizable strings.
namespace MitaVo.Localization;

public class CommonStrings
{
    public static CommonStrings Default { get; } = new();

    public string ButtonCopy { get; set; } = "Copy";

    public string ButtonClearAll { get; set; } = "Clear All";

    public string NotebookTabTitleOutput { get; set; } = "Output";
}
