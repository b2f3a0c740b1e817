namespace Veldevik.Editor.MitaVo
{
	/// <summary>
	/// Represents VS-like popup search dialog painter for blue theme.
	/// </summary>
	public class PopupPanelSearchDialogPainterVS2017Blue : PopupPanelSearchDialogPainter
	{
        /// <inheritdoc/>
        protected override int FocusHighlightIndicatorNonFocusedColor => 0x4D6082;

        /// <inheritdoc/>
        protected override int FocusHighlightIndicatorFocusedColor => 0xF5CC84;

        /// <inheritdoc/>
        protected override int ResizeGripperColor => 0x1B293E;

        /// <inheritdoc/>
        protected override int TextNotFoundBorderColor => 0xFF0000;

        /// <inheritdoc/>
        protected override string ThemeResourceName => "VS2017Blue";
	}
}
