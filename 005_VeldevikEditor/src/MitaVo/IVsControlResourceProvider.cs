namespace Veldevik.Editor.MitaVo;

/// <summary>
/// A control that provides the painter of the VS-like controls inside it.
/// </summary>
public interface IVsControlResourceProvider
{
    VsControlsPainter Painter { get; }
}
