namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Contains SVG images for debug run controls.
    /// </summary>
    public class KnownDebugSvgUrls
    {
        /// <summary>
        /// The {0} slot takes the image name, and the case of that name is kept as given, so
        /// "debug-run" and "FieldPublic" form different resource paths, and each name must match
        /// its embedded .svg file exactly.
        /// </summary>
        private const string ResTemplate =
            "embres:Veldevik.Scripter.Debugger.UI.MitaVo.Resources.Svg.{0}.svg";

        /// <summary>
        /// Gets or sets SVG image to Break All debug run button.
        /// </summary>
        public static string UrlImageBreakAll { get; set; } = GetImageUrl("debug-break-all");

        /// <summary>
        /// Gets or sets SVG image to Compile debug run button.
        /// </summary>
        public static string UrlImageCompile { get; set; } = GetImageUrl("debug-compile");

        /// <summary>
        /// Gets or sets SVG image to Evaluate debug button.
        /// </summary>
        public static string UrlImageEvaluate { get; set; } = GetImageUrl("evaluate");

        /// <summary>
        /// Gets or sets SVG image Evaluating item item.
        /// </summary>
        public static string UrlImageEvaluating { get; set; } = GetImageUrl("Evaluating");

        /// <summary>
        /// Gets or sets SVG image Field Internal element type item.
        /// </summary>
        public static string UrlImageFieldInternal { get; set; } = GetImageUrl("FieldInternal");

        /// <summary>
        /// Gets or sets SVG image Field Private element type item.
        /// </summary>
        public static string UrlImageFieldPrivate { get; set; } = GetImageUrl("FieldPrivate");

        /// <summary>
        /// Gets or sets SVG image Field Protected element type item.
        /// </summary>
        public static string UrlImageFieldProtected { get; set; } = GetImageUrl("FieldProtected");

        /// <summary>
        /// Gets or sets SVG image Field Public element type item.
        /// </summary>
        public static string UrlImageFieldPublic { get; set; } = GetImageUrl("FieldPublic");

        /// <summary>
        /// Gets or sets SVG image to Restart debug run button.
        /// </summary>
        public static string UrlImageRestart { get; set; } = GetImageUrl("debug-restart");

        /// <summary>
        /// Gets or sets SVG image Property Internal element type item.
        /// </summary>
        public static string UrlImagePropertyInternal { get; set; } = GetImageUrl("PropertyInternal");

        /// <summary>
        /// Gets or sets SVG image Property Private element type item.
        /// </summary>
        public static string UrlImagePropertyPrivate { get; set; } = GetImageUrl("PropertyPrivate");

        /// <summary>
        /// Gets or sets SVG image Property Protected element type item.
        /// </summary>
        public static string UrlImagePropertyProtected { get; set; } = GetImageUrl("PropertyProtected");

        /// <summary>
        /// Gets or sets SVG image Property Public element type item.
        /// </summary>
        public static string UrlImagePropertyPublic { get; set; } = GetImageUrl("PropertyPublic");

        /// <summary>
        /// Gets or sets SVG image to the Static Members group.
        /// </summary>
        public static string UrlImageStaticMembers { get; set; } = GetImageUrl("StaticMembers");

        /// <summary>
        /// Gets or sets SVG image to Start Debug debug run button.
        /// </summary>
        public static string UrlImageStartDebug { get; set; } = GetImageUrl("debug-run");

        /// <summary>
        /// Gets or sets SVG image to Start without Debug debug run button.
        /// </summary>
        public static string UrlImageStartNoDebug { get; set; } = GetImageUrl("debug-run-nodebug");

        /// <summary>
        /// Gets or sets SVG image to Step Into debug run button.
        /// </summary>
        public static string UrlImageStepInto { get; set; } = GetImageUrl("debug-step-in");

        /// <summary>
        /// Gets or sets SVG image to Step Out debug run button.
        /// </summary>
        public static string UrlImageStepOut { get; set; } = GetImageUrl("debug-step-out");

        /// <summary>
        /// Gets or sets SVG image to Step Over debug run button.
        /// </summary>
        public static string UrlImageStepOver { get; set; } = GetImageUrl("debug-step-over");

        /// <summary>
        /// Gets or sets SVG image to Stop debug run button.
        /// </summary>
        public static string UrlImageStop { get; set; } = GetImageUrl("debug-stop");

        /// <summary>
        /// Returns URL of SVG image.
        /// </summary>
        /// <param name="name">Name of image resource.</param>
        /// <returns>URL of SVG image.</returns>
        private static string GetImageUrl(string name)
        {
            // Only formats the template and checks nothing, so a name with no matching resource
            // still gives a well-formed URL. Any failure can only show up when that URL is loaded.
            // For example, "debug-stop" becomes
            // "embres:Veldevik.Scripter.Debugger.UI.MitaVo.Resources.Svg.debug-stop.svg".
            return string.Format(ResTemplate, name);
        }
    }
}
