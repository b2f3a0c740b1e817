using Veldevik.Drawing;
using Veldevik.Editor.MitaVo;
using Veldevik.Syntax.Lexer;
using Xunit;
using SD = System.Drawing;
using VC = Veldevik.Editor.MitaVo.VisualThemeConsts;

namespace VeldevikEditorCompletion.Tests;

public class VisualThemeTests
{
    /// <summary>
    /// Leaving back at default means the style sets no back colour.
    /// </summary>
    private static LexStyle Style(string name, SD.Color fore, SD.Color back = default) => new() { Name = name, ForeColor = fore, BackColor = back };

    private static VisualTheme Theme(params LexStyle[] styles)
    {
        var lexStyles = new LexStyles();
        lexStyles.AddRange(styles);
        return new VisualTheme("Test", false, null!, lexStyles);
    }

    [Fact]
    public void ApplyToEditAndLoadFromEditCarryColoursAndStylesBothWays()
    {
        var edit = new SyntaxEdit { Text = "if x", Lexer = new Lexer() };
        // The lexer already has a Keyword style, which the theme must overwrite.
        edit.Lexer!.Scheme.Styles.Add(Style("Keyword", SD.Color.Blue));
        var theme = Theme(Style("Keyword", SD.Color.Orange), Style("String", SD.Color.Green),
            Style(VC.WindowColorInternalName, default, SD.Color.Black), Style(VC.LineNumbersInternalName, SD.Color.Gray),
            Style(VC.ActiveSelectionInternalName, SD.Color.White, SD.Color.Navy));
        theme.ApplyToEdit(edit);
        // Theme styles replace the lexer's styles by name.
        Assert.Equal(["Keyword Orange", "String Green"], edit.Lexer.Scheme.Styles.Take(2).Select(x => $"{x.Name} {x.ForeColor.Name}"));
        Assert.Equal(Color.FromRGB(0, 0, 0), edit.BackColor);
        // The line-number style sets no back colour, yet the gutter still ends up black.
        Assert.Equal(Color.FromRGB(0, 0, 0), edit.Gutter.LineNumbersBackColor);
        // SD.Color.Gray is 0x80 in each channel.
        Assert.Equal(Color.FromRGB(0x80, 0x80, 0x80), edit.Gutter.LineNumbersForeColor);
        Assert.Equal(Color.FromRGB(0, 0, 0x80), edit.Selection.BackColor);

        edit.BackColor = Color.FromRGB(1, 2, 3);
        edit.Gutter.LineNumbersBackColor = Color.FromRGB(4, 5, 6);
        edit.Selection.ForeColor = Color.FromRGB(7, 8, 9);
        // LoadFromEdit copies the editor's current colours back into the matching theme entries.
        theme.LoadFromEdit(edit);
        Assert.Equal(SD.Color.FromArgb(1, 2, 3), theme[VC.WindowColorInternalName].BackColor);
        Assert.Equal(SD.Color.FromArgb(4, 5, 6), theme[VC.LineNumbersInternalName].BackColor);
        Assert.Equal(SD.Color.FromArgb(7, 8, 9), theme[VC.ActiveSelectionInternalName].ForeColor);
    }
}
