namespace Veldevik.Editor.MitaVo;

/// <summary>
/// How a toggle button shows its pressed state.
/// </summary>
public enum VsToggleButtonAppearanceMode
{
    Default,
    NoPressedIndication,
}
