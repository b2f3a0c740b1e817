namespace Veldevik.Editor.MitaVo;

/// <summary>
/// What the ruler shows.
/// </summary>
[System.Flags]
public enum RulerOptions
{
    None = 0,
}
