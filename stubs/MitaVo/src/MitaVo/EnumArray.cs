// Stand-in for the MitaVo UI toolkit (headless): an array indexed by the values of an enum.
namespace MitaVo;

public class EnumArray<TEnum, TValue>
    where TEnum : struct, Enum
{
    private readonly Dictionary<TEnum, TValue?> items = [];

    public TValue? this[TEnum index]
    {
        get => items.GetValueOrDefault(index);
        set => items[index] = value;
    }
}
