// Stand-in for the MitaVo UI toolkit (headless): data carried by a drag: values by format name.
namespace MitaVo;

public interface IDataObject
{
    object? GetData(string format);
}
