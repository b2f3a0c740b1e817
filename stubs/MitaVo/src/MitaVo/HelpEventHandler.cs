// Stand-in for the MitaVo UI toolkit (headless): the handler of a help request.
namespace MitaVo;

public delegate void HelpEventHandler(object? sender, HelpEventArgs e);
