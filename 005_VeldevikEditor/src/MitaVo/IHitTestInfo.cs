namespace Veldevik.Editor.MitaVo;

/// <summary>
/// What lies at a point of the editor.
/// </summary>
public interface IHitTestInfo
{
    HitTest HitTest { get; set; }
}
