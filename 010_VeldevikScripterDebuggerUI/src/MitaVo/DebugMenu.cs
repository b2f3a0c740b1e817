using System;
using System.Linq;
using Veldevik.Drawing;

using Veldevik.Common;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo;

/// <summary>
/// Represents a Debug menu item (top-level menu with child debug actions).
/// </summary>
public class DebugMenu : MenuItem
{
    private bool? isDarkBackground;
    /// <summary>
    /// Every access to the controller goes through Value with a null check, so the click actions do
    /// nothing while no controller is set.
    /// </summary>
    private WeakReferenceValue<DebuggerController> controller =
        new();
    private bool isDebugEnabled = true;

    /// <summary>
    /// Initializes a new instance of the <see cref="DebugMenu"/> class.
    /// </summary>
    public DebugMenu()
    {
        CompileMenuItem = new MenuItem();
        StartDebugMenuItem = new MenuItem();
        StopDebugMenuItem = new MenuItem();
        DebugBreakMenuItem = new MenuItem();
        StepIntoMenuItem = new MenuItem();
        StepOverMenuIem = new MenuItem();
        StepOutMenuIem = new MenuItem();
        EvaluateMenuItem = new MenuItem();
        RunToCursorMenuItem = new MenuItem();
        StartWithoutDebugMenuItem = new MenuItem();

        // These names are what FindMenuItem and UpdateShortcut match, so renaming an item breaks
        // shortcut updates by name.
        Name = "miDebug";
        Text = "Debug";

        CompileMenuItem.Name = "miCompile";
        CompileMenuItem.ShortcutKeys = Keys.F6;
        CompileMenuItem.Text = StringConsts.DebuggerCompile;

        StartDebugMenuItem.Name = "miStartDebug";
        StartDebugMenuItem.ShortcutKeys = Keys.F5;
        StartDebugMenuItem.Text = StringConsts.DebuggerStart;

        StartWithoutDebugMenuItem.Name = "miStartWithoutDebugMenuItem";
        StartWithoutDebugMenuItem.ShortcutKeys = Keys.Control | Keys.F5;
        StartWithoutDebugMenuItem.Text = StringConsts.StartWithoutDebugging;

        StopDebugMenuItem.Name = "miStopDebug";
        StopDebugMenuItem.ShortcutKeys = Keys.Shift | Keys.F5;
        StopDebugMenuItem.Text = StringConsts.DebuggerStop;
        // The item stays disabled until OnUpdateItemsEnabled runs with a controller that allows
        // stopping.
        StopDebugMenuItem.IsEnabled = false;

        DebugBreakMenuItem.Name = "miDebugBreak";
        DebugBreakMenuItem.Text = StringConsts.DebuggerBreak;

        StepIntoMenuItem.Name = "miStepInto";
        StepIntoMenuItem.ShortcutKeys = Keys.F11;
        StepIntoMenuItem.Text = StringConsts.DebuggerStepInto;

        StepOverMenuIem.Name = "miStepOver";
        StepOverMenuIem.ShortcutKeys = Keys.F10;
        StepOverMenuIem.Text = StringConsts.DebuggerStepOver;

        StepOutMenuIem.Name = "miStepOut";
        StepOutMenuIem.ShortcutKeys = Keys.Shift | Keys.F11;
        StepOutMenuIem.Text = StringConsts.DebuggerStepOut;

        EvaluateMenuItem.Name = "miEvaluate";
        EvaluateMenuItem.ShortcutKeys = Keys.Shift | Keys.F9;
        EvaluateMenuItem.Text = StringConsts.DebuggerEvaluate;
        EvaluateMenuItem.IsEnabled = false;

        RunToCursorMenuItem.Name = "RunToCursorMenuItem";
        RunToCursorMenuItem.ShortcutKeys = Keys.Control | Keys.F10;
        RunToCursorMenuItem.Text = StringConsts.RunToCursor;
        RunToCursorMenuItem.IsEnabled = false;

        // Each action reads the controller at click time, so it follows later Controller changes
        // without being rebound.
        StepIntoMenuItem.ClickAction = () => controller.Value?.StepInto();
        StepOverMenuIem.ClickAction = () => controller.Value?.StepOver();
        StepOutMenuIem.ClickAction = () => controller.Value?.StepOut();
        EvaluateMenuItem.ClickAction = () => controller.Value?.EvalExpression();
        RunToCursorMenuItem.ClickAction = () => controller.Value?.RunToCursor();
        CompileMenuItem.ClickAction = () => controller.Value?.Compile();
        StartDebugMenuItem.ClickAction = () => controller.Value?.StartDebug();
        StartWithoutDebugMenuItem.ClickAction = () => controller.Value?.StartWithoutDebug();
        StopDebugMenuItem.ClickAction = () => controller.Value?.StopDebug();
        DebugBreakMenuItem.ClickAction = () => controller.Value?.DebugBreak();

        // Images are built from the static colors and IsDarkBackground as they are now; later
        // color changes show only when InitImages runs again.
        InitImages();

        // The order in which items are added is the order of the menu.
        Items.Add(CompileMenuItem);
        Items.Add(StartDebugMenuItem);
        Items.Add(StartWithoutDebugMenuItem);
        Items.Add(StopDebugMenuItem);
        Items.Add(DebugBreakMenuItem);
        Items.Add(StepIntoMenuItem);
        Items.Add(StepOverMenuIem);
        Items.Add(StepOutMenuIem);
        Items.Add(RunToCursorMenuItem);
        Items.Add(EvaluateMenuItem);
    }

    /// <summary>
    /// Gets or sets a value indicating whether use color images for toolbar buttons.
    /// </summary>
    public virtual bool UseColorImages { get; set; } = true;

    /// <summary>
    /// The default color of the "Restart Debugging" button's icon.
    /// </summary>
    public static LightDarkColor RestartButtonColor { get; set; } = LightDarkColors.Blue;

    /// <summary>
    /// The default color of the "Stop Debugging" button's icon.
    /// </summary>
    public static LightDarkColor StopButtonColor { get; set; } = LightDarkColors.Red;

    /// <summary>
    /// The default color of the "Step Into" button's icon.
    /// </summary>
    public static LightDarkColor StepIntoButtonColor { get; set; } = LightDarkColors.Blue;

    /// <summary>
    /// The default color of the "Step Over" button's icon.
    /// </summary>
    public static LightDarkColor StepOverButtonColor { get; set; } = LightDarkColors.Blue;

    /// <summary>
    /// The default color of the "Step Out" button's icon.
    /// </summary>
    public static LightDarkColor StepOutButtonColor { get; set; } = LightDarkColors.Blue;

    /// <summary>
    /// The default color of the "Start Debugging" button's icon.
    /// </summary>
    public static LightDarkColor StartButtonColor { get; set; } = LightDarkColors.Green;

    /// <summary>
    /// Gets the controller attached to this menu. Usually it is of
    /// <see cref="DebuggerController"/> class.
    /// </summary>
    public virtual DebuggerController? Controller
    {
        get
        {
            return controller.Value;
        }

        set
        {
            // Setting the same controller again does nothing.
            if (Controller == value)
                return;

            // The old controller is unsubscribed before being replaced, so its events no longer
            // update this menu.
            if(Controller is not null)
            {
                Controller.UpdateDebugButtonsEnabled -= OnUpdateItemsEnabled;
                Controller.UpdateDebugButtonsVisible -= OnUpdateItemsVisible;
            }

            this.controller.Value = value;

            if (Controller is not null)
            {
                Controller.UpdateDebugButtonsEnabled += OnUpdateItemsEnabled;
                Controller.UpdateDebugButtonsVisible += OnUpdateItemsVisible;
            }

            // States are refreshed at once so the items reflect the new controller, or the
            // defaults when it is null.
            OnUpdateItemsVisible(controller, EventArgs.Empty);
            OnUpdateItemsEnabled(controller, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Returns a menu item that starts debugging.
    /// </summary>
    public MenuItem StartDebugMenuItem { get; }

    /// <summary>
    /// Returns a menu item that starts the script without debugging.
    /// </summary>
    public MenuItem StartWithoutDebugMenuItem { get; }

    /// <summary>
    /// Returns a menu item that compiles the script.
    /// </summary>
    public MenuItem CompileMenuItem { get; }

    /// <summary>
    /// Returns a menu item that stops debugging.
    /// </summary>
    public MenuItem StopDebugMenuItem { get; }

    /// <summary>
    /// Returns debug break item, allows to enter debugger.
    /// </summary>
    public MenuItem DebugBreakMenuItem { get; }

    /// <summary>
    /// Returns the 'Step Into' menu item.
    /// </summary>
    public MenuItem StepIntoMenuItem { get; }

    /// <summary>
    /// Returns the 'Step Over' menu item.
    /// </summary>
    public MenuItem StepOverMenuIem { get; }

    /// <summary>
    /// Returns the 'Step Out' menu item.
    /// </summary>
    public MenuItem StepOutMenuIem { get; }

    /// <summary>
    /// Returns the 'Evaluate' menu item.
    /// </summary>
    public MenuItem EvaluateMenuItem { get; }

    /// <summary>
    /// Returns the 'Run To Cursor' menu item.
    /// </summary>
    public MenuItem RunToCursorMenuItem { get; }

    /// <summary>
    /// Gets or sets whether initially it show dark or light background images.
    /// </summary>
    /// <remarks>
    /// The default value is <see langword="null"/>, so the value comes from
    /// the <see cref="SystemSettings.AppearanceIsDark"/> property.
    /// </remarks>
    public virtual bool IsDarkBackground
    {
        get
        {
            return isDarkBackground ?? SystemSettings.AppearanceIsDark;
        }

        set
        {
            // Images are rebuilt only on a real change. Once set, the value can't return to null,
            // so it no longer follows SystemSettings.AppearanceIsDark.
            if (isDarkBackground == value)
                return;
            isDarkBackground = value;
            InitImages();
        }
    }

    /// <summary>
    /// Gets or sets whether debugging features are enabled and buttons could be pressed.
    /// </summary>
    /// <remarks>
    /// Disabling debug features could be useful when debugging is running, but we fear
    /// that users could accidentally press one of the disabled buttons.
    /// </remarks>
    public virtual bool IsDebugEnabled
    {
        get
        {
            return isDebugEnabled;
        }

        set
        {
            if (isDebugEnabled == value)
                return;

            isDebugEnabled = value;

            // Every enabled state is recomputed, because each one is combined with IsDebugEnabled.
            OnUpdateItemsEnabled(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// Gets allowed debug commands. The result is from <see cref="DebuggerController"/>.
    /// </summary>
    public virtual AllowedDebuggerCommands AllowedDebuggerCommands
    {
        get
        {
            // Without a controller the defaults from DebuggerConsts apply.
            return controller.Value?.AllowedDebuggerCommands
                   ?? DebuggerConsts.DefaultAllowedDebuggerCommands;
        }
    }

    /// <summary>
    /// Localizes with new culture.
    /// </summary>
    public virtual void Localize()
    {
        LoadFromResource();
    }

    /// <summary>
    /// Updates shortcut.
    /// </summary>
    public virtual void UpdateShortcut(string name, Keys keys)
    {
        MenuItem? item = FindMenuItem(name);
        if(item is not null)
        {
            item.ShortcutKeys = keys;
        }
    }

    /// <summary>
    /// Finds menu item that has specified name.
    /// </summary>
    /// <param name="name">Name of the menu item.</param>
    /// <returns>Item found or <c>null</c>.</returns>
    public virtual MenuItem? FindMenuItem(string name)
    {
        foreach (MenuItem item in Items)
        {
            // Only direct child items are searched with a case-sensitive compare, and the first
            // match wins.
            if (string.Compare(item.Name, name) == 0)
                return item;
        }

        return null;
    }

    /// <summary>
    /// Called when debugger command buttons should be updated in the toolbar
    /// or menu item in main menu.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event arguments.</param>
    public virtual void OnUpdateItemsVisible(object? sender, EventArgs e)
    {
        // Each item is visible only when its flag is set in AllowedDebuggerCommands.
        BaseObject.Invoke(() =>
        {
            StartDebugMenuItem.Visible =
                (AllowedDebuggerCommands & AllowedDebuggerCommands.Start)
                != 0;

            StartWithoutDebugMenuItem.Visible =
                (AllowedDebuggerCommands & AllowedDebuggerCommands.StartWithoutDebug)
                != 0;

            StopDebugMenuItem.Visible =
                (AllowedDebuggerCommands & AllowedDebuggerCommands.Stop) != 0;

            CompileMenuItem.Visible =
                (AllowedDebuggerCommands & AllowedDebuggerCommands.Compile) != 0;

            DebugBreakMenuItem.Visible =
                (AllowedDebuggerCommands & AllowedDebuggerCommands.Break) != 0;

            StepIntoMenuItem.Visible =
                (AllowedDebuggerCommands & AllowedDebuggerCommands.StepInto) != 0;

            StepOverMenuIem.Visible =
                (AllowedDebuggerCommands & AllowedDebuggerCommands.StepOver) != 0;

            StepOutMenuIem.Visible =
                (AllowedDebuggerCommands & AllowedDebuggerCommands.StepOut) != 0;

            EvaluateMenuItem.Visible =
                (AllowedDebuggerCommands & AllowedDebuggerCommands.Evaluate) != 0;

            RunToCursorMenuItem.Visible =
                (AllowedDebuggerCommands & AllowedDebuggerCommands.RunToCursor) != 0;
        });
    }

    /// <summary>
    /// Called when debugger command buttons should be updated in the toolbar
    /// or menu item in main menu.
    /// </summary>
    /// <param name="sender">Event sender.</param>
    /// <param name="e">Event arguments.</param>
    public virtual void OnUpdateItemsEnabled(object? sender, EventArgs e)
    {
        BaseObject.Invoke(() =>
        {
            // The start text comes from the controller on every update and replaces the localized
            // text; without a controller it becomes empty.
            StartDebugMenuItem.Text = Controller?.StartDebugMenuText ?? string.Empty;
            StartDebugMenuItem.IsEnabled = Debugger(Controller?.CanStartDebug);

            CompileMenuItem.IsEnabled = Debugger(Controller?.CanCompile);

            StartWithoutDebugMenuItem.IsEnabled = Debugger(Controller?.CanStartWithoutDebug);
            StopDebugMenuItem.IsEnabled = Debugger(Controller?.CanStop);
            DebugBreakMenuItem.IsEnabled = Debugger(Controller?.CanBreak);
            StepOutMenuIem.IsEnabled = Debugger(Controller?.CanStepOut);
            EvaluateMenuItem.IsEnabled = Debugger(Controller?.CanEvaluate);
            RunToCursorMenuItem.IsEnabled = Debugger(Controller?.CanRunToCursor);
            StepOverMenuIem.IsEnabled = Debugger(Controller?.CanStepOver);
            StepIntoMenuItem.IsEnabled = Debugger(Controller?.CanStepInto);
        });
    }

    /// <summary>
    /// Gets or sets size of the debug button images.
    /// </summary>
    public static int ImageSize { get; set; } = 16;

    /// <summary>
    /// Assigns images to the menu items.
    /// </summary>
    protected virtual void InitImages()
    {
        CompileMenuItem.Image = ToImage(KnownDebugSvgImages.ImgCompile, StartButtonColor);
        StartDebugMenuItem.Image = ToImage(KnownDebugSvgImages.ImgStartDebug, StartButtonColor);
        StartWithoutDebugMenuItem.Image = ToImage(
            KnownDebugSvgImages.ImgStartNoDebug, StartButtonColor);
        StepIntoMenuItem.Image = ToImage(KnownDebugSvgImages.ImgStepIn, StepIntoButtonColor);
        StepOverMenuIem.Image = ToImage(KnownDebugSvgImages.ImgStepOver, StepOverButtonColor);
        StepOutMenuIem.Image = ToImage(KnownDebugSvgImages.ImgStepOut, StepOutButtonColor);
        DebugBreakMenuItem.Image = ToImage(KnownDebugSvgImages.ImgBreakAll);
        StopDebugMenuItem.Image = ToImage(KnownDebugSvgImages.ImgStop, StopButtonColor);
        EvaluateMenuItem.Image = ToImage(KnownDebugSvgImages.ImgEvaluate);
    }

    /// <summary>
    /// Loads texts of the menu items from the resources.
    /// </summary>
    protected virtual void LoadFromResource()
    {
        CompileMenuItem.Text = StringConsts.DebuggerCompile;
        StartDebugMenuItem.Text = StringConsts.DebuggerStart;
        StartWithoutDebugMenuItem.Text = StringConsts.StartWithoutDebugging;
        StopDebugMenuItem.Text = StringConsts.DebuggerStop;
        StepIntoMenuItem.Text = StringConsts.DebuggerStepInto;
        StepOverMenuIem.Text = StringConsts.DebuggerStepOver;
        StepOutMenuIem.Text = StringConsts.DebuggerStepOut;
        EvaluateMenuItem.Text = StringConsts.DebuggerEvaluate;
        RunToCursorMenuItem.Text = StringConsts.RunToCursor;
        DebugBreakMenuItem.Text = StringConsts.DebuggerBreak;
        Text = StringConsts.DebugMenuCaption;
    }

    /// <summary>
    /// A null flag (no controller) counts as disabled. For example, IsDebugEnabled false with
    /// CanStop true gives false.
    /// </summary>
    private bool Debugger(bool? enabled)
    {
        return IsDebugEnabled && (enabled ?? false);
    }

    /// <summary>
    /// When UseColorImages is off, no color override is set here before rendering.
    /// </summary>
    private ImageSet ToImage(SvgImage svg, Color? color = null)
    {
        if(UseColorImages)
        {
            svg.SetColorOverride(
                KnownSvgColor.Normal,
                IsDarkBackground,
                color);
        }

        return svg.AsNormal(
            size: ImageSize,
            isDarkBackground: IsDarkBackground);
    }
}
