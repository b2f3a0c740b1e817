// Stand-in for the MitaVo UI toolkit (headless): an ARGB colour with the lighter and darker shades the toolkit derives.
namespace Veldevik.Drawing;

public readonly struct Color : IEquatable<Color>
{
    private readonly int argb;
    private readonly bool isSet;

    public Color(int argb)
    {
        this.argb = argb;
        isSet = true;
    }

    public static Color Empty => default;

    public static Color Gray => FromRGB(0x80, 0x80, 0x80);

    public static Color Green => FromRGB(0, 0x80, 0);

    public static Color Blue => FromRGB(0, 0, 0xFF);

    public static Color DarkBlue => FromRGB(0, 0, 0x8B);

    public static Color Wheat => FromRGB(0xF5, 0xDE, 0xB3);

    public static Color Black => FromRGB(0, 0, 0);

    public static Color White => FromRGB(0xFF, 0xFF, 0xFF);

    public static Color LightGreen => FromRGB(0x90, 0xEE, 0x90);

    public byte A => (byte)(argb >> 24);

    public byte R => (byte)(argb >> 16);

    public byte G => (byte)(argb >> 8);

    public byte B => (byte)argb;

    public Pen AsPen => GetAsPen(1);

    public Brush AsBrush => new SolidBrush(this);

    public static Color FromArgb(int a, int r, int g, int b) => new((a << 24) | (r << 16) | (g << 8) | b);

    public static Color FromRGB(int r, int g, int b) => FromArgb(255, r, g, b);

    public static Color FromArgb(int r, int g, int b) => FromRGB(r, g, b);

    public int ToArgb() => argb;

    public Pen GetAsPen(float width, DashStyle style = DashStyle.Solid) => new(this, width) { DashStyle = style };

    /// <summary>Moves each channel a third of the way to black.</summary>
    public Color Darker() => Blend(0, 1 / 3f);

    public Color DarkerDarker() => Darker().Darker();

    /// <summary>Moves each channel a third of the way to white.</summary>
    public Color Lighter() => Blend(255, 1 / 3f);

    public Color LighterLighter() => Lighter().Lighter();

    public bool Equals(Color other) => argb == other.argb && isSet == other.isSet;

    public override bool Equals(object? obj) => obj is Color c && Equals(c);

    public override int GetHashCode() => argb;

    public static bool operator ==(Color a, Color b) => a.Equals(b);

    public static bool operator !=(Color a, Color b) => !a.Equals(b);

    /// <summary>The lexer's styles hold System.Drawing colours: they convert both ways, Empty to Empty.</summary>
    public static implicit operator Color(System.Drawing.Color c) => c.IsEmpty ? Empty : new(c.ToArgb());

    public static implicit operator System.Drawing.Color(Color c) => c.isSet ? System.Drawing.Color.FromArgb(c.argb) : System.Drawing.Color.Empty;

    public static bool operator ==(Color a, System.Drawing.Color b) => a == (Color)b;

    public static bool operator !=(Color a, System.Drawing.Color b) => a != (Color)b;

    public static bool operator ==(System.Drawing.Color a, Color b) => (Color)a == b;

    public static bool operator !=(System.Drawing.Color a, Color b) => (Color)a != b;

    private Color Blend(int to, float amount)
    {
        int Mix(byte c) => (int)MathF.Round(c + ((to - c) * amount));
        return FromArgb(A, Mix(R), Mix(G), Mix(B));
    }
}
