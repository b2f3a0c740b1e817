namespace Veldevik.Editor.MitaVo;

/// <summary>
/// A VS-like control painted with its provider's painter.
/// </summary>
public interface IVsControlResourceConsumer
{
    IVsControlResourceProvider ResourceProvider { get; set; }
}
