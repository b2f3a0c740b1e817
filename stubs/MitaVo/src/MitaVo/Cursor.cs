// Stand-in for the MitaVo UI toolkit (headless): a mouse cursor, known by name or read from a stream.
using Veldevik.Drawing;

namespace MitaVo;

public class Cursor
{
    internal Cursor(string name) => Name = name;

    public Cursor(Stream stream, BitmapType type)
    {
        using var data = new MemoryStream();
        stream.CopyTo(data);
        Data = data.ToArray();
    }

    public string? Name { get; }

    public byte[]? Data { get; }
}
