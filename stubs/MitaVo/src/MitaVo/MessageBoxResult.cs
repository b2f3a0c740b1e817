// Stand-in for the MitaVo UI toolkit (headless): the result a message box hands to its callback.
namespace MitaVo;

public record MessageBoxResult(DialogResult Result);
