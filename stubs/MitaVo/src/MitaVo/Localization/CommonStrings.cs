// Stand-in for the MitaVo UI toolkit (headless): the toolkit's localizable strings.
namespace MitaVo.Localization;

public class CommonStrings
{
    public static CommonStrings Default { get; } = new();
}
