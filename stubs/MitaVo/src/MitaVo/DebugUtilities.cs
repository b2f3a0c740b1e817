// Stand-in for the MitaVo UI toolkit (headless): debug helpers: BindTraceListener sends Trace output to the TraceWrite
// and TraceWriteLine events.
using System.Diagnostics;

namespace MitaVo;

public static class DebugUtilities
{
    private static TraceListener? listener;

    public static event Action<string>? TraceWrite;

    public static event Action<string>? TraceWriteLine;

    public static void BindTraceListener()
    {
        if (listener is not null)
            return;
        listener = new Listener();
        Trace.Listeners.Add(listener);
    }

    private class Listener : TraceListener
    {
        public override void Write(string? message) => TraceWrite?.Invoke(message ?? string.Empty);

        public override void WriteLine(string? message) => TraceWriteLine?.Invoke(message ?? string.Empty);
    }
}
