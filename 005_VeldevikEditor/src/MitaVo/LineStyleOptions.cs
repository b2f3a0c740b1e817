namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Line style behaviour.
/// </summary>
[System.Flags]
public enum LineStyleOptions
{
    None = 0,
}
