// Stand-in for the MitaVo UI toolkit (headless): several controls set at once.
namespace MitaVo;

public class ControlSet(AbstractControl[] controls)
{
    public ControlSet MinHeight(double value)
    {
        foreach (var c in controls.OfType<Control>())
            c.SuggestedHeight = Math.Max(c.SuggestedHeight, value);
        return this;
    }

    /// <summary>Gives every control the width of the widest.</summary>
    public ControlSet SuggestedWidthToMax()
    {
        var max = controls.OfType<Control>().Max(c => c.SuggestedWidth);
        foreach (var c in controls.OfType<Control>())
            c.SuggestedWidth = max;
        return this;
    }
}
