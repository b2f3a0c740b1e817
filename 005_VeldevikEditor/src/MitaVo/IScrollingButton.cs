namespace Veldevik.Editor.MitaVo;

/// <summary>
/// A button of the editor's scroll bars.
/// </summary>
public interface IScrollingButton
{
}
