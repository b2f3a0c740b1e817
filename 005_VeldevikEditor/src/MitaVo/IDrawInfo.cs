namespace Veldevik.Editor.MitaVo;

/// <summary>
/// What is being drawn, for custom-draw handlers.
/// </summary>
public interface IDrawInfo
{
}
