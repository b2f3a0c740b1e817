// Stand-in for the MitaVo UI toolkit (headless): a value held through a weak reference, so it can be collected.
namespace MitaVo;

public class WeakReferenceValue<T>
    where T : class
{
    private WeakReference<T>? reference;

    public T? Value
    {
        get => reference is not null && reference.TryGetTarget(out var value) ? value : null;
        set => reference = value is null ? null : new(value);
    }
}
