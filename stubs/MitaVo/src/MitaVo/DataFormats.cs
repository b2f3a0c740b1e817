// Stand-in for the MitaVo UI toolkit (headless): the names of data formats.
namespace MitaVo;

public static class DataFormats
{
    public static readonly string StringFormat = typeof(string).FullName!;
}
