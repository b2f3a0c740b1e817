using System.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The lines as displayed: the editor neither wraps nor hides lines, so they are the text's lines.
/// </summary>
public class DisplayLines
{
    private readonly SyntaxEdit owner;

    public DisplayLines(SyntaxEdit owner) => this.owner = owner;

    public int Count => owner.Lines.Count;

    public int DisplayCount => Count;

    public bool AllowHiddenLines => false;

    public Point DisplayPointToPoint(Point point) => point;
}
