// Stand-in for the MitaVo UI toolkit (headless): system metrics.
namespace MitaVo;

public enum SystemSettingsMetric
{
    HScrollArrowX,
    HScrollArrowY,
}
