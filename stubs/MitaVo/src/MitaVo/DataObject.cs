// Stand-in for the MitaVo UI toolkit (headless): data for a drag, made from code: a value stored under the format of its type.
namespace MitaVo;

public class DataObject(object value) : IDataObject
{
    public object? GetData(string format) => value.GetType().FullName == format ? value : null;
}
