// Stand-in for the MitaVo UI toolkit (headless): DialogResult values.
namespace MitaVo;

public enum DialogResult
{
    None,
    OK,
    No,
}
