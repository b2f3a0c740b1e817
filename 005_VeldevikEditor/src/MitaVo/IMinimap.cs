using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The minimap strip of an editor.
/// </summary>
public interface IMinimap
{
    bool Visible { get; set; }

    MinimapOptions Options { get; set; }

    Color BackgroundColor { get; set; }

    Color BorderColor { get; set; }

    Color DragBorderColor { get; set; }

    Color CurrentFrameColor { get; set; }

    Color CurrentFrameBorderColor { get; set; }

    int DisplayWidth { get; }

    bool Contains(float x, float y);

    /// <summary>
    /// Handles a press at the point: it brings the text there into view.
    /// </summary>
    void OnClick(PointD pos);

    void Paint(RectD rect);
}
