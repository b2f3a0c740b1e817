using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// A named style for whole lines (e.g. the execution line).
/// </summary>
public interface IEditLineStyle
{
    string Name { get; set; }

    Color ForeColor { get; set; }

    Color BackColor { get; set; }

    void Assign(IEditLineStyle source);
}
