// Stand-in for the MitaVo UI toolkit (headless): the toolkit's known buttons.
namespace MitaVo;

public enum KnownButton
{
    Search,
}
