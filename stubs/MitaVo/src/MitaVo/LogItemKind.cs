// Stand-in for the MitaVo UI toolkit (headless): the kinds of log lines.
namespace MitaVo;

public enum LogItemKind
{
    Info,
    Error,
}
