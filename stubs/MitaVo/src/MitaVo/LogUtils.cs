// Stand-in for the MitaVo UI toolkit (headless): logging helpers.
using Veldevik.Drawing;

namespace MitaVo;

public static class LogUtils
{
    public static void LogColor(string name, Color color) => App.LogNameValue(name, $"#{color.ToArgb():X8}");

    /// <summary>There is no screen: no dialog is shown.</summary>
    public static void ShowTestActionsDialog()
    {
    }
}
