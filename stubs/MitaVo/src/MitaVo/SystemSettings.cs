// Stand-in for the MitaVo UI toolkit (headless): system settings with the metrics of the default appearance; the system colours never change.
namespace MitaVo;

public static class SystemSettings
{
    public static event Action? SystemColorsChanged;

    /// <summary>The user has not enlarged the default font.</summary>
    public static float GetDefaultFontSizeIncrement() => 0;

    /// <summary>Scroll arrows are 17 by 17 pixels.</summary>
    public static int GetMetric(SystemSettingsMetric metric) => metric switch
    {
        SystemSettingsMetric.HScrollArrowX or SystemSettingsMetric.HScrollArrowY => 17,
        _ => 0,
    };

    /// <summary>The light appearance is in use.</summary>
    public static bool AppearanceIsDark => false;
}
