using System.Collections.Generic;
using System.Linq;
using Veldevik.Common;
using Veldevik.Drawing;
using MitaVo;
using Veldevik.Syntax;
using Veldevik.Editor.TextSource.MitaVo;
using Veldevik.Syntax.CodeCompletion;
using Veldevik.Syntax.Lexer;
using VU = Veldevik.Editor.MitaVo.VsControlsTheme;

namespace Veldevik.Editor.MitaVo
{
    /// <summary>
    /// Represents default implementation of the <see cref="IVisualTheme"/> interface.
    /// </summary>
    public class VisualTheme : IVisualTheme
    {
        /// <summary>
        /// One shared font for the whole process, created lazily by the DefaultFont getter and used
        /// by every theme whose own font field is null.
        /// </summary>
        private static Font defaultFont;

        /// <summary>
        /// Owned collection that is never replaced: the LexStyles setter, Assign and LoadFromEdit
        /// all change its contents, and the indexer and nested painters read from it.
        /// </summary>
        private readonly ILexStyles lexStyles = new LexStyles(null);

        /// <summary>
        /// Owned collection of line styles; like the lex styles it is filled by copying and never
        /// swapped for the caller's collection.
        /// </summary>
        private readonly IEditLineStyles lineStyles = new EditLineStyles();

        private bool readOnly;

        /// <summary>
        /// Null means "no font of its own", in which case the Font getter reports DefaultFont;
        /// Dispose releases only this field, never the shared default.
        /// </summary>
        private Font font;

        /// <summary>
        /// Starts as an empty string rather than null, so a theme built with the parameterless
        /// constructor still reports a non-null Name.
        /// </summary>
        private string name = string.Empty;

        /// <summary>
        /// Initializes a new instance of the <see cref="VisualTheme"/> class.
        /// </summary>
        public VisualTheme()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="VisualTheme"/> class.
        /// </summary>
        /// <param name="name">The name of the visual theme.</param>
        /// <param name="readOnly">Flag indicating whether edit control
        /// should be read-only.</param>
        /// <param name="font">Font to use.</param>
        /// <param name="lexStyles">The lexer styles.</param>
        public VisualTheme(string name, bool readOnly, Font font, ILexStyles lexStyles)
        {
            // The fields are written directly, so OnNameChanged, OnReadonlyChanged and
            // OnFontChanged do not fire during construction; the styles go through the LexStyles
            // setter, which copies each style into the theme's own collection.
            this.name = name;
            this.readOnly = readOnly;
            this.font = font;
            LexStyles = lexStyles;
        }

        /// <summary>
        /// Gets or sets default font.
        /// </summary>
        public static Font DefaultFont
        {
            get
            {
                // The first read builds a 10-point regular font from the generic monospace family
                // name; later reads return that same instance until the setter replaces it.
                defaultFont ??= new Font(FontFamily.GenericMonospace.Name, 10f, FontStyle.Regular);
                return defaultFont;
            }

            set
            {
                // Assigning the instance already held is a no-op; any other value disposes the
                // previous default first, so code must not keep using an old default font after
                // replacing it.
                if (value == defaultFont)
                    return;
                defaultFont?.Dispose();
                defaultFont = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of this theme.
        /// </summary>
        public virtual string Name
        {
            get => name;

            set
            {
                // OnNameChanged runs only when the new name differs by value from the current one,
                // so setting the same name twice raises it once.
                if (name != value)
                {
                    name = value;
                    OnNameChanged();
                }
            }
        }

        /// <inheritdoc/>
        public VisualThemeImagesColor ImagesColor { get; set; }

        /// <summary>
        /// Gets or sets a flag indicating whether edit control should be read-only.
        /// </summary>
        public virtual bool ReadOnly
        {
            get => readOnly;

            set
            {
                // OnReadonlyChanged fires only on a real change of the flag.
                if (readOnly != value)
                {
                    readOnly = value;
                    OnReadonlyChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the default font for the control.
        /// </summary>
        public virtual Font Font
        {
            // A theme without a font of its own reports the shared DefaultFont, so replacing
            // DefaultFont changes what such themes return here.
            get => font ?? DefaultFont;

            set
            {
                // The comparison is against the field, not the getter, so assigning DefaultFont to
                // a theme whose field is null still counts as a change and fires OnFontChanged.
                if (font != value)
                {
                    font = value;
                    OnFontChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the set of styles for this visual theme.
        /// </summary>
        public virtual ILexStyles LexStyles
        {
            get => lexStyles;

            set
            {
                // BeginUpdate/EndUpdate bracket the clear and the refill as one update. The
                // finally keeps EndUpdate paired even when Assign throws or value is null. In
                // either case the collection has already been cleared and stays empty or partly
                // filled. Setting the theme's own collection changes nothing.
                if (value == lexStyles)
                    return;
                lexStyles.BeginUpdate();
                try
                {
                    lexStyles.Clear();
                    foreach (ILexStyle style in value)
                    {
                        // Each incoming style is copied into a fresh LexStyle, so later changes to
                        // the caller's collection do not reach this theme.
                        ILexStyle newStyle = new LexStyle(null);
                        newStyle.Assign(style);
                        lexStyles.Add(newStyle);
                    }
                }
                finally
                {
                    lexStyles.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Gets or sets the set of line styles for this visual theme.
        /// </summary>
        public virtual IEditLineStyles LineStyles
        {
            get => lineStyles;

            set
            {
                // Same clear-and-copy as the LexStyles setter, but with no update bracketing;
                // assigning the theme's own collection returns early because clearing it first
                // would leave nothing to copy.
                if (value == lineStyles)
                    return;
                lineStyles.Clear();
                foreach (IEditLineStyle style in value)
                {
                    // A new EditLineStyle per entry keeps this theme's line styles separate from
                    // the source collection's objects.
                    IEditLineStyle newStyle = new EditLineStyle();
                    newStyle.Assign(style);
                    lineStyles.Add(newStyle);
                }
            }
        }

        /// <summary>
        /// Gets the style indexed by <paramref name="name"/> value.
        /// </summary>
        public ILexStyle this[string name] => lexStyles.FindLexStyle(name);

        /// <inheritdoc />
        public void Dispose()
        {
            // Releases only this theme's own font; the static DefaultFont stays alive for other
            // themes.
            Dispose(true);
        }

        /// <summary>
        /// Copies all information of <paramref name="source"/> instance of <see cref="VisualTheme"/>
        /// to this instance.
        /// </summary>
        /// <param name="source">The source instance from which to copy properties.</param>
        public void Assign(IVisualTheme source)
        {
            // Both collections are emptied through the properties and refilled with copies of the
            // source's styles; if source is this theme, the clears leave nothing to copy and it
            // ends up with no styles.
            LexStyles.Clear();
            LineStyles.Clear();
            foreach (ILexStyle style in source.LexStyles)
            {
                LexStyle newStyle = new LexStyle();
                newStyle.Assign(style);
                LexStyles.Add(newStyle);
            }

            foreach (IEditLineStyle style in source.LineStyles)
            {
                EditLineStyle newStyle = new EditLineStyle();
                newStyle.Assign(style);
                LineStyles.Add(newStyle);
            }

            // source.Font falls back to DefaultFont, so a source with no font of its own still
            // gives this theme an explicit clone; the assignment goes through the setter and may
            // fire OnFontChanged.
            Font = source.Font.Clone();
            // Name and ReadOnly are copied into the fields directly, so unlike Font they do not
            // fire their change hooks.
            name = source.Name;
            readOnly = source.ReadOnly;
            ImagesColor = source.ImagesColor;
        }

        /// <inheritdoc/>
        public void ApplyToCodeCompletionBox(ICodeCompletionBox codeCompletionBox)
        {
        }

        /// <inheritdoc/>
        public void ApplyToCodeCompletionButton(ICodeCompletionButton codeCompletionButton)
        {
            // A null button is ignored rather than rejected.
            if (codeCompletionButton is null)
                return;

            // The symbols foreground is applied whenever that style exists, even if its color is
            // Color.Empty, while the back and arrow colors below are skipped when empty so the
            // control keeps its own defaults.
            if (this[VisualThemeConsts.SymbolsInternalName] is not null)
            {
                codeCompletionButton.PopupControl.ForeColor = this[VisualThemeConsts.SymbolsInternalName].ForeColor;
            }

            if (this[VisualThemeConsts.CodeCompletionBoxColorInternalName] is not null
                && this[VisualThemeConsts.CodeCompletionBoxColorInternalName].BackColor != Color.Empty)
            {
                // Uses the same code-completion-box style as the themed box painter's
                // BackgroundColor and as LoadFromEdit, which reads this back color from the edit's
                // completion box.
                codeCompletionButton.PopupControl.BackColor = this[VisualThemeConsts.CodeCompletionBoxColorInternalName].BackColor;
            }

            if (this[VisualThemeConsts.CodeCompletionArrowColorInternalName] is not null
                && this[VisualThemeConsts.CodeCompletionArrowColorInternalName].BackColor != Color.Empty)
            {
                // The arrow color is set only when the popup control implements ICompletionButton;
                // other popup controls keep their arrow color.
                if (codeCompletionButton.PopupControl is ICompletionButton b)
                    b.ArrowColor = this[VisualThemeConsts.CodeCompletionArrowColorInternalName].BackColor;
            }
        }

        /// <inheritdoc/>
        public void ApplyToCodeCompletionHint(ICodeCompletionHint codeCompletionHint)
        {
            // A null hint is ignored.
            if (codeCompletionHint is null)
                return;

            if (this[VisualThemeConsts.SymbolsInternalName] is not null)
            {
                // As with the button, the symbols fore color is copied even when it is
                // Color.Empty; only the back and arrow colors are guarded against empty.
                codeCompletionHint.ForeColor = this[VisualThemeConsts.SymbolsInternalName].ForeColor;
            }

            if (this[VisualThemeConsts.CodeCompletionHintColorInternalName] is not null
                && this[VisualThemeConsts.CodeCompletionHintColorInternalName].BackColor != Color.Empty)
            {
                codeCompletionHint.BackColor = this[VisualThemeConsts.CodeCompletionHintColorInternalName].BackColor;
            }

            if (this[VisualThemeConsts.CodeCompletionArrowColorInternalName] is not null
                && this[VisualThemeConsts.CodeCompletionArrowColorInternalName].BackColor != Color.Empty)
            {
                // Unlike the button, the arrow color here needs the popup control to be a
                // CompletionHint instance, not just an interface.
                if (codeCompletionHint.PopupControl is CompletionHint b)
                    b.ArrowColor = this[VisualThemeConsts.CodeCompletionArrowColorInternalName].BackColor;
            }
        }

        /// <inheritdoc/>
        public void ApplyToScrollBar(ScrollBar scrollBar)
        {
        }

        /// <inheritdoc/>
        public void ApplyToSearchDialog(ISearchDialog searchDialog)
        {
        }

        /// <inheritdoc/>
        public virtual void ApplyLexStylesToEdit(ISyntaxEdit edit)
        {
            // Merges only the lexer styles; GetLexStyles returns null when the edit's source has
            // no lexer, and CopyStyles then does nothing.
            CopyStyles(LexStyles, GetLexStyles(edit));
        }

        /// <inheritdoc/>
        public virtual void ApplyToEdit(ISyntaxEdit edit)
        {
            // Styles are merged before the individual colors are set; a style this theme lacks
            // leaves the matching edit property untouched.
            CopyStyles(LexStyles, GetLexStyles(edit));
            CopyLineStyles(LineStyles, edit.LineStyles);

            if (this[VisualThemeConsts.SymbolsInternalName] is not null)
            {
                edit.ForeColor = this[VisualThemeConsts.SymbolsInternalName].ForeColor;
                // When the symbols color equals AbstractControl.DefaultForeColor the edit stores
                // Color.Empty instead, so it ends up with no explicit fore color rather than one
                // pinned to the default value.
                if (edit.ForeColor == AbstractControl.DefaultForeColor)
                {
                    edit.ForeColor = Color.Empty;
                }
            }

            if (this[VisualThemeConsts.MisspelledWordsInternalName] is not null)
            {
                // The misspelled-words style supplies only a fore color; its back color is not
                // used.
                edit.Spelling.SpellColor =
                    this[VisualThemeConsts.MisspelledWordsInternalName].ForeColor;
            }

            if (this[VisualThemeConsts.HyperTextInternalName] is not null)
            {
                edit.HyperText.UrlColor = this[VisualThemeConsts.HyperTextInternalName].ForeColor;
                // The lexer font style is converted with ToFontStyle; LoadFromEdit turns the edit
                // value back with ToLexFontStyle.
                edit.HyperText.UrlStyle = this[VisualThemeConsts.HyperTextInternalName].FontStyle.ToFontStyle();
            }

            if (this[VisualThemeConsts.GuideLinePenColorInternalName] is not null)
            {
                edit.SyntaxPaint.GuideLinesForeColor =
                    this[VisualThemeConsts.GuideLinePenColorInternalName].ForeColor;
            }

            if (this[VisualThemeConsts.LineNumbersInternalName] is not null)
            {
                edit.Gutter.LineNumbersForeColor =
                    this[VisualThemeConsts.LineNumbersInternalName].ForeColor;
            }

            if (this[VisualThemeConsts.WindowColorInternalName] is not null)
            {
                // The window color drives the line-number background here without an empty check,
                // while the edit back color below is set from the same style only when it is not
                // Color.Empty.
                edit.Gutter.LineNumbersBackColor =
                    this[VisualThemeConsts.WindowColorInternalName].BackColor;
            }

            if (this[VisualThemeConsts.GutterPenColorInternalName] is not null)
            {
                // One style feeds both gutter colors: its BackColor becomes the brush color and
                // its ForeColor the pen color.
                edit.Gutter.BrushColor = this[VisualThemeConsts.GutterPenColorInternalName].BackColor;
                edit.Gutter.PenColor = this[VisualThemeConsts.GutterPenColorInternalName].ForeColor;
            }

            if (this[VisualThemeConsts.WhiteSpaceInternalName] is not null)
            {
                edit.WhiteSpace.SymbolColor = this[VisualThemeConsts.WhiteSpaceInternalName].ForeColor;
            }

            if (this[VisualThemeConsts.LineModificatorChangedInternalName] is not null)
            {
                edit.Gutter.LineModificatorChangedColor =
                    this[VisualThemeConsts.LineModificatorChangedInternalName].ForeColor;
            }

            if (this[VisualThemeConsts.LineModificatorSavedInternalName] is not null)
            {
                edit.Gutter.LineModificatorSavedColor =
                    this[VisualThemeConsts.LineModificatorSavedInternalName].ForeColor;
            }

            if (this[VisualThemeConsts.LineSeparatorInternalName] is not null)
            {
                edit.LineSeparator.LineColor = this[VisualThemeConsts.LineSeparatorInternalName].ForeColor;
            }

            if (this[VisualThemeConsts.LineSeparatorBackColorInternalName] is not null)
            {
                // The separator's line color and highlight back color come from two different
                // styles, one per key.
                edit.LineSeparator.HighlightBackColor =
                    this[VisualThemeConsts.LineSeparatorBackColorInternalName].BackColor;
            }

            if (this[VisualThemeConsts.WindowColorInternalName] is not null
                && this[VisualThemeConsts.WindowColorInternalName].BackColor != Color.Empty)
            {
                // The window back color also becomes the gutter outline image background, so both
                // areas match the editor surface.
                edit.BackColor = this[VisualThemeConsts.WindowColorInternalName].BackColor;
                edit.Gutter.OutlineImageBackColor = this[VisualThemeConsts.WindowColorInternalName].BackColor;
            }

            if (this[VisualThemeConsts.HighlightOutlineAreaColorInternalName] is not null
                && this[VisualThemeConsts.HighlightOutlineAreaColorInternalName].BackColor != Color.Empty)
            {
                edit.Gutter.HighlightOutlineAreaColor = this[VisualThemeConsts.HighlightOutlineAreaColorInternalName].BackColor;
            }

            if (this[VisualThemeConsts.HighlightBlockAreaColorInternalName] is not null
                && this[VisualThemeConsts.HighlightBlockAreaColorInternalName].BackColor != Color.Empty)
            {
                edit.Gutter.HighlightBlockAreaColor = this[VisualThemeConsts.HighlightBlockAreaColorInternalName].BackColor;
            }

            // Brace colors are taken from the theme only when the edit opts in through
            // UseThemeBracesColors; otherwise the edit keeps its own.
            if (edit.Braces.UseThemeBracesColors && this[VisualThemeConsts.BraceMatchingInternalName] is not null)
            {
                edit.Braces.ForeColor =
                    this[VisualThemeConsts.BraceMatchingInternalName].ForeColor;
                edit.Braces.BackColor =
                    this[VisualThemeConsts.BraceMatchingInternalName].BackColor;
            }

            if (this[VisualThemeConsts.CodeOutlinePenColorInternalName] is not null)
            {
                edit.Outlining.OutlineColor =
                    this[VisualThemeConsts.CodeOutlinePenColorInternalName].ForeColor;
            }

            if (this[VisualThemeConsts.CollapsedLineColorInternalName] is not null)
            {
                edit.Outlining.CollapsedLineColor =
                    this[VisualThemeConsts.CollapsedLineColorInternalName].BackColor;
            }

            if (this[VisualThemeConsts.ActiveSelectionInternalName] is not null)
            {
                edit.Selection.ForeColor =
                    this[VisualThemeConsts.ActiveSelectionInternalName].ForeColor;
                edit.Selection.BackColor =
                    this[VisualThemeConsts.ActiveSelectionInternalName].BackColor;
            }

            // The selected-words key comes from StringConsts rather than VisualThemeConsts, and
            // only its back color is used.
            if (this[StringConsts.SelectedWordsInternalName] is not null)
            {
                edit.Selection.SelectedWordsBackColor =
                    this[StringConsts.SelectedWordsInternalName].BackColor;
            }

            if (this[VisualThemeConsts.ReadOnlyBackColorInternalName] is not null)
            {
                edit.SyntaxPaint.ReadonlyBackColor =
                    this[VisualThemeConsts.ReadOnlyBackColorInternalName].BackColor;
            }

            // The inactive selection takes both colors from one style, like the active selection
            // above.
            if (this[VisualThemeConsts.InactiveSelectionInternalName] is not null)
            {
                edit.Selection.InActiveForeColor =
                    this[VisualThemeConsts.InactiveSelectionInternalName].ForeColor;
                edit.Selection.InActiveBackColor =
                    this[VisualThemeConsts.InactiveSelectionInternalName].BackColor;
            }

            // The minimap colors are set even though the minimap is hidden further down, so they
            // are in place if it is shown later.
            if (this[VisualThemeConsts.MinimapBackgroundInternalName] is not null)
            {
                edit.Minimap.BackgroundColor = this[VisualThemeConsts.MinimapBackgroundInternalName].BackColor;
            }

            if (this[VisualThemeConsts.MinimapCurrentFrameInternalName] is not null)
            {
                edit.Minimap.CurrentFrameColor = this[VisualThemeConsts.MinimapCurrentFrameInternalName].BackColor;
            }

            if (this[VisualThemeConsts.MinimapCurrentFrameBorderInternalName] is not null)
            {
                edit.Minimap.CurrentFrameBorderColor =
                    this[VisualThemeConsts.MinimapCurrentFrameBorderInternalName].BackColor;
            }

            if (this[VisualThemeConsts.MinimapBorderInternalName] is not null)
            {
                edit.Minimap.BorderColor = this[VisualThemeConsts.MinimapBorderInternalName].BackColor;
            }

            if (this[VisualThemeConsts.MinimapDragBorderInternalName] is not null)
            {
                edit.Minimap.DragBorderColor = this[VisualThemeConsts.MinimapDragBorderInternalName].BackColor;
            }

            // Runs after all color assignments, so overrides of these hooks see the edit with the
            // theme's colors already applied.
            ApplyToScrollingButtons(edit);
            ApplyToSearchDialog(edit.SearchDialog);

            // Both outline image indices are set to -1 on every apply, whatever values the edit
            // had before.
            edit.Outlining.OutlineCollapsedImageIndex = -1;
            edit.Outlining.OutlineExpandedImageIndex = -1;
            // The option flags are changed with mask operations, so other outline options the edit
            // already had keep their values; only these six bits are forced off or on.
            edit.Outlining.OutlineOptions &= ~(OutlineOptions.DrawOutlineTip |
                                               OutlineOptions.Arrows | OutlineOptions.DrawCollapsedRegionLine);
            edit.Outlining.OutlineOptions |= OutlineOptions.DrawLines | OutlineOptions.HighlightOnMove |
                                             OutlineOptions.DrawButtonsBorder;

            // The highlight-bounds flag is added, never removed, and only when the edit opts into
            // theme brace options.
            if (edit.Braces.UseThemeBracesOptions)
            {
                edit.Braces.BracesOptions |= Editor.TextSource.MitaVo.BracesOptions.HighlightBounds;
            }

            // The minimap is hidden and its options reset to EditConsts.DefaultMinimapOptions on
            // every apply, discarding any earlier minimap settings on the edit.
            edit.Minimap.Visible = false;
            edit.Minimap.Options = EditConsts.DefaultMinimapOptions;
            // Only the current-line margin color bit is cleared; the other separator options stay
            // as they were.
            edit.LineSeparator.Options &= ~SeparatorOptions.CurrentLineMarginColor;
            // A dark image theme makes the gutter load images with a "_Dark" suffix; every other
            // ImagesColor value uses no suffix.
            edit.Gutter.ImagesResourceNameSuffix = ImagesColor == VisualThemeImagesColor.DarkTheme
                ? "_Dark"
                : string.Empty;
            edit.SyntaxPaint.GuideLinesDashedStyle = EditConsts.DefaultGuideLinesDashedStyle;
            // The as cast gives null when the lexer is not an ISyntaxParser, and ApplyToParser
            // accepts that null.
            ISyntaxParser parser = edit.Lexer as ISyntaxParser;
            ApplyToParser(parser);
        }

        /// <inheritdoc />
        public virtual void ApplyToParser(ISyntaxParser parser)
        {
            // A null parser or a parser without a completion repository leaves nothing to change.
            ICodeCompletionRepository repository = parser?.CompletionRepository;
            if (repository is not null)
            {
                // Uses the same suffix rule as the gutter images, so completion list images follow
                // the theme's light or dark setting.
                repository.ImagesResourceNameSuffix = ImagesColor == VisualThemeImagesColor.DarkTheme
                    ? "_Dark"
                    : string.Empty;
            }
        }

        /// <summary>
        /// Takes values from an edit control.
        /// </summary>
        /// <param name="edit">The <see cref="ISyntaxEdit"/>.</param>
        public void LoadFromEdit(ISyntaxEdit edit)
        {
            // Overwrites colors only in styles this theme already holds; a missing style is
            // skipped and no new style is created, so a theme with no styles reads nothing back.
            if (this[VisualThemeConsts.WindowColorInternalName] is not null)
            {
                // This style's back color is read from the edit background, which ApplyToEdit
                // writes from it only when it is not Color.Empty.
                this[VisualThemeConsts.WindowColorInternalName].BackColor = edit.BackColor;
            }

            if (this[VisualThemeConsts.HighlightOutlineAreaColorInternalName] is not null)
            {
                this[VisualThemeConsts.HighlightOutlineAreaColorInternalName].BackColor = edit.Gutter.HighlightOutlineAreaColor;
            }

            if (this[VisualThemeConsts.HighlightBlockAreaColorInternalName] is not null)
            {
                this[VisualThemeConsts.HighlightBlockAreaColorInternalName].BackColor = edit.Gutter.HighlightBlockAreaColor;
            }

            if (this[VisualThemeConsts.CodeCompletionBoxColorInternalName] is not null)
            {
                // The completion box and hint colors read here are the ones
                // ApplyToCodeCompletionButton and ApplyToCodeCompletionHint write, not values set
                // by ApplyToEdit.
                this[VisualThemeConsts.CodeCompletionBoxColorInternalName].BackColor =
                    edit.CodeCompletionBox.PopupControl.BackColor;
            }

            if (this[VisualThemeConsts.CodeCompletionHintColorInternalName] is not null)
            {
                this[VisualThemeConsts.CodeCompletionHintColorInternalName].BackColor =
                    edit.CodeCompletionHint.BackColor;
            }

            if (this[VisualThemeConsts.MisspelledWordsInternalName] is not null)
            {
                this[VisualThemeConsts.MisspelledWordsInternalName].ForeColor = edit.Spelling.SpellColor;
            }

            if (this[VisualThemeConsts.HyperTextInternalName] is not null)
            {
                this[VisualThemeConsts.HyperTextInternalName].ForeColor = edit.HyperText.UrlColor;
                // The edit's URL style is converted back to a lexer font style with
                // ToLexFontStyle.
                this[VisualThemeConsts.HyperTextInternalName].FontStyle = edit.HyperText.UrlStyle
                    .ToLexFontStyle();
            }

            if (this[VisualThemeConsts.LineNumbersInternalName] is not null)
            {
                this[VisualThemeConsts.LineNumbersInternalName].ForeColor = edit.Gutter.LineNumbersForeColor;
                // Reads back both line-number colors, though ApplyToEdit writes only the fore
                // color from this style and takes the line-number back color from the window
                // style.
                this[VisualThemeConsts.LineNumbersInternalName].BackColor = edit.Gutter.LineNumbersBackColor;
            }

            if (this[VisualThemeConsts.GutterPenColorInternalName] is not null)
            {
                this[VisualThemeConsts.GutterPenColorInternalName].BackColor = edit.Gutter.BrushColor;
                this[VisualThemeConsts.GutterPenColorInternalName].ForeColor = edit.Gutter.PenColor;
            }

            if (this[VisualThemeConsts.WhiteSpaceInternalName] is not null)
            {
                this[VisualThemeConsts.WhiteSpaceInternalName].ForeColor = edit.WhiteSpace.SymbolColor;
            }

            if (this[VisualThemeConsts.LineModificatorChangedInternalName] is not null)
            {
                this[VisualThemeConsts.LineModificatorChangedInternalName].ForeColor =
                    edit.Gutter.LineModificatorChangedColor;
            }

            if (this[VisualThemeConsts.LineModificatorSavedInternalName] is not null)
            {
                this[VisualThemeConsts.LineModificatorSavedInternalName].ForeColor =
                    edit.Gutter.LineModificatorSavedColor;
            }

            if (this[VisualThemeConsts.LineSeparatorInternalName] is not null)
            {
                this[VisualThemeConsts.LineSeparatorInternalName].ForeColor = edit.LineSeparator.LineColor;
            }

            if (this[VisualThemeConsts.LineSeparatorBackColorInternalName] is not null)
            {
                this[VisualThemeConsts.LineSeparatorBackColorInternalName].BackColor =
                    edit.LineSeparator.HighlightBackColor;
            }

            // Brace colors are read back whatever the edit's UseThemeBracesColors setting is.
            if (this[VisualThemeConsts.BraceMatchingInternalName] is not null)
            {
                this[VisualThemeConsts.BraceMatchingInternalName].ForeColor = edit.Braces.ForeColor;
                this[VisualThemeConsts.BraceMatchingInternalName].BackColor = edit.Braces.BackColor;
            }

            if (this[VisualThemeConsts.GuideLinePenColorInternalName] is not null)
            {
                this[VisualThemeConsts.GuideLinePenColorInternalName].ForeColor =
                    edit.SyntaxPaint.GuideLinesForeColor;
            }

            if (this[VisualThemeConsts.CodeOutlinePenColorInternalName] is not null)
            {
                this[VisualThemeConsts.CodeOutlinePenColorInternalName].ForeColor =
                    edit.Outlining.OutlineColor;
            }

            if (this[VisualThemeConsts.CollapsedLineColorInternalName] is not null)
            {
                this[VisualThemeConsts.CollapsedLineColorInternalName].BackColor =
                    edit.Outlining.CollapsedLineColor;
            }

            if (this[VisualThemeConsts.ActiveSelectionInternalName] is not null)
            {
                this[VisualThemeConsts.ActiveSelectionInternalName].ForeColor =
                    edit.Selection.ForeColor;
                this[VisualThemeConsts.ActiveSelectionInternalName].BackColor =
                    edit.Selection.BackColor;
            }

            // Like ApplyToEdit, this uses the StringConsts key and only the back color.
            if (this[StringConsts.SelectedWordsInternalName] is not null)
            {
                this[StringConsts.SelectedWordsInternalName].BackColor =
                    edit.Selection.SelectedWordsBackColor;
            }

            if (this[VisualThemeConsts.InactiveSelectionInternalName] is not null)
            {
                this[VisualThemeConsts.InactiveSelectionInternalName].ForeColor =
                    edit.Selection.InActiveForeColor;
                this[VisualThemeConsts.InactiveSelectionInternalName].BackColor =
                    edit.Selection.InActiveBackColor;
            }

            if (this[VisualThemeConsts.ReadOnlyBackColorInternalName] is not null)
            {
                this[VisualThemeConsts.ReadOnlyBackColorInternalName].BackColor =
                    edit.SyntaxPaint.ReadonlyBackColor;
            }
        }

        /// <inheritdoc/>
        public void ApplyToSplitButton(IScrollingButton button)
        {
        }

        /// <inheritdoc/>
        public void ApplyToScrollingButton(IScrollingButton button)
        {
        }

        /// <summary>
        /// Occurs when <see cref="Name"/> is changed.
        /// </summary>
        protected virtual void OnNameChanged()
        {
        }

        /// <summary>
        /// Occurs when <see cref="ReadOnly"/> is changed.
        /// </summary>
        protected virtual void OnReadonlyChanged()
        {
        }

        /// <summary>
        /// Occurs when <see cref="Font"/> is changed.
        /// </summary>
        protected virtual void OnFontChanged()
        {
        }

        /// <summary>
        /// Occurs when <see cref="LexStyles"/> is changed.
        /// </summary>
        protected virtual void OnLexStylesChanged()
        {
        }

        /// <summary>
        /// This method is called when color is set to a corresponding lexer style.
        /// </summary>
        /// <param name="style">The style.</param>
        /// <remarks>
        /// This method allows you to adjust lexer style color after it is set in
        /// <see cref="ApplyLexStylesToEdit"/>. If you don't need to change it, just don't
        /// override this method.
        /// </remarks>
        protected virtual void AdjustStyleColor(ILexStyle style)
        {
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">If <see langword="true"/>, disposes all managed and unmanaged resources;
        /// otherwise disposes only unmanaged resources.</param>
        protected virtual void Dispose(bool disposing)
        {
            // Disposes only a font this theme holds itself; setting the field to null makes a
            // second call do nothing and makes the Font getter fall back to DefaultFont.
            if (disposing && font != null)
            {
                font.Dispose();
                font = null;
            }
        }

        /// <summary>
        /// Merges by name into the target: a target entry with a matching name, ignoring case, is
        /// updated in place, an unmatched source style is copied and appended, and target entries
        /// with no source match stay as they were. For example, target [Bookmark] with source
        /// [bookmark, Error] becomes [Bookmark updated, Error].
        /// </summary>
        private void CopyLineStyles(IEditLineStyles fromStyles, IEditLineStyles toStyles)
        {
            if (fromStyles != null && toStyles != null)
            {
                // New copies are collected and appended after the loop, so the target is not
                // changed while it is being searched; two unmatched source styles with the same
                // name are therefore both appended.
                List<IEditLineStyle> added = new List<IEditLineStyle>();
                foreach (IEditLineStyle style in fromStyles)
                {
                    int lineStyleIndex = GetLineStyleByName(toStyles, style.Name);
                    if (lineStyleIndex >= 0)
                    {
                        toStyles[lineStyleIndex].Assign(style);
                    }
                    else
                    {
                        IEditLineStyle newStyle = new EditLineStyle();
                        newStyle.Assign(style);
                        added.Add(newStyle);
                    }
                }

                foreach (IEditLineStyle style in added)
                {
                    toStyles.Add(style);
                }
            }
        }

        /// <summary>
        /// Defers to the collection's FindLexStyle and returns whatever it returns, including null
        /// for no match.
        /// </summary>
        private ILexStyle GetStyleByName(ILexStyles styles, string name)
        {
            return styles.FindLexStyle(name);
        }

        /// <summary>
        /// Linear search comparing names with ignoreCase set to true; returns the first matching
        /// index, or -1 when nothing matches or the collection is empty.
        /// </summary>
        private int GetLineStyleByName(IEditLineStyles styles, string name)
        {
            for (int i = 0; i < styles.Count; i++)
            {
                if (string.Compare(styles[i].Name, name, true) == 0)
                    return i;
            }

            return -1;
        }

        /// <summary>
        /// Same merge as CopyLineStyles, with lookup through FindLexStyle, and afterwards gives
        /// AdjustStyleColor a chance at the target styles this theme did not supply.
        /// </summary>
        private void CopyStyles(ILexStyles fromStyles, ILexStyles toStyles)
        {
            if (fromStyles != null && toStyles != null)
            {
                // Appending after the loop keeps the target unchanged while GetStyleByName
                // searches it.
                List<ILexStyle> added = new List<ILexStyle>();
                foreach (ILexStyle style in fromStyles)
                {
                    ILexStyle toStyle = GetStyleByName(toStyles, style.Name);
                    if (toStyle != null)
                    {
                        toStyle.Assign(style);
                    }
                    else
                    {
                        ILexStyle newStyle = new LexStyle();
                        newStyle.Assign(style);
                        added.Add(newStyle);
                    }
                }

                foreach (ILexStyle style in added)
                {
                    toStyles.Add(style);
                }

                // Picks target styles whose name equals no source name with an exact == check, and
                // takes a ToList snapshot before the callbacks run. For example, a target of
                // Comment, Keyword and Xml merged with a theme holding Comment and Keyword calls
                // AdjustStyleColor only for Xml.
                foreach (ILexStyle style in toStyles.Where(x => !fromStyles.Any(y => y.Name == x.Name)).ToList())
                {
                    AdjustStyleColor(style);
                }
            }
        }

        /// <summary>
        /// A null source gives a null cast and the null-conditional ends in null, so no lexer
        /// yields null; a source that is not an ITextParsing makes the explicit cast throw instead.
        /// </summary>
        private ILexStyles GetLexStyles(ISyntaxEdit edit)
        {
            if (((ITextParsing)edit.Source)?.Lexer == null)
                return null;
            // Returns the collection held by the lexer's scheme, which CopyStyles then modifies
            // directly.
            return ((ITextParsing)edit.Source).Lexer.Scheme.Styles;
        }

        private void ApplyToScrollingButtons(ISyntaxEdit edit)
        {
        }

        /// <summary>
        /// Represents default code completion box theme.
        /// </summary>
        public class ThemedCodeCompletionBoxPainter : CodeCompletionBoxPainter
        {
            /// <summary>
            /// Only a reference to the theme is kept; each color property reads the theme's current
            /// style, so theme changes show up on the next read without a new painter.
            /// </summary>
            private readonly VisualTheme theme;

            /// <summary>
            /// Initializes a new instance of the <see cref="ThemedCodeCompletionBoxPainter"/> class.
            /// </summary>
            public ThemedCodeCompletionBoxPainter(VisualTheme theme)
            {
                this.theme = theme;
            }

            /// <summary>
            /// Gets the color of a filter button background when it is not hovered and not pressed.
            /// </summary>
            protected override int CategoryFilterToolbarBackgroundColor
                => GetColor(VisualThemeConsts.CodeCompletionBoxCategoryFilterToolbarBackgroundColorInternalName);

            /// <summary>
            /// Gets color border color.
            /// </summary>
            protected override int BorderColor => GetColor(VisualThemeConsts.CodeCompletionBoxBorderColorInternalName);

            /// <summary>
            /// Gets the color of focus rectangle around an item.
            /// </summary>
            protected override int ItemFocusRectangleColor
                => GetColor(VisualThemeConsts.CodeCompletionBoxItemFocusRectangleColorInternalName);

            /// <summary>
            /// Gets the color of a filter button when it is hovered by a cursor.
            /// </summary>
            protected override int CategoryFilterButtonHoveredColor
                => GetColor(VisualThemeConsts.CodeCompletionBoxCategoryFilterButtonHoveredColorInternalName);

            /// <summary>
            /// Gets the color of a filter button when it is pressed.
            /// </summary>
            protected override int CategoryFilterButtonPressedColor
                => GetColor(VisualThemeConsts.CodeCompletionBoxCategoryFilterButtonPressedColorInternalName);

            /// <summary>
            /// Gets the background color of the box.
            /// </summary>
            protected override int BackgroundColor => GetBackColor(VisualThemeConsts.CodeCompletionBoxColorInternalName);

            /// <summary>
            /// Gets the color of the message when no suggestions are available.
            /// </summary>
            protected override int NoSuggestionsTextColor
                => GetColor(VisualThemeConsts.CodeCompletionBoxNoSuggestionsTextColorInternalName);

            /// <summary>
            /// Returns the style's fore color as ARGB, so every property using it takes its color
            /// from the style's ForeColor; a missing style yields Color.Empty's ARGB value.
            /// </summary>
            private int GetColor(string name)
            {
                if (theme[name] is not null)
                {
                    return theme[name].ForeColor.ToArgb();
                }

                return Color.Empty.ToArgb();
            }

            /// <summary>
            /// Used only for the box background, which takes the style's BackColor, the same value
            /// ApplyToCodeCompletionButton gives the popup control.
            /// </summary>
            private int GetBackColor(string name)
            {
                if (theme[name] is not null)
                {
                    return theme[name].BackColor.ToArgb();
                }

                return Color.Empty.ToArgb();
            }
        }

        /// <summary>
        /// Represents controls painter which takes its colors from a visual theme.
        /// </summary>
        public class ThemedVsControlsPainter : VsControlsPainter
        {
            /// <summary>
            /// Holds the theme used both for the color lookups and for the overridden Theme
            /// property.
            /// </summary>
            private readonly VisualTheme theme;

            /// <summary>
            /// Initializes a new instance of the <see cref="ThemedVsControlsPainter"/> class.
            /// </summary>
            public ThemedVsControlsPainter(VisualTheme theme)
            {
                // The theme reference is taken as given; the painter does not copy it or dispose
                // it.
                this.theme = theme;
            }

            /// <summary>
            /// Gets the theme for this instance.
            /// </summary>
            public override VisualTheme Theme => theme;

            /// <summary>
            /// Gets the light color for control background.
            /// </summary>
            protected override int ControlBackgroundColor =>
                GetColor(VisualThemeConsts.VsControlsControlBackgroundColorInternalName);

            /// <summary>
            /// Gets the fill color for hovered VsToggleButton.
            /// </summary>
            protected override int ToggleButtonHoveredColor =>
                GetColor(VisualThemeConsts.VsControlsToggleButtonHoveredColorInternalName);

            /// <summary>
            /// Gets the border color for a VsToggleButton when it is pressed.
            /// </summary>
            protected override int ToggleButtonPressedBorderColor =>
                GetColor(VisualThemeConsts.VsControlsToggleButtonPressedBorderColorInternalName);

            /// <summary>
            /// Gets the popup border color.
            /// </summary>
            protected override int PopupBorderColor =>
                GetColor(VisualThemeConsts.VsControlsPopupBorderColorInternalName);

            /// <summary>
            /// Gets the normal text color.
            /// </summary>
            protected override int ControlTextNormalColor =>
                GetColor(VisualThemeConsts.VsControlsControlTextNormalColorInternalName);

            /// <summary>
            /// Gets the background color of a button when it is hovered by a pointer.
            /// </summary>
            protected override int ButtonHoveredColor =>
                GetColor(VisualThemeConsts.VsControlsButtonHoveredColorInternalName);

            /// <summary>
            /// Gets the background color of a button when it is pressed.
            /// </summary>
            protected override int ButtonPressedColor =>
                GetColor(VisualThemeConsts.VsControlsButtonPressedColorInternalName);

            /// <summary>
            /// Gets the glyph theme color string ("Light" or "Dark").
            /// </summary>
            protected override string GlyphThemeColor => theme.ImagesColor == VisualThemeImagesColor.DarkTheme
                ? "Dark"
                : "Light";

            /// <summary>
            /// Same fore-color-to-ARGB lookup as the completion box painter, with Color.Empty's
            /// ARGB value for a missing style.
            /// </summary>
            private int GetColor(string name)
            {
                if (theme[name] is not null)
                {
                    return theme[name].ForeColor.ToArgb();
                }

                return Color.Empty.ToArgb();
            }
        }

        /// <summary>
        /// Represents search dialog painter corresponding to the source code editor's theme state.
        /// </summary>
        internal class ThemedSearchDialogPainter : PopupPanelSearchDialogPainter
        {
            private readonly VisualTheme theme;

            /// <summary>
            /// A VsControls painter created for the same theme and owned by this search dialog
            /// painter, which releases it in Dispose.
            /// </summary>
            private VsControlsPainter themePainter;

            public ThemedSearchDialogPainter(VisualTheme theme)
            {
                this.theme = theme;
                // Built eagerly so ThemePainter returns a non-null value from construction until
                // disposal.
                themePainter = new ThemedVsControlsPainter(theme);
            }

            /// <summary>
            /// Exposes the owned painter; the GetVsControlsColorFromEditor helpers read colors
            /// through this property when given a painter.
            /// </summary>
            public override VsControlsPainter ThemePainter => themePainter;

            /// <summary>
            /// Gets color for focus highlight indicator when the text box is unfocused.
            /// </summary>
            protected override int FocusHighlightIndicatorNonFocusedColor =>
                GetColor(VisualThemeConsts.PopupPanelFocusHighlightIndicatorNonFocusedColorInternalName);

            /// <summary>
            /// Gets color for focus highlight indicator when the text box is focused.
            /// </summary>
            protected override int FocusHighlightIndicatorFocusedColor =>
                GetColor(VisualThemeConsts.PopupPanelFocusHighlightIndicatorFocusedColorInternalName);

            /// <summary>
            /// Gets the resize grip color.
            /// </summary>
            protected override int ResizeGripperColor =>
                GetColor(VisualThemeConsts.PopupPanelResizeGripperColorInternalName);

            /// <summary>
            /// Gets the border color when text is not found.
            /// </summary>
            protected override int TextNotFoundBorderColor =>
                GetColor(VisualThemeConsts.PopupPanelTextNotFoundBorderColorInternalName);

            /// <summary>
            /// A dark image theme selects the "VS2017Dark" resource name; every other ImagesColor
            /// value selects "VS2017Blue".
            /// </summary>
            protected override string ThemeResourceName =>
                theme.ImagesColor == VisualThemeImagesColor.DarkTheme ? "VS2017Dark" : "VS2017Blue";

            /// <summary>
            /// Performs additional actions when disposing.
            /// </summary>
            /// <param name="disposing"> <see langword="true"/> if called by Dispose method.</param>
            protected override void Dispose(bool disposing)
            {
                // The base class is disposed first, then the owned painter; setting the field to
                // null makes a repeated Dispose skip it, after which ThemePainter returns null.
                base.Dispose(disposing);
                if (disposing && themePainter != null)
                {
                    themePainter.Dispose();
                    themePainter = null;
                }
            }

            /// <summary>
            /// Fore-color lookup matching the other nested painters, with Color.Empty's ARGB value
            /// for a missing style.
            /// </summary>
            private int GetColor(string name)
            {
                if (theme[name] is not null)
                {
                    return theme[name].ForeColor.ToArgb();
                }

                return Color.Empty.ToArgb();
            }
        }

        /// <summary>
        /// Copies the painter's brush color into the named style's fore color; the cast expects a
        /// SolidBrush and throws for any other brush kind.
        /// </summary>
        private void GetPopupPanelSearchDialogColorFromEditor(PopupPanelSearchDialogPainter painter, string name, PopupPanelSearchDialogPainterBrush brush)
        {
            if (this[name] is not null)
            {
                this[name].ForeColor = ((SolidBrush)painter.GetBrush(brush)).Color;
            }
        }

        private void GetVsControlsColorFromEditor(PopupPanelSearchDialogPainter painter, string name, VsControlsPainterBrush brush)
        {
            if (this[name] is not null)
            {
                // Falls back to the painter from VsControlsTheme, through the VU alias, when no
                // search dialog painter is given or it has no theme painter.
                VsControlsPainter tp = painter?.ThemePainter ?? VU.Painter;
                this[name].ForeColor = ((SolidBrush)tp.GetBrush(brush)).Color;
            }
        }

        private void GetVsControlsColorFromEditor(PopupPanelSearchDialogPainter painter, string name, VsControlsPainterPen pen)
        {
            if (this[name] is not null)
            {
                VsControlsPainter tp = painter?.ThemePainter ?? VU.Painter;
                // Reads the pen's color instead of a brush's, with the same fallback and the same
                // skip when the style is missing.
                this[name].ForeColor = tp.GetPen(pen).Color;
            }
        }

        private void GetVsControlsColorFromEditor(PopupPanelSearchDialogPainter painter, string name, VsControlsPainterTextStyle textStyle)
        {
            if (this[name] is not null)
            {
                VsControlsPainter tp = painter?.ThemePainter ?? VU.Painter;
                // Takes the text style's fore color, so only the fore color of the named style
                // changes.
                this[name].ForeColor = tp.GetTextStyle(textStyle).ForeColor;
            }
        }
    }
}
