// Stand-in for the MitaVo UI toolkit (headless): an owner window handle.
namespace MitaVo;

public interface IWin32Window
{
}
