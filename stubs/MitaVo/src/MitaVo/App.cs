// Stand-in for the MitaVo UI toolkit (headless): the application: idle tasks wait in a queue for the message loop.
namespace MitaVo;

public static class App
{
    internal static readonly Queue<Action> IdleTasks = new();

    public static UIPlatformKind PlatformKind => UIPlatformKind.Headless;

    public static void AddIdleTask(Action action) => IdleTasks.Enqueue(action);
}
