namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Scrolling behaviour.
/// </summary>
[System.Flags]
public enum ScrollingOptions
{
    None = 0,
    ShowScrollAnnotations = 1,
    Default = None,
}
