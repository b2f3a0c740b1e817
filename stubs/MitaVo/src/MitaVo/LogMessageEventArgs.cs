// Stand-in for the MitaVo UI toolkit (headless): a log line and its kind.
namespace MitaVo;

public class LogMessageEventArgs(string message) : BaseEventArgs
{
    public string Message { get; } = message;

    public LogItemKind Kind { get; set; }
}
