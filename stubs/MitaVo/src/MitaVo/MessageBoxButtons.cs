// Stand-in for the MitaVo UI toolkit (headless): MessageBoxButtons values.
namespace MitaVo;

public enum MessageBoxButtons
{
    OK,
    YesNo,
}
