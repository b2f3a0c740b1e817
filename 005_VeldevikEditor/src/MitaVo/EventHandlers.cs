namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The handlers of an editor's events, for the debug commands.
/// </summary>
public class EventHandlers
{
}
