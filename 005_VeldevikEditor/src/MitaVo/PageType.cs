namespace Veldevik.Editor.MitaVo;

/// <summary>
/// How the text is laid out.
/// </summary>
public enum PageType
{
    Normal,
    PageLayout,
}
