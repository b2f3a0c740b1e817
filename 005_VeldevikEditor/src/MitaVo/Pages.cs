using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The page layout of the editor: the text is shown on one page, the client area.
/// </summary>
public class Pages : IEditPage
{
    private readonly SyntaxEdit owner;

    public Pages(SyntaxEdit owner) => this.owner = owner;

    public PageType PageType { get; }

    public RectD ClientRect => owner.ClientRect;

    public IEditPage? GetPageAtPoint(float x, float y) => ClientRect.Contains(x, y) ? this : null;
}
