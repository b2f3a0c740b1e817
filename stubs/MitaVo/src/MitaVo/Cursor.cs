// Stand-in for the MitaVo UI toolkit (headless): a mouse cursor, known by name or made from a stream; there is no screen, so its image is not read.
using Veldevik.Drawing;

namespace MitaVo;

public class Cursor
{
    internal Cursor(string name) => Name = name;

    public Cursor(Stream stream, BitmapType type)
    {
    }

    public string? Name { get; }
}
