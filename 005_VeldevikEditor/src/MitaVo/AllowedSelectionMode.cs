namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The kinds of selection allowed.
/// </summary>
public enum AllowedSelectionMode
{
    Text,
}
