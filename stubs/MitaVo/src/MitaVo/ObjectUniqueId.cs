// Stand-in for the MitaVo UI toolkit (headless): an id unique within the process.
namespace MitaVo;

public readonly record struct ObjectUniqueId(long Value)
{
    private static long last;

    public static ObjectUniqueId New() => new(Interlocked.Increment(ref last));
}
