// Stand-in for the MitaVo UI toolkit (headless): the application: idle tasks wait in a queue for the message loop; the log goes to the console.
namespace MitaVo;

public static class App
{
    internal static readonly Queue<Action> IdleTasks = new();

    public static UIPlatformKind PlatformKind => UIPlatformKind.Headless;

    public static bool IsMaui => PlatformKind == UIPlatformKind.Maui;

    public static bool IsWindowsOS => OperatingSystem.IsWindows();

    public static string StartupPath => AppContext.BaseDirectory.TrimEnd('/', '\\');

    public static void AddIdleTask(Action action) => IdleTasks.Enqueue(action);

    /// <summary>Runs the queued idle tasks, as the message loop would.</summary>
    public static void DoEvents()
    {
        while (IdleTasks.TryDequeue(out var action))
            action();
    }

    public static void Log(string message) => Console.WriteLine(message);

    public static void LogNameValue(string name, object? value) => Log($"{name} = {value}");

    public static void LogSeparator() => Log(new string('-', 40));
}
