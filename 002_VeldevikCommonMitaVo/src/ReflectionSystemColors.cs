using Veldevik.Drawing;

namespace Veldevik.Common.MitaVo
{
    /// <summary>
    /// The system colours as the platform-neutral code reads them; PlatformUtils keeps them current.
    /// </summary>
    public static class ReflectionSystemColors
    {
        public static Color ActiveBorder { get; set; } = SystemColors.ActiveBorder;

        public static Color ActiveCaption { get; set; } = SystemColors.ActiveCaption;

        public static Color ActiveCaptionText { get; set; } = SystemColors.ActiveCaptionText;

        public static Color AppWorkspace { get; set; } = SystemColors.AppWorkspace;

        public static Color ButtonFace { get; set; } = SystemColors.ButtonFace;

        public static Color ButtonHighlight { get; set; } = SystemColors.ButtonHighlight;

        public static Color ButtonShadow { get; set; } = SystemColors.ButtonShadow;

        public static Color Control { get; set; } = SystemColors.Control;

        public static Color ControlDark { get; set; } = SystemColors.ControlDark;

        public static Color ControlDarkDark { get; set; } = SystemColors.ControlDarkDark;

        public static Color ControlLight { get; set; } = SystemColors.ControlLight;

        public static Color ControlLightLight { get; set; } = SystemColors.ControlLightLight;

        public static Color ControlText { get; set; } = SystemColors.ControlText;

        public static Color Desktop { get; set; } = SystemColors.Desktop;

        public static Color GradientActiveCaption { get; set; } = SystemColors.GradientActiveCaption;

        public static Color GradientInactiveCaption { get; set; } = SystemColors.GradientInactiveCaption;

        public static Color GrayText { get; set; } = SystemColors.GrayText;

        public static Color Highlight { get; set; } = SystemColors.Highlight;

        public static Color HighlightText { get; set; } = SystemColors.HighlightText;

        public static Color HotTrack { get; set; } = SystemColors.HotTrack;

        public static Color InactiveBorder { get; set; } = SystemColors.InactiveBorder;

        public static Color InactiveCaption { get; set; } = SystemColors.InactiveCaption;

        public static Color InactiveCaptionText { get; set; } = SystemColors.InactiveCaptionText;

        public static Color Info { get; set; } = SystemColors.Info;

        public static Color InfoText { get; set; } = SystemColors.InfoText;

        public static Color Menu { get; set; } = SystemColors.Menu;

        public static Color MenuBar { get; set; } = SystemColors.MenuBar;

        public static Color MenuHighlight { get; set; } = SystemColors.MenuHighlight;

        public static Color MenuText { get; set; } = SystemColors.MenuText;

        public static Color ScrollBar { get; set; } = SystemColors.ScrollBar;

        public static Color Window { get; set; } = SystemColors.Window;

        public static Color WindowFrame { get; set; } = SystemColors.WindowFrame;

        public static Color WindowText { get; set; } = SystemColors.WindowText;
    }
}
