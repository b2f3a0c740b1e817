// Stand-in for the MitaVo UI toolkit (headless): the handler of a paint event.
namespace MitaVo;

public delegate void PaintEventHandler(object? sender, PaintEventArgs e);
