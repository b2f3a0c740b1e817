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

    public static bool IsTabletOrPhoneDevice => false;

    public static void LogIf(string message, bool condition)
    {
        if (condition)
            Log(message);
    }

    public static void LogWarning(string message) => Log("Warning: " + message);

    public static void LogError(string message, LogItemKind kind, bool condition)
    {
        if (condition)
            Log($"{kind}: {message}");
    }

    /// <summary>Runs work meant for a background thread at once, so runs stay deterministic.</summary>
    public static void AddBackgroundAction(Action action) => action();

    /// <summary>Queues an action for the message loop.</summary>
    public static void AddBackgroundInvokeAction(Action action) => AddIdleTask(action);

    /// <summary>There is no cursor: these do nothing.</summary>
    public static void BeginBusyCursor()
    {
    }

    public static void EndBusyCursor()
    {
    }
}
