using System;
using System.ComponentModel;
using System.Diagnostics;

using Veldevik.Common.MitaVo;
using Veldevik.Common.License;
using Veldevik.Editor.MitaVo;
using MitaVo;

namespace Veldevik.Editor.Common.MitaVo;

/// <summary>
/// Methods of this class is used as entry points in the menu of the demo.
/// Methods check the Conditional("Debug"), only when
/// the demo targets "Debug" configuration it can be used.
/// </summary>
public static class EditorTests
{
    /// <summary>
    /// Performs custom initialization for debugging. This method is called
    /// when the application starts in Debug configuration.
    /// </summary>
    [Conditional("DEBUG")]
    public static void Init()
    {
    }

    /// <summary>
    /// Logs syntax editor colors.
    /// </summary>
    [Conditional("DEBUG")]
    public static void LogSyntaxEditColors(SyntaxEdit? edit)
    {
        // A null editor is ignored so the menu entry never throws.
        if (edit is null)
        {
            return;
        }

        App.LogNameValue("IsDarkBackground", edit.IsDarkBackground);

        LogUtils.LogColor("Editor.ForeColor", edit.ForeColor);
        LogUtils.LogColor("Editor.BackColor", edit.BackColor);

        LogUtils.LogColor(
            "Editor.Selection.ForeColor",
            edit.Selection.ForeColor);

        LogUtils.LogColor(
            "Editor.Selection.BackColor",
            edit.Selection.BackColor);

        LogUtils.LogColor(
            "Editor.Selection.SelectedWordsBackColor",
            edit.Selection.SelectedWordsBackColor);

        LogUtils.LogColor(
            "Editor.Selection.InActiveForeColor",
            edit.Selection.InActiveForeColor);

        LogUtils.LogColor(
            "Editor.Selection.BorderColor",
            edit.Selection.BorderColor);

        LogUtils.LogColor(
            "Editor.Selection.InActiveBackColor",
            edit.Selection.InActiveBackColor);
    }

    /// <summary>
    /// Conditional("Debug"). Shows <see cref="WindowPropertyGrid"/> window
    /// to edit the properties of the current editor.
    /// </summary>
    [Conditional("DEBUG")]
    public static void TestShowEditorProperties()
    {
        var editor = GetEditor();
        if (editor is null)
        {
            return;
        }

        // Deferred to idle time so the window opens after the current menu handling has finished.
        App.AddIdleTask(() =>
        {
            App.Log("Show SyntaxEdit Properties Window");
            WindowPropertyGrid.ShowDefault(
                "SyntaxEdit Properties",
                editor,
                true);
        });
    }

    /// <summary>
    /// Conditional("Debug"). Logs the test name and creates the license provider.
    /// </summary>
    [Conditional("DEBUG")]
    [Description("License.LogExistingLicenses")]
    public static void TestLogExistingLicenses()
    {
        App.Log("License.LogExistingLicenses");

        // The provider is created only for the effects of its constructor; the instance is not
        // kept.
        new UILicenseProvider();
    }

    [Conditional("DEBUG")]
    [Description("License.RunTimeLicenseDialog")]
    public static void TestRunTimeLicenseDialog()
    {
    }

    [Conditional("DEBUG")]
    [Description("License.DesignTimeLicenseDialog")]
    public static void TestDesignTimeLicenseDialog()
    {
    }

    [Conditional("DEBUG")]
    public static void TestLogSyntaxEditColors()
    {
    }

    /// <summary>
    /// Searches and returns suitable SyntaxEdit.
    /// </summary>
    public static SyntaxEdit? GetEditor()
    {
        // Returns the first visible editor whose HideFromTests attribute is missing or false.
        foreach (var edit in ControlUtils.EnumVisibleControls<SyntaxEdit>())
        {
            object? val = edit.CustomAttr["HideFromTests"];
            // A non-null value that is not a bool makes this cast throw.
            if (val is null || (bool)val == false)
                return edit;
        }

        return null;
    }

    /// <summary>
    /// Gets event handlers of the editor.
    /// </summary>
    /// <param name="edit">Editor.</param>
    public static EventHandlers? Handlers(SyntaxEdit? edit)
    {
        // Returns null when the editor is null or its handlers are of another type.
        return edit?.EventHandlers as EventHandlers;
    }

    /// <summary>
    /// Conditional("Debug"). Runs the action for the current editor
    /// in the idle time and logs its name.
    /// </summary>
    /// <param name="name">Sub name of the 'SyntaxEdit'.</param>
    /// <param name="action">Action taking 'SyntaxEdit'.</param>
    [Conditional("DEBUG")]
    public static void RunEditorAction(
        string name,
        Action<SyntaxEdit> action)
    {
        var editor = GetEditor();
        if (editor is null)
        {
            return;
        }

        App.AddIdleTask(() =>
        {
            App.Log("SyntaxEdit." + name);
            // Focus is set and pending events are processed before the action runs, so the action
            // sees a focused editor.
            editor.SetFocusIfPossible();
            App.DoEvents();
            action.Invoke(editor);
        });
    }

    [Conditional("DEBUG")]
    [Description("SyntaxEdit.ListMembers (Ctrl+J)")]
    public static void TestListMembers()
    {
    }

    [Conditional("DEBUG")]
    [Description("SyntaxEdit.ParameterInfo (Ctrl+Shift+Space)")]
    public static void TestParameterInfo()
    {
    }

    [Conditional("DEBUG")]
    [Description("SyntaxEdit.QuickInfo(Ctrl+K, Ctrl+I)")]
    public static void TestQuickInfo()
    {
    }

    [Conditional("DEBUG")]
    [Description("SyntaxEdit.CompleteWord (Ctrl+Space)")]
    public static void TestCompleteWord()
    {
    }

    [Conditional("DEBUG")]
    [Description("SyntaxEdit.InsertSnippet (Ctrl+K, Ctrl+X)")]
    public static void TestInsertSnippet()
    {
    }

    [Conditional("DEBUG")]
    [Description("SyntaxEdit.GoToLine")]
    public static void TestEditorGoToLine()
    {
    }

    [Conditional("DEBUG")]
    [Description("MessageBoxHandler.Show")]
    public static void TestMessageBox()
    {
        MessageBoxHandler.Show("Test MessageBox");
    }

    [Conditional("DEBUG")]
    [Description("SyntaxEdit.LogOptions")]
    public static void TestEditorLogOptions()
    {
    }

    internal static void Log(string message)
    {
        App.Log(message);
    }
}
