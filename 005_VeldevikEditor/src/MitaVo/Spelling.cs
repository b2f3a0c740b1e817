using Veldevik.Drawing;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// How misspelled words are marked.
/// </summary>
public class Spelling
{
    public Color SpellColor { get; set; } = EditConsts.DefaultSpellForeColor;
}
