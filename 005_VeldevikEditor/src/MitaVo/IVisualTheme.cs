using System;
using MitaVo;
using Veldevik.Drawing;
using Veldevik.Syntax;
using Veldevik.Syntax.Lexer;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// A visual theme: named lexer and line styles and a font, applied to editors and their popups.
/// </summary>
public interface IVisualTheme : IDisposable
{
    string Name { get; }

    VisualThemeImagesColor ImagesColor { get; }

    bool ReadOnly { get; }

    Font Font { get; }

    ILexStyles LexStyles { get; }

    IEditLineStyles LineStyles { get; }

    /// <summary>
    /// ApplyLexStylesToEdit is the narrower call and covers only the lex styles.
    /// </summary>
    void ApplyToEdit(ISyntaxEdit edit);

    void ApplyLexStylesToEdit(ISyntaxEdit edit);

    void ApplyToParser(ISyntaxParser parser);

    void ApplyToCodeCompletionBox(ICodeCompletionBox codeCompletionBox);

    void ApplyToCodeCompletionButton(ICodeCompletionButton codeCompletionButton);

    void ApplyToCodeCompletionHint(ICodeCompletionHint codeCompletionHint);

    void ApplyToScrollBar(ScrollBar scrollBar);

    void ApplyToSearchDialog(ISearchDialog searchDialog);

    /// <summary>
    /// Split buttons and scrolling buttons both take an IScrollingButton.
    /// </summary>
    void ApplyToSplitButton(IScrollingButton button);

    void ApplyToScrollingButton(IScrollingButton button);
}
