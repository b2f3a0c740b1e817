namespace Veldevik.Editor.MitaVo;

/// <summary>
/// Units of the ruler.
/// </summary>
public enum RulerUnits
{
    Dips,
}
