// Stand-in for the MitaVo UI toolkit (headless): the base of toolkit objects. There is one (UI) thread of work: Invoke runs the action at once,
// Post queues it for the application's idle loop (App.DoEvents).
namespace MitaVo;

public class BaseObject
{
    public virtual bool DisposingOrDisposed => false;

    public static void Invoke(Action action) => action();

    public static void Post(Action action) => App.AddIdleTask(action);

    public static void SafeDispose<T>(ref T? value)
        where T : class, IDisposable
    {
        value?.Dispose();
        value = null;
    }
}
