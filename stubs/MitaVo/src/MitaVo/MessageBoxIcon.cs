// Stand-in for the MitaVo UI toolkit (headless): MessageBoxIcon values.
namespace MitaVo;

public enum MessageBoxIcon
{
    None,
    Error,
}
