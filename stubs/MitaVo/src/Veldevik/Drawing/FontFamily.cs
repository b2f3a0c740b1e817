// Stand-in for the MitaVo UI toolkit (headless): a font family, known by its name.
namespace Veldevik.Drawing;

public record FontFamily(string Name)
{
    public static FontFamily GenericMonospace { get; } = new("monospace");
}
