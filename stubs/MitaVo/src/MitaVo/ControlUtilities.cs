// Stand-in for the MitaVo UI toolkit (headless): control helpers that load images.
using System.Buffers.Binary;
using System.Reflection;
using Veldevik.Drawing;

namespace MitaVo;

public static class ControlUtilities
{
    /// <summary>
    /// Loads a PNG resource as a bitmap of its size; a missing resource gives a blank 32 by 32 placeholder.
    /// </summary>
    public static Bitmap LoadImageFromAssembly(Assembly assembly, string name)
    {
        using var stream = assembly.GetManifestResourceStream(name);
        if (stream is null)
            return new Bitmap(32, 32, 32);
        var header = new byte[24];
        stream.ReadExactly(header);
        return new Bitmap(BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(16)), BinaryPrimitives.ReadInt32BigEndian(header.AsSpan(20)), 32);
    }
}
