using Veldevik.Drawing;
using Veldevik.Drawing.Printing;
using MitaVo;
using MitaVo.Localization;
using Veldevik.Editor.TextSource.MitaVo;
using System;

namespace Veldevik.Editor.MitaVo
{
    /// <summary>
    /// Contains various constant values and default values for the editor.
    /// </summary>
    public class EditConsts
    {
        /// <summary>
        /// Gets or sets a default value of the <see cref="SyntaxEdit.FontSizeIncrement"/>
        /// property for Windows.
        /// </summary>
        /// <remarks>
        /// Default value is <c>null</c>. If you set it to other value, it may
        /// be useful to change other defaults that depend on the font size, such as
        /// <see cref="CodeCompletionFontSize"/>.
        /// </remarks>
        public static float? DefaultFontSizeIncrement { get; set; }

        /// <summary>
        /// Gets or sets default editor font.
        /// </summary>
        public static Font? DefaultFont
        {
            get
            {
                if (defaultFont is not null)
                    return defaultFont;

                float defaultSize;
                if (App.IsWindowsOS)
                {
                    float add = DefaultFontSizeIncrement
                        ?? SystemSettings.GetDefaultFontSizeIncrement();
                    defaultSize = 9 + add;
                    return defaultFont ??= new Font(
                        "Consolas", defaultSize, FontStyle.Regular);
                }

                if (DefaultFontSizeIncrement is null)
                    return AbstractControl.DefaultMonoFont;
                else
                {
                    defaultFont = AbstractControl.DefaultMonoFont
                        .WithSize(AbstractControl.DefaultMonoFont.Size
                        + DefaultFontSizeIncrement.Value);
                    return defaultFont;
                }
            }

            set
            {
                defaultFont = value;
            }
        }

        /// <summary>
        /// Gets the maximum width of the hint window in dips.
        /// </summary>
        public static float MaxHintWindowWidth
        {
            get
            {
                float result = PaperSizes.A4InDips.Width;
                if (Display.HasFactory)
                    result = Math.Min(result, Display.Primary.BoundsDip.Width * 2f / 3f);
                return result;
            }
        }

        /// <summary>
        /// Gets or sets the default average char width by default.
        /// </summary>
        public static int DefaultGutterOffset = 2;

        /// <summary>
        /// Gets or sets the default gutter width in characters.
        /// </summary>
        public static int DefaultGutterWidth = 2;

        /// <summary>
        /// Gets or sets the default width of the caret in dips.
        /// </summary>
        public static int DefaultCaretWidth = 1;

        /// <summary>
        /// Gets or sets the default maximum width of the horizontal scrollbar in chars.
        /// </summary>
        public static int DefaultHorzScrollSize = 800;

        /// <summary>
        /// Gets or sets the default amount of horizontal scroll in pixels during mouse
        /// selection outside the client area.
        /// </summary>
        public static int DefaultHorzScrollDelta = 20;

        /// <summary>
        /// Gets or sets the default number of steps for smooth scrolling.
        /// </summary>
        public static int DefaultSmoothScrollSteps = 15;

        /// <summary>
        /// Gets or sets the default delay in milliseconds for each step in smooth scrolling animation.
        /// </summary>
        public static int DefaultSmoothScrollDelay = 15;

        /// <summary>
        /// Gets or sets the default pause in milliseconds between starting the scroll timer
        /// and performing the first step of scroll in smooth scrolling animation.
        /// </summary>
        public static int DefaultSmoothScrollPause = 0;

        /// <summary>
        /// Contains default <see cref="SyntaxEdit.UserMarginLine"/> property value
        /// as ' @ '.
        /// </summary>
        public static string DefaultUserMarginText = " @ ";

        /// <summary>
        /// Gets or sets a width of the user margin.
        /// </summary>
        public static int DefaultUserMarginWidth = 12;

        /// <summary>
        /// Gets or sets a default position of the page/right markup.
        /// </summary>
        public static int DefaultMarginPosition = 150;

        /// <summary>
        /// Gets or sets a default position of the column margin.
        /// </summary>
        public static int DefaultColumnMarginPosition = 150;

        /// <summary>
        /// Gets or sets size of the right margin hit area.
        /// </summary>
        public static int DefaultMarginHitWidth = 2;

        /// <summary>
        /// Gets or sets the default tab stop in chars.
        /// </summary>
        public static int DefaultTabStop = 8;

        /// <summary>
        /// Gets or sets the default parsing interval in milliseconds for syntax lexer.
        /// </summary>
        public static int DefaultParserDelta = 500;

        /// <summary>
        /// Gets or sets a string constant '@line' used to render a human readable
        /// representation of the current line number.
        /// </summary>
        public static string LineTag = "@line";

        /// <summary>
        /// Gets or sets a string constant '@char' used to render a human readable
        /// representation of the current character position.
        /// </summary>
        public static string CharsTag = "@char";

        /// <summary>
        /// Gets or sets the maximum character count to paint per one page.
        /// </summary>
        public static int MaxPaintChar = 20000;

        /// <summary>
        /// Gets or sets a default colors for displaying the current debug line bookmarks.
        /// </summary>
        public static Color DefaultLineBookmarksColor = Color.FromRGB(0, 0, 0);

        /// <summary>
        /// Gets or sets a color for the "Not Found" border.
        /// </summary>
        public static Color DefaultNotFoundBorderLightColor = Color.FromRGB(0xCC, 0x45, 0x24);

        /// <summary>
        /// Gets or sets a color for the "Not Found" border.
        /// </summary>
        public static Color DefaultNotFoundBorderDarkColor = Color.FromRGB(0xFF, 0x79, 0x56);

        /// <summary>
        /// Gets or sets width of the line modificator strip. Modificator is used
        /// for visualization of the current line state, such as "Original / Saved / Changed".
        /// </summary>
        public static int DefaultLineModificatorWidth = 8;

        /// <summary>
        /// Gets or sets the color for the line modificator "Changed".
        /// </summary>
        public static Color DefaultLineModificatorChangedColor =  LightColors.GetColor(KnownColor.Orange);

        /// <summary>
        /// Gets or sets the color for the line modificator "Modified and Saved".
        /// </summary>
        public static Color DefaultLineModificatorSavedColor = LightColors.GetColor(KnownColor.Green);

        /// <summary>
        /// Gets or sets a default size of the scroll splitter in dips.
        /// </summary>
        public static int DefaultScrollSplitterSize = 4;

        /// <summary>
        /// Gets or sets a default value of number of characters that the editor will
        /// scroll vertically with a single click at splitter/scroll area.
        /// </summary>
        public static int DefaultScrollDeltaRatio = 5;

        /// <summary>
        /// Gets or sets the editor's maximum allowed font size.
        /// </summary>
        public static int MaxFontSize = 80;

        /// <summary>
        /// Contains default color for changed lines annotation on the vertical scrollbar.
        /// </summary>
        public static Color DefaultAnnotationCursorPositionColor = Color.Green;

        /// <summary>
        /// Contains default color for search results annotation on the vertical scrollbar.
        /// </summary>
        public static Color DefaultAnnotationSearchResultColor = LightColors.GetColor(KnownColor.Orange);

        /// <summary>
        /// Contains default color for custom annotation on the vertical scrollbar.
        /// </summary>
        public static Color DefaultAnnotationCustomColor = Color.Blue;

        /// <summary>
        /// Contains default color for bookmark annotation on the vertical scrollbar.
        /// </summary>
        public static Color DefaultAnnotationBookmarkColor = Color.DarkBlue;

        /// <summary>
        /// Gets or sets default delay in milliseconds before path highlighting is executed
        /// after some path is highlighted. This value is necessary so that highlighting
        /// does not occur too often.
        /// </summary>
        public static int DefaultSelDelay = 50;

        /// <summary>
        /// Gets or sets default delay in milliseconds to show drag selection.
        /// </summary>
        public static int DefaultDragDelay = 100;

        /// <summary>
        /// Gets or sets default braces display delay in milliseconds. Braces are
        /// shown with delay of <see cref="DefaultBracesDelay"/> milliseconds.
        /// Setting delay for the display of curly brackets is needed to coordinate
        /// with the processing of syntax highlighting of a large number of lines.
        /// </summary>
        public static int DefaultBracesDelay = 10;

        /// <summary>
        /// Gets or sets default delay in milliseconds before refresh of the information
        /// (appears as underlining) about references to a word under cursor. The display of information
        /// about references is performed with a delay of <see cref="DefaultReferencesDelay"/> milliseconds.
        /// Setting a time delay is needed in order to coordinate the
        /// display of information about references with the processing of syntax
        /// highlighting for a large number of lines.
        /// </summary>
        public static int DefaultReferencesDelay = 1500;

        /// <summary>
        /// Gets or sets default delay before hide miniature hint window that may be shown
        /// to help to navigate in the code.
        /// </summary>
        public static int DefaultHideHintDelay = 5000;

        /// <summary>
        /// Gets or sets default value in pixels that determines the distance to curl
        /// in the right margin of the editor.
        /// </summary>
        public static int DefaultWrapDelta = 50;

        /// <summary>
        /// Gets or sets the width of rectangle with a collapsed text in dips.
        /// </summary>
        public static int DefaultCollapsedImageWidth = 0;

        /// <summary>
        /// Gets or sets the color of the collapsed text rectangle.
        /// </summary>
        public static Color DefaultCollapsedLineColor = Color.Wheat;

        /// <summary>
        /// Gets or sets the default column separator text.
        /// </summary>
        public static int DefaultColumnSeparator = 3;

        /// <summary>
        /// Gets or sets the default distance between rows.
        /// </summary>
        public static int DefaultRowSeparator = 0;

        /// <summary>
        /// Gets or sets the default indent of line number from the left edge.
        /// </summary>
        public static int DefaultLineNumbersIndent = 1;

        /// <summary>
        /// Gets or sets the default indent of the outline area.
        /// </summary>
        public static int DefaultOutliningIndent;

        /// <summary>
        /// Gets or sets the default spelling highlight color.
        /// </summary>
        public static Color DefaultSpellForeColor;

        /// <summary>
        /// Gets or sets the default start line number.
        /// </summary>
        public static int DefaultLineNumbersStart = 1;

        /// <summary>
        /// Contains the default x-coordinate offset relative to the current edit
        /// position for printing header and footer.
        /// </summary>
        public const int DefaultPrintHeaderOffsetX = 24;

        /// <summary>
        /// Contains the default y-coordinate offset relative to the current edit
        /// position for printing header and footer.
        /// </summary>
        public const int DefaultPrintHeaderOffsetY = 8;

        /// <summary>
        /// Gets or sets the default font color for page header.
        /// </summary>
        public static Color DefaultPrintHeaderForeColor;

        /// <summary>
        /// Gets or sets the default font color for header.
        /// </summary>
        public static Color DefaultHeaderFontColor;

        /// <summary>
        /// Contains the diagnostic symbol for the tab symbol.
        /// </summary>
        public static char TabSymbol = '\x2192'; // right arrow

        /// <summary>
        /// Contains the diagnostic symbol for the space symbol.
        /// </summary>
        public static char SpaceSymbol = '.';

        /// <summary>
        /// Contains the diagnostic symbol for the long space symbol.
        /// </summary>
        public static char LongSpaceSymbol = '-';

        /// <summary>
        /// Contains the diagnostic symbol for the end of line symbol.
        /// </summary>
        public static char EolSymbol = '\x00B6'; // pilcrow

        /// <summary>
        /// Contains the diagnostic symbol for the end of file symbol.
        /// </summary>
        public static char EofSymbol = '_';

        /// <summary>
        /// Contains the diagnostic symbol for the word wrap symbol.
        /// </summary>
        public static char WordWrapSymbol = '\x21B5'; // down arrow with bent tip

        /// <summary>
        /// Contains a text that tags a hyperlink (hypertext).
        /// </summary>
        public static string HyperTextTag = "http"; // can also be https

        /// <summary>
        /// Gets or sets a string constant '@page' used to render a human readable
        /// representation of the current page.
        /// </summary>
        public static string PageTag = "@page";

        /// <summary>
        /// Gets or sets a string constant '@pages' used to render a human readable
        /// representation of the pages count.
        /// </summary>
        public static string PagesTag = "@pages";

        /// <summary>
        /// Gets or sets a string constant '@date' used to render a human readable
        /// representation of the current date.
        /// </summary>
        public static string DateTag = "@date";

        /// <summary>
        /// Gets or sets a string constant '@time' used to render a human readable
        /// representation of the current time.
        /// </summary>
        public static string TimeTag = "@time";

        /// <summary>
        /// Gets or sets a string constant '@user' used to render a human readable
        /// representation of the current user.
        /// </summary>
        public static string UserTag = "@user";

        /// <summary>
        /// Gets or sets default font name for hex number editor headers. The standard font
        /// does not support the Unicode Miscellaneous Symbols and Pictographs block.
        /// </summary>
        public static string HeaderFontName = "Noto Symbols® Color Emoji";

        /// <summary>
        /// Gets or sets the default font color for URL.
        /// </summary>
        public static Color DefaultUrlForeColor = Color.FromRGB(0, 0, 255);

        /// <summary>
        /// Gets or sets the default font color for hypertext.
        /// </summary>
        public static Color DefaultHyperTextForeColor;

        /// <summary>
        /// Gets or sets the default font color for white space symbols.
        /// </summary>
        public static Color DefaultWhiteSpaceForeColor;

        /// <summary>
        /// Gets or sets the default font style for page header.
        /// </summary>
        public static FontStyle DefaultHeaderFontStyle = FontStyle.Bold;

        /// <summary>
        /// Gets or sets the default URL font style.
        /// </summary>
        public static FontStyle DefaultUrlFontStyle = FontStyle.Italic;

        /// <summary>
        /// Gets or sets the default comments font style.
        /// </summary>
        public static FontStyle DefaultCommentsFontStyle = FontStyle.Italic;

        /// <summary>
        /// Gets or sets the default preview text font style.
        /// </summary>
        public static FontStyle DefaultPreviewTextFontStyle =
            FontStyle.Underline;

        /// <summary>
        /// Gets or sets the default code lens font style factor.
        /// </summary>
        public static float DefaultCodeLensFontFactor =
            0.9f;

        /// <summary>
        /// Gets or sets the default braces font style.
        /// </summary>
        public static FontStyle DefaultBracesFontStyle =
            FontStyle.Bold;

        /// <summary>
        /// Gets or sets the default page horizontal offset for page layout editing mode.
        /// </summary>
        public static int DefaultPageHorzOffset =
            20;

        /// <summary>
        /// Gets or sets the default page vertical offset for page layout editing mode.
        /// </summary>
        public static int DefaultPageVertOffset =
            20;

        /// <summary>
        /// Gets or sets the default page margin for page layout editing mode, in dips.
        /// </summary>
        public static int DefaultPageMargin =
            20;

        /// <summary>
        /// Gets or sets the default page margin for page layout editing mode, in dips.
        /// </summary>
        public static int DefaultPageMarginSize =
            5;

        /// <summary>
        /// Contains the minimum page indent for page layout editing mode.
        /// </summary>
        public const int MinPageIndent = 4;

        /// <summary>
        /// Gets or sets the default page back color for page layout editing mode.
        /// </summary>
        public static Color DefaultPageBackColor;

        /// <summary>
        /// Gets or sets default color for filling the place of the preview line.
        /// </summary>
        public static Color DefaultSnippetBackColor;

        /// <summary>
        /// Gets or sets characters that can be used as separators for snippet selection:
        /// </summary>
        public static string DottedText = ":;/*-+.,><";

        /// <summary>
        /// Gets or sets default delimiters for automatic URL detection.
        /// </summary>
        public static string DefaultUrlChars
            = "0123456789abcdefghijklmnopqrstuvwxyzзывфяцыйучан" +
            ".?!,:-_/*()=#%&@($ ABCDEFGHIJKLMNOPQRSTUVWXYZ" +
            "ОБЩАЯКРИТТЕРИСТИКАОТОБРАЖЕНИЯ";

        /// <summary>
        /// Gets or sets default snippet pattern for completion.
        /// </summary>
        public static string DefaultSnippetPattern = "${0}";

        /// <summary>
        /// Gets or sets default snippet pattern for completion when text is selected.
        /// </summary>
        public static string DefaultSnippetSelectedPattern = "${0}{1}";

        /// <summary>
        /// Gets or sets default snippet pattern to determine start and end of a selected word
        /// in a string that contains snippet text.
        /// </summary>
        public static string DefaultSnippetEndPattern = "${0}";

        /// <summary>
        /// Gets or sets default maximum dropdown window and code completion item count.
        /// </summary>
        public static int DefaultDropDownCount = 16;

        /// <summary>
        /// Gets or sets maximum allowed maximum dropdown window and code completion item count.
        /// </summary>
        public static int MaxDropDownCount = 32;

        /// <summary>
        /// Gets or sets default minimum width of the code completion list.
        /// </summary>
        public static int DefaultMinListBoxWidth = 150;

        /// <summary>
        /// Gets or sets default minimum height of the code completion list.
        /// </summary>
        public static int DefaultMinListBoxHeight = 100;

        /// <summary>
        /// Gets or sets default hint delay.
        /// </summary>
        public static int DefaultHintDelay = 750;

        /// <summary>
        /// Gets or sets default json highlight references delay.
        /// </summary>
        public static int DefaultHighlightRefDelay = 200;

        /// <summary>
        /// Gets or sets maximum count of displayed hint windows.
        /// </summary>
        public static int MaxHintWindowCount = 3;

        /// <summary>
        /// Gets or sets default horizontal offset for popup window.
        /// </summary>
        public static int DefaultHintOffsetX = 20;

        /// <summary>
        /// Gets or sets default horizontal offset for popup window.
        /// </summary>
        public static int DefaultHintOffsetY = 27;

        /// <summary>
        /// Gets or sets the default spaces count for one tab when <see cref="LexOptions.AutoIndent"/>
        /// option is set.
        /// </summary>
        public static int DefaultSpacesInTab = 1;

        /// <summary>
        /// Gets or sets the default code completion font size.
        /// </summary>
        public static float DefaultCodeCompletionFontSize = 12f;

        /// <summary>
        /// Gets or sets the default code completion font name.
        /// </summary>
        public static string DefaultCodeCompletionFont = "Verdana";

        /// <summary>
        /// Gets or sets the default code completion dropdown button width in dips.
        /// </summary>
        public static int DefaultCodeCompletionButtonWidth = 30;

        /// <summary>
        /// Gets or sets the default code completion dropdown button height in dips.
        /// </summary>
        public static int DefaultCodeCompletionButtonHeight = 25;

        /// <summary>
        /// Gets or sets the default code completion window border color.
        /// </summary>
        public static Color DefaultCodeCompletionBorderColor;

        /// <summary>
        /// Gets or sets the default code completion window border thickness.
        /// </summary>
        public static int DefaultCodeCompletionBorderThickness = 1;

        /// <summary>
        /// Gets or sets default ruler start offset.
        /// </summary>
        public static int DefaultRulerStart = 7;

        /// <summary>
        /// Gets or sets default ruler width.
        /// </summary>
        public static int DefaultRulerWidth = 20;

        /// <summary>
        /// Gets or sets default ruler mark width.
        /// </summary>
        public static int DefaultRulerMarkWidth = 14;

        /// <summary>
        /// Gets or sets default ruler height.
        /// </summary>
        public static int DefaultRulerHeight = 20;

        /// <summary>
        /// Gets or sets default ruler indent size.
        /// </summary>
        public static int DefaultRulerIndentSize = 6;

        /// <summary>
        /// Gets or sets default ruler hit width.
        /// </summary>
        public static int DefaultRulerHitWidth = 12;

        /// <summary>
        /// Gets or sets default ruler minimum width.
        /// </summary>
        public static int DefaultRulerMinWidth = 4;

        /// <summary>
        /// Gets or sets default minimap minimum width.
        /// </summary>
        public static int DefaultMinimapMinWidth;

        /// <summary>
        /// Gets or sets default units for ruler.
        /// </summary>
        public static RulerUnits DefaultRulerUnits = RulerUnits.Dips;

        /// <summary>
        /// Gets or sets default font for the ruler.
        /// </summary>
        public static string DefaultRulerFontName =
#if ANDROID
            "Noto Color Emoji";
#elif __IOS__ || __MACOS__ || __TVOS__ || __MACCATALYST__ || MACOS
            "Apple Color Emoji";
#else
            "Segoe UI Emoji";
#endif

        /// <summary>
        /// Gets or sets default ruler font size.
        /// </summary>
        public static float DefaultRulerFontSize = 8;

        /// <summary>
        /// Gets or sets a default foreground color of the outline area.
        /// </summary>
        public static Color DefaultOutlineForeColor;

        /// <summary>
        /// Gets or sets default foreground color for displaying the code completion button.
        /// </summary>
        public static Color DefaultCodeCompletionButtonForeColor;

        /// <summary>
        /// Gets or sets default background color for displaying the code completion button.
        /// </summary>
        public static Color DefaultCodeCompletionButtonBackColor;

        #region Style Info

        /// <summary>
        /// Gets or sets a default editor background color.
        /// </summary>
        public static Color DefaultControlBackColor;

        /// <summary>
        /// Gets or sets a default editor text foreground color.
        /// </summary>
        public static Color DefaultControlForeColor =
            new Color(0x232323);

        /// <summary>
        /// Gets or sets a default color of the line numbers area background.
        /// </summary>
        public static Color DefaultLineNumbersBackColor = new Color(0xF1F1F1);

        /// <summary>
        /// Gets or sets a default background color of the line style area (vertical bar near outline area).
        /// </summary>
        public static Color DefaultLineStyleBackColor = new Color(0x37AFFE);

        /// <summary>
        /// Gets or sets a default background color of the outline area.
        /// </summary>
        public static Color DefaultOutlineImageBackColor;

        /// <summary>
        /// Gets or sets a default background color of the right edge of edit field, that
        /// appears only if <see cref="SyntaxEdit.UserMarginLine"/> is set.
        /// </summary>
        public static Color DefaultUserMarginBackColor;

        /// <summary>
        /// Gets or sets a default foreground color of the line style area (vertical bar near outline area.
        /// </summary>
        public static Color DefaultLineStyleForeColor = new Color(0xF1F1F1);

        /// <summary>
        /// Gets or sets the default popup window back color (miniature edit window that
        /// appears by hint or F1 key)
        /// </summary>
        public static Color DefaultPopupBackColor = LightColors.GetColor(
            KnownColor.Lemonchiffon);

        /// <summary>
        /// Gets or sets the default arrow back color (when hint window has scrolling
        /// arrow buttons that appear when there is not enough space in the window to show
        /// all content).
        /// </summary>
        public static Color DefaultArrowBackColor =
            LightColors.GetColor(KnownColor.Gainsboro);

        /// <summary>
        /// Gets or sets a default background color of the gutter area (bookmarks column).
        /// </summary>
        public static Color DefaultGutterBackColor;

        /// <summary>
        /// Gets or sets default background color of the separator areas.
        /// </summary>
        public static Color DefaultLineSeparatorColor;

        /// <summary>
        /// Gets or sets a default color of the outline lines and background of the paths
        /// of the columns and rows separators.
        /// </summary>
        public static Color DefaultLineSeparatorLineColor;

        /// <summary>
        /// Gets or sets a default foreground color for disabled text.
        /// </summary>
        public static Color DefaultDisabledForeColor;

        /// <summary>
        /// Gets or sets a default background color of the info row that appears by Ctrl+I
        /// shortcut (displays some information about the current text element).
        /// </summary>
        public static Color DefaultInfoBackColor = new  Color(0xFFCC03);

        /// <summary>
        /// Gets or sets a default border color of the text selection.
        /// </summary>
        public static Color DefaultSelectionBorderColor;

        /// <summary>
        /// Gets or sets a default foreground color of the column indent vertical lines.
        /// </summary>
        public static Color DefaultColumnsIndentForeColor;

        /// <summary>
        /// Gets or sets a default border color of the page of the print preview when page
        /// layout is active.
        /// </summary>
        public static Color DefaultPageBorderColor;

        /// <summary>
        /// Gets or sets a default font color for user margin.
        /// </summary>
        public static Color DefaultUserMarginForeColor;

        /// <summary>
        /// Gets or sets a default highlighting color of the outline area (lines and background).
        /// </summary>
        public static Color DefaultHighlightOutlineAreaColor;

        /// <summary>
        /// Gets or sets a default highlighting color of the paths of the columns and rows.
        /// </summary>
        public static Color DefaultHighlightBlockAreaColor;

        /// <summary>
        /// Gets or sets a default foreground color of the text.
        /// </summary>
        public static Color DefaultForeColor = new Color(0x232323);

        /// <summary>
        /// Gets or sets a default foreground color of the braces, if highlighting is enabled.
        /// </summary>
        public static Color DefaultBracesForeColor;

        /// <summary>
        /// Gets or sets a default background color of the braces, if highlighting is enabled.
        /// </summary>
        public static Color DefaultBracesBackColor;

        /// <summary>
        /// Gets or sets a default foreground color of the arrow (when hint window has
        /// scrolling arrow buttons that appear when there is not enough space in the
        /// window to show all content).
        /// </summary>
        public static Color DefaultArrowForeColor;

        /// <summary>
        /// Gets or sets default foreground color of the line numbers.
        /// </summary>
        public static Color DefaultLineNumbersForeColor;

        /// <summary>
        /// Gets or sets the default color that is used to fill the background of the
        /// control when it is disabled.
        /// </summary>
        public static Color DefaultTransparentColor;

        /// <summary>
        /// Gets or sets a default foreground color of the gutter area (bookmarks column).
        /// </summary>
        public static Color DefaultGutterForeColor;

        /// <summary>
        /// Gets or sets a default border color of the separator areas.
        /// </summary>
        public static Color DefaultLineSeparatorBorderColor;

        /// <summary>
        /// Gets or sets a default color of the divider between the main window and the
        /// minimap.
        /// </summary>
        public static Color DefaultContentDividerColor;

        /// <summary>
        /// Gets or sets default border color of the separator areas.
        /// </summary>
        public static Color DefaultLineSeparatorBackColorLight;

        /// <summary>
        /// Gets or sets default border color of the separator areas.
        /// </summary>
        public static Color DefaultLineSeparatorBackColorDark;

        /// <summary>
        /// Gets or sets a default foreground color of highlighting text.
        /// </summary>
        public static Color DefaultHighlightForeColor;

        /// <summary>
        /// Gets or sets a default background color of highlighting text.
        /// </summary>
        public static Color DefaultHighlightBackColor;

        /// <summary>
        /// Gets or sets a default foreground color of highlighting text in inactive state.
        /// </summary>
        public static Color DefaultInactiveHighlightForeColor;

        /// <summary>
        /// Gets or sets a default background color of highlighting text in inactive state.
        /// </summary>
        public static Color DefaultInactiveHighlightBackColor;

        /// <summary>
        /// Gets or sets a default text selection color.
        /// </summary>
        public static Color DefaultSelectBackColor;

        /// <summary>
        /// Gets or sets a default inactive selection color (lost focus).
        /// </summary>
        public static Color DefaultInactiveSelectionColor;

        /// <summary>
        /// Gets or sets a default color for highlighting words that are within the current
        /// text selection.
        /// </summary>
        public static Color DefaultSelectedWordsBackColor;

        /// <summary>
        /// Gets or sets default dragging selection color (color of the semi transparent
        /// rectangle that appears when the mouse is being dragged while holding down the
        /// mouse down button).
        /// </summary>
        public static Color DefaultSelectionDragColor;

        /// <summary>
        /// Gets or sets default foreground color of the page/right markup separator.
        /// </summary>
        public static Color DefaultMarginForeColor;

        /// <summary>
        /// Gets or sets default minimap drag color.
        /// </summary>
        public static Color DefaultMinimapDragColor;

        /// <summary>
        /// Gets or sets default color of the column indent separators.
        /// </summary>
        public static Color DefaultMarginColumnForeColor;

        /// <summary>
        /// Gets or sets default foreground color of the text structure guide lines.
        /// </summary>
        public static Color DefaultGuideLinesForeColor;

        /// <summary>
        /// Gets or sets default foreground color of the text structure guide lines for dark backgrounds.
        /// </summary>
        public static Color DefaultGuideLinesForeColorDark;

        /// <summary>
        /// Gets or sets default background color of the ruler area.
        /// </summary>
        public static Color DefaultRulerBackColor = new Color(0xfafafa);

        /// <summary>
        /// Gets or sets default background color of the filed occupied by ruler indents.
        /// </summary>
        public static Color DefaultRulerIndentBackColor;

        /// <summary>
        /// Gets or sets a default color for a scroll thumb (normal state).
        /// </summary>
        public static Color DefaultScrollThumbNormalColor;

        /// <summary>
        /// Gets or sets a default color for a scroll thumb (hovered state).
        /// </summary>
        public static Color DefaultScrollThumbHoveredColor;

        /// <summary>
        /// Gets or sets a default color for a scroll thumb (pressed state).
        /// </summary>
        public static Color DefaultScrollThumbPressedColor;

        /// <summary>
        /// Gets or sets a default color for a scroll background (when scrolling with the text).
        /// </summary>
        public static Color DefaultScrollBackgroundColor;

        /// <summary>
        /// Gets or sets a default background color of readonly (disabled) edit.
        /// </summary>
        public static Color DefaultReadonlyBackColor;

        /// <summary>
        /// Gets or sets default minimap background color.
        /// </summary>
        public static Color DefaultMinimapBackgroundColor;

        /// <summary>
        /// Gets or sets default minimap border color.
        /// </summary>
        public static Color DefaultMinimapBorderColor;

        /// <summary>
        /// Gets or sets default current frame color.
        /// </summary>
        public static Color DefaultCurrentFrameColor;

        /// <summary>
        /// Gets or sets default current frame border color.
        /// </summary>
        public static Color DefaultCurrentFrameBorderColor;
        #endregion

        /// <summary>
        /// Gets or sets default minimap widhth.
        /// </summary>
        public static int DefaultMinimapWidth = 75;

        /// <summary>
        /// Gets or sets default minimap scale value.
        /// </summary>
        public static float DefaultMinimapScale = 0.2f;

        /// <summary>
        /// Gets or sets default minimap current frame transparency (0..255).
        /// </summary>
        public static int DefaultMinimapFrameTransparency = 32;

        /// <summary>
        /// Gets or sets default minimap hint lines count.
        /// </summary>
        public static int DefaultMinimapHintLines = 5;

        /// <summary>
        /// Gets or sets default minimap hint chars count per line.
        /// </summary>
        public static int DefaultMinimapHintChars = 64;

        /// <summary>
        /// Gets or sets default minimap options.
        /// </summary>
        public static MinimapOptions DefaultMinimapOptions = MinimapOptions.None;

        /// <summary>
        /// Gets or sets default scroll options.
        /// </summary>
        public static ScrollingOptions DefaultScrollingOptions = ScrollingOptions.Default;

        /// <summary>
        /// Gets or sets default search dialog appearance.
        /// </summary>
        public const SearchDialogAppearance SearchDialogAppearanceDefaultValue = SearchDialogAppearance.PopupPanel;

        /// <summary>
        /// Gets or sets default code completion mode.
        /// </summary>
        public const CodeCompletionMode CodeCompletionModeDefaultValue = CodeCompletionMode.Categorized;

        /// <summary>
        /// Contains default border style for editor controls.
        /// </summary>
        public const Veldevik.Common.MitaVo.EditBorderStyle DefaultBorderStyle = Veldevik.Common.MitaVo.EditBorderStyle.FixedSingle;

        /// <summary>
        /// Contains default options for column and row separators.
        /// </summary>
        public static SeparatorOptions DefaultSeparatorOptions = SeparatorOptions.None;

        /// <summary>
        /// Contains default options for syntax highlighting when
        /// Visual Studio Code theme is active.
        /// </summary>
        public static BracesOptions DefaultVisualStudioCodeThemeBracesOptions = BracesOptions.HighlightBackColor;

        /// <summary>
        /// Contains default options for gutter area.
        /// </summary>
        public static GutterOptions DefaultGutterOptions = GutterOptions.Bookmarks;

        /// <summary>
        /// Contains default options for displaying folders (outline lines).
        /// </summary>
        public static OutlineOptions DefaultOutlineOptions = OutlineOptions.Default;

        /// <summary>
        /// Contains default options for displaying folders (outline lines) when
        /// Visual Studio Code theme is active.
        /// </summary>
        public static OutlineOptions DefaultVisualStudioCodeThemeOutlineOptions = OutlineOptions.Default;

        /// <summary>
        /// Gets or sets default options for code completion function.
        /// </summary>
        public static CodeCompletionFlags DefaultCodeCompletionFlags = CodeCompletionFlags.AutoCompletion;

        /// <summary>
        /// Gets or sets default options for editor printing.
        /// </summary>
        public static PrintOptions DefaultPrintOptions = PrintOptions.None;

        /// <summary>
        /// Gets or sets default options for selection.
        /// </summary>
        public static SelectionOptions DefaultSelectionOptions = SelectionOptions.Default;

        /// <summary>
        /// Gets or sets default options for navigating in text.
        /// </summary>
        public static NavigateOptions DefaultNavigateOptions = NavigateOptions.Default;

        /// <summary>
        /// Gets or sets default options for text indentation.
        /// </summary>
        public static IndentOptions DefaultIndentOptions = IndentOptions.Default;

        /// <summary>
        /// Gets or sets default options for undo.
        /// </summary>
        public static UndoOptions DefaultUndoOptions = UndoOptions.Default;

        /// <summary>
        /// Gets or sets default search options.
        /// </summary>
        public static SearchOptions DefaultSearchOptions = SearchOptions.None;

        /// <summary>
        /// Gets or sets default search options for hidden search.
        /// </summary>
        public static SearchOptions DefaultHiddenSearchOptions = SearchOptions.ShowResult;

        /// <summary>
        /// Gets or sets default search options for incremental search.
        /// </summary>
        public static SearchOptions DefaultIncrementalSearchOptions
            = SearchOptions.InitialCell | SearchOptions.ShowResult | SearchOptions.Highlight;

        /// <summary>
        /// Gets or sets default style options for the line style area.
        /// </summary>
        public static LineStyleOptions DefaultLineStyleOptions = LineStyleOptions.None;

        /// <summary>
        /// Gets or sets default options for the ruler control.
        /// </summary>
        public static RulerOptions DefaultRulerOptions = RulerOptions.None;

        /// <summary>
        /// Gets or sets a default valid selection mode in editor.
        /// </summary>
        public static AllowedSelectionMode DefaultSelectionMode = AllowedSelectionMode.Text;

        /// <summary>
        /// Contains default open braces characters.
        /// </summary>
        public static char[] DefaultOpenBraces =
        {
            '{', '[', '(', '<',
        };

        /// <summary>
        /// Contains default closing braces characters.
        /// </summary>
        public static char[] DefaultClosingBraces =
        {
            '}', ']', ')', '>',
        };

        /// <summary>
        /// Contains default outline text options.
        /// </summary>
        public static string DefaultOutlineText = "...";

        /// <summary>
        /// Contains default column separator options.
        /// </summary>
        public static string ColumnSeparator = " | ";

        /// <summary>
        /// Contains default text element separator chars.
        /// </summary>
        public static string DefaultDelimiters = "+-*/~!@#$%^&()_+{}|:\"<> ?\\[]\';,.=\r\n\t";

        /// <summary>
        /// Gets or sets default code completion chars.
        /// </summary>
        public static string DefaultCodeCompletionChars = EditConsts.DefaultDelimiters;

        /// <summary>
        /// Contains default chars for spell checking delimiters.
        /// </summary>
        public static string DefaultSpellDelimiters
            = "0123456789.,:'`;+-/*?!=%(){}[]#@_$&\t\"<> \r\n";

        /// <summary>
        /// Contains default chars for spell checking delimiters for auto correction.
        /// </summary>
        public static string DefaultAutoCorrectDelimiters
            = "0123456789.,:'`;+-/*?!=%(){}[]#@_$&\t\"<> ";

        /// <summary>
        /// Contains 'mailto' protocol text.
        /// </summary>
        public static string MailTo = "mailto:";

        /// <summary>
        /// Contains 'www' prefix text.
        /// </summary>
        public static string WWW = "www.";

        /// <summary>
        /// Contains 'http' protocol text.
        /// </summary>
        public static string HTTPProtocol = "http://";

        /// <summary>
        /// Contains  'https' protocol text.
        /// </summary>
        public static string HTTPSProtocol = "https://";

        /// <summary>
        /// Contains 'ftp' protocol text.
        /// </summary>
        public static string FTPProtocol = "ftp://";

        /// <summary>
        /// Contains 'gopher' protocol text.
        /// </summary>
        public static string GopherProtocol = "gopher://";

        /// <summary>
        /// Contains 'file' protocol text.
        /// </summary>
        public static string FileProtocol = "file://";

        /// <summary>
        /// Gets a timeout for scroll and refresh threads.
        /// </summary>
        public static int DefaultThreadWaitTimeout = 5000;

        /// <summary>
        /// Gets or sets default option to draw indentation lines.
        /// </summary>
        public static bool DefaultDrawColumnsIndent = false;

        /// <summary>
        /// Gets or sets default option for draw structure guide lines.
        /// </summary>
        public static bool DefaultDrawStructureGuideLines = false;

        /// <summary>
        /// Gets or sets default magnifier width.
        /// </summary>
        public static int DefaultMagnifierWidth = 150;

        /// <summary>
        /// Gets or sets default magnifier height.
        /// </summary>
        public static int DefaultMagnifierHeight = 45;

        /// <summary>
        /// Gets or sets default option for draw guide lines dashed style.
        /// </summary>
        public static bool DefaultGuideLinesDashedStyle;

        /// <summary>
        /// Contains the mouse wheel delta value.
        /// </summary>
        public const int WheelDelta = 120;

        /// <summary>
        /// Contains an array of the navigation keys.
        /// </summary>
        public static Keys[] NavKeys =
        {
            Keys.Left,
            Keys.Right,
            Keys.Up,
            Keys.Down,
            Keys.Prior,
            Keys.Next,
            Keys.Home,
            Keys.End,
            Keys.NumLeft,
            Keys.NumRight,
            Keys.NumUp,
            Keys.NumDown,
        };

        /// <summary>
        /// Gets a default limit for the search results (0==no limit).
        /// </summary>
        public static int DefaultSearchResultLimit = 0;

        /// <summary>
        /// Gets a maximum number of the annotations that should be shown on
        /// the vertical scrollbar per one error kind.
        /// </summary>
        public static int MaxScrollBarAnnotationsErrorsCount = 2000;

        /// <summary>
        /// Contains the default image index in the outline images list for collapsed
        /// outline line image.
        /// </summary>
        public static int DefaultOutlineCollapsedImageIndex = 0;

        /// <summary>
        /// Contains the default image index in the outline images list for expanded
        /// outline line image.
        /// </summary>
        public static int DefaultOutlineExpandedImageIndex = 1;

        /// <summary>
        /// Contains the default image index in the gutter images list for bookmarks images.
        /// </summary>
        public static int DefaultBookMarkImageIndex = 3;

        /// <summary>
        /// Contains the default image index in the gutter images list for continued lines images.
        /// </summary>
        public static int DefaultWrapImageIndex = 1;

        /// <summary>
        /// Contains the default image index in the gutter images list for code action images (Alt+Enter).
        /// </summary>
        public static int DefaultCodeActionImageIndex = 5;

        /// <summary>
        /// Contains the default image index in the gutter images list for live preview images.
        /// </summary>
        public static int DefaultLivePreviewImageIndex = 7;

        /// <summary>
        /// Contains the default "AnyBookMarkGroup" constant.
        /// </summary>
        public const int AnyBookMarkGroup = -1;

        /// <summary>
        /// Gets an instance for light system colors.
        /// </summary>
        public static ISystemColorStructs LightColors => SystemColorsLight.Default;

        private static Font? defaultFont;
    }
}
