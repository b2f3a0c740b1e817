using System;
using System.Collections.Generic;
using MitaVo;
using Veldevik.Common;
using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// A painter's brushes, pens, images, image lists and text styles, each made once from its
/// description and kept until the painter is disposed.
/// </summary>
public abstract class PainterResources<TBrush, TPen, TImage, TImageList, TTextStyle> : DisposableObject
    where TBrush : struct, Enum
    where TPen : struct, Enum
    where TImage : struct, Enum
    where TImageList : struct, Enum
    where TTextStyle : struct, Enum
{
    /// <summary>
    /// Each cache keeps one object per enum key for the painter's lifetime.
    /// </summary>
    private readonly Dictionary<TBrush, Brush> brushes = [];
    private readonly Dictionary<TPen, Pen> pens = [];
    private readonly Dictionary<TTextStyle, TextStyle> textStyles = [];

    /// <summary>
    /// Scales by the display factor taken as a ratio of 100, keeping the fraction. For example, if
    /// AutoScale(100) gives 150, then 10f becomes 15f.
    /// </summary>
    public static float AutoScale(float value) => value * DisplayScaling.AutoScale(100) / 100f;

    /// <summary>
    /// Integer form, rounded as DisplayScaling rounds.
    /// </summary>
    public static int AutoScale(int value) => DisplayScaling.AutoScale(value);

    /// <summary>
    /// Each side is scaled on its own.
    /// </summary>
    public static Thickness AutoScale(Thickness value) =>
        new(AutoScale(value.Left), AutoScale(value.Top), AutoScale(value.Right), AutoScale(value.Bottom));

    /// <summary>
    /// The first call creates the brush. Later calls for the same key return that same instance.
    /// </summary>
    public Brush GetBrush(TBrush type) => Get(brushes, type, t => GetBrushDescription(t).Create());

    public Pen GetPen(TPen type) => Get(pens, type, t => GetPenDescription(t).Create());

    public TextStyle GetTextStyle(TTextStyle type) => Get(textStyles, type, t => GetTextStyleDescription(t).Create());

    /// <summary>
    /// A solid brush of an 0xRRGGBB colour.
    /// </summary>
    protected static BrushDescription MakeSolidBrush(int color) => new(FromRgb(color));

    /// <summary>
    /// The width is used as given, not scaled.
    /// </summary>
    protected static PenDescription MakeSolidPen(int color, int width) => new(FromRgb(color), width);

    /// <summary>
    /// The int cast drops fractional font sizes: 9.75 becomes 9.
    /// </summary>
    protected static TextStyleDescription MakeTextStyle(Font font, int color) => new(font.FontFamily, (int)font.Size, font.Style, FromRgb(color));

    protected abstract BrushDescription GetBrushDescription(TBrush type);

    protected abstract PenDescription GetPenDescription(TPen type);

    protected abstract ImageDescription GetImageDescription(TImage type);

    protected abstract ImageListDescription GetImageListDescription(TImageList type);

    protected abstract TextStyleDescription GetTextStyleDescription(TTextStyle type);

    /// <summary>
    /// Empties the caches before the base disposal runs.
    /// </summary>
    protected override void DisposeManaged()
    {
        brushes.Clear();
        pens.Clear();
        textStyles.Clear();
        base.DisposeManaged();
    }

    /// <summary>
    /// Splits 0xRRGGBB into channels: 0x3399FF gives red 0x33, green 0x99, blue 0xFF. Bits above
    /// the low 24 are ignored.
    /// </summary>
    private static Color FromRgb(int color) => Color.FromRGB((color >> 16) & 0xFF, (color >> 8) & 0xFF, color & 0xFF);

    /// <summary>
    /// On a miss it creates the value and stores it, so create runs once per key.
    /// </summary>
    private static TValue Get<TKey, TValue>(Dictionary<TKey, TValue> cache, TKey key, Func<TKey, TValue> create)
        where TKey : notnull
    {
        if (!cache.TryGetValue(key, out var value))
            cache[key] = value = create(key);
        return value;
    }
}
