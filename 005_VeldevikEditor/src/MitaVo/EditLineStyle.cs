using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <see cref="IEditLineStyle"/>
public class EditLineStyle : IEditLineStyle
{
    private readonly SyntaxEdit? owner;

    public EditLineStyle()
    {
    }

    /// <summary>
    /// Creates a style of the editor; the editor repaints when the style's colours or image change.
    /// </summary>
    public EditLineStyle(SyntaxEdit owner) => this.owner = owner;

    public string Name { get; set; } = string.Empty;

    public Color ForeColor { get; set { field = value; owner?.Invalidate(); } } = EditConsts.DefaultLineStyleForeColor;

    public Color BackColor { get; set { field = value; owner?.Invalidate(); } } = EditConsts.DefaultLineStyleBackColor;

    /// <summary>
    /// Gets or sets the colour of the frame around the styled text; empty for none.
    /// </summary>
    public Color PenColor { get; set { field = value; owner?.Invalidate(); } }

    /// <summary>
    /// Gets or sets the gutter image of the styled lines; -1 for none.
    /// </summary>
    public int ImageIndex { get; set { field = value; owner?.Invalidate(); } } = -1;

    public void Assign(IEditLineStyle source)
    {
        Name = source.Name;
        ForeColor = source.ForeColor;
        BackColor = source.BackColor;
    }
}
