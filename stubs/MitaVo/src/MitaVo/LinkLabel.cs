// Stand-in for the MitaVo UI toolkit (headless): a label that links to a URL.
namespace MitaVo;

public class LinkLabel : Label
{
    public string? Url { get; set; }
}
