using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <see cref="IEditLineStyle"/>
public class EditLineStyle : IEditLineStyle
{
    public string Name { get; set; } = string.Empty;

    public Color ForeColor { get; set; } = EditConsts.DefaultLineStyleForeColor;

    public Color BackColor { get; set; } = EditConsts.DefaultLineStyleBackColor;

    public void Assign(IEditLineStyle source)
    {
        Name = source.Name;
        ForeColor = source.ForeColor;
        BackColor = source.BackColor;
    }
}
