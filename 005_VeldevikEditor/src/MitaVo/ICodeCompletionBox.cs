using MitaVo;
using Veldevik.Drawing;
using Veldevik.Syntax.CodeCompletion;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The code completion box of an editor.
/// </summary>
public interface ICodeCompletionBox
{
    /// <summary>
    /// Gets the control the box shows in.
    /// </summary>
    Control PopupControl { get; }

    /// <summary>
    /// Shows the provider's items at the position, in the coordinates of the box's container.
    /// </summary>
    void Show(ICodeCompletionProvider provider, PointD position);
}
