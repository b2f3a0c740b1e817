using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// A page of the editor's layout.
/// </summary>
public interface IEditPage
{
    RectD ClientRect { get; }
}
