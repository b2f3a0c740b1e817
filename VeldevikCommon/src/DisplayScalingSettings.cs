namespace Veldevik.Common
{
    /// <summary>
    /// How the display is scaled: the system's DPI scale, applied while scaling is enabled.
    /// </summary>
    public class DisplayScalingSettings
    {
        public DisplayScalingSettings(bool enabled)
        {
            Enabled = enabled;
        }

        public bool Enabled { get; }

        public float SystemDpiScale { get; set; } = 1f;

        /// <summary>
        /// The factor sizes are scaled by: the system's DPI scale, or 1 while scaling is off.
        /// </summary>
        public float ScaleFactor => Enabled ? SystemDpiScale : 1f;
    }
}
