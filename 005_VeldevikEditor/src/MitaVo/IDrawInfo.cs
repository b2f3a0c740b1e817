using Veldevik.Drawing;
using Veldevik.Syntax;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// What is being drawn, for custom-draw handlers.
/// </summary>
public interface IDrawInfo
{
    string Text { get; set; }

    bool Selection { get; set; }

    StringItemInfo Style { get; set; }

    TextStyle TextStyle { get; set; }

    int Char { get; set; }

    int Line { get; set; }

    int GutterImage { get; set; }

    int Page { get; set; }

    void Reset();
}
