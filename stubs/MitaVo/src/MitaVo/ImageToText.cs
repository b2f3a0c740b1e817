// Stand-in for the MitaVo UI toolkit (headless): ImageToText values.
namespace MitaVo;

public enum ImageToText
{
    ImageBeforeText,
    ImageAboveText,
}
