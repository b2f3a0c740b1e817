namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Printing options.
/// </summary>
[System.Flags]
public enum PrintOptions
{
    None = 0,
}
