// Stand-in for the MitaVo UI toolkit (headless): a font with a text colour.
namespace Veldevik.Drawing;

public record struct TextStyle(Font? Font, Color ForeColor);
