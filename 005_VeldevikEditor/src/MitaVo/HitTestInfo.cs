namespace Veldevik.Editor.MitaVo;

/// <see cref="IHitTestInfo"/>
public class HitTestInfo : IHitTestInfo
{
    /// <summary>
    /// The editor's GetHitTest writes here the part found at a point.
    /// </summary>
    public HitTest HitTest { get; set; }
}
