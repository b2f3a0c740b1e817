namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The names of a visual theme's styles.
/// </summary>
public static class VisualThemeConsts
{
    /// <summary>
    /// Each value is its constant's name split into words, without InternalName:
    /// ActiveSelectionInternalName gives "Active Selection". Being const, the values are copied
    /// into callers at compile time, so a change needs callers rebuilt.
    /// </summary>
    public const string ActiveSelectionInternalName = "Active Selection";
    public const string BraceMatchingInternalName = "Brace Matching";
    /// <summary>
    /// Constants stay in ordinal order of their names; Code Completion Box Color follows the Box
    /// Category entries because the ordering goes by name.
    /// </summary>
    public const string CodeCompletionArrowColorInternalName = "Code Completion Arrow Color";
    public const string CodeCompletionBoxBorderColorInternalName = "Code Completion Box Border Color";
    public const string CodeCompletionBoxCategoryFilterButtonHoveredColorInternalName = "Code Completion Box Category Filter Button Hovered Color";
    public const string CodeCompletionBoxCategoryFilterButtonPressedColorInternalName = "Code Completion Box Category Filter Button Pressed Color";
    public const string CodeCompletionBoxCategoryFilterToolbarBackgroundColorInternalName = "Code Completion Box Category Filter Toolbar Background Color";
    public const string CodeCompletionBoxColorInternalName = "Code Completion Box Color";
    public const string CodeCompletionBoxItemFocusRectangleColorInternalName = "Code Completion Box Item Focus Rectangle Color";
    public const string CodeCompletionBoxNoSuggestionsTextColorInternalName = "Code Completion Box No Suggestions Text Color";
    public const string CodeCompletionHintColorInternalName = "Code Completion Hint Color";
    public const string CodeOutlinePenColorInternalName = "Code Outline Pen Color";
    public const string CollapsedLineColorInternalName = "Collapsed Line Color";
    public const string GuideLinePenColorInternalName = "Guide Line Pen Color";
    public const string GutterPenColorInternalName = "Gutter Pen Color";
    public const string HighlightBlockAreaColorInternalName = "Highlight Block Area Color";
    public const string HighlightOutlineAreaColorInternalName = "Highlight Outline Area Color";
    public const string HyperTextInternalName = "Hyper Text";
    public const string InactiveSelectionInternalName = "Inactive Selection";
    public const string LineModificatorChangedInternalName = "Line Modificator Changed";
    public const string LineModificatorSavedInternalName = "Line Modificator Saved";
    public const string LineNumbersInternalName = "Line Numbers";
    public const string LineSeparatorBackColorInternalName = "Line Separator Back Color";
    /// <summary>
    /// Line Separator comes after Line Separator Back Color because the constant names compare
    /// "LineSeparatorB" before "LineSeparatorI".
    /// </summary>
    public const string LineSeparatorInternalName = "Line Separator";
    public const string MinimapBackgroundInternalName = "Minimap Background";
    public const string MinimapBorderInternalName = "Minimap Border";
    public const string MinimapCurrentFrameBorderInternalName = "Minimap Current Frame Border";
    /// <summary>
    /// Minimap Current Frame follows its Border entry for the same ordering reason.
    /// </summary>
    public const string MinimapCurrentFrameInternalName = "Minimap Current Frame";
    public const string MinimapDragBorderInternalName = "Minimap Drag Border";
    public const string MisspelledWordsInternalName = "Misspelled Words";
    public const string PopupPanelFocusHighlightIndicatorFocusedColorInternalName = "Popup Panel Focus Highlight Indicator Focused Color";
    /// <summary>
    /// Non Focused is two words because the constant spells NonFocused; keep the value in step with
    /// the name.
    /// </summary>
    public const string PopupPanelFocusHighlightIndicatorNonFocusedColorInternalName = "Popup Panel Focus Highlight Indicator Non Focused Color";
    public const string PopupPanelResizeGripperColorInternalName = "Popup Panel Resize Gripper Color";
    public const string PopupPanelTextNotFoundBorderColorInternalName = "Popup Panel Text Not Found Border Color";
    public const string ReadOnlyBackColorInternalName = "Read Only Back Color";
    public const string SymbolsInternalName = "Symbols";
    /// <summary>
    /// The "Vs" prefix stays as written in the constant name.
    /// </summary>
    public const string VsControlsButtonHoveredColorInternalName = "Vs Controls Button Hovered Color";
    public const string VsControlsButtonPressedColorInternalName = "Vs Controls Button Pressed Color";
    public const string VsControlsControlBackgroundColorInternalName = "Vs Controls Control Background Color";
    public const string VsControlsControlTextNormalColorInternalName = "Vs Controls Control Text Normal Color";
    public const string VsControlsPopupBorderColorInternalName = "Vs Controls Popup Border Color";
    public const string VsControlsToggleButtonHoveredColorInternalName = "Vs Controls Toggle Button Hovered Color";
    public const string VsControlsToggleButtonPressedBorderColorInternalName = "Vs Controls Toggle Button Pressed Border Color";
    public const string WhiteSpaceInternalName = "White Space";
    public const string WindowColorInternalName = "Window Color";
}
