using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// A completion button's control, with an arrow.
/// </summary>
public interface ICompletionButton
{
    Color ArrowColor { get; set; }
}
