// Stand-in for the MitaVo UI toolkit (headless): the callback of a message box.
namespace MitaVo;

public delegate void MessageBoxResultDelegate(MessageBoxResult info);
