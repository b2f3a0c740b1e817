namespace Veldevik.Editor.TextSource.MitaVo;

/// <summary>
/// Why the text or the position changed.
/// </summary>
public enum UpdateReason
{
    Other,
    Insert,
    Delete,
}
