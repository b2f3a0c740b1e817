using System;
using System.ComponentModel;

using Veldevik.Common;
using Veldevik.Drawing;
using MitaVo;
using MitaVo.Extensions;

using UIKeys = MitaVo.Keys;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// A toolbar that handles debugging actions such as compiling, running,
    /// stop debugging etc.
    /// </summary>
    /// <remarks>
    /// To use this toolbar, set <see cref="Controller"/> property.
    /// </remarks>
    public class DebuggerControlToolbar : ToolBar
    {
        /// <summary>
        /// Path to the images for the toolbar buttons.
        /// </summary>
        public static string ResPrefix = "embres:Veldevik.Scripter.Debugger.UI.MitaVo.Resources.Svg.";

        /// <summary>
        /// The controller is held through a weak reference, so the toolbar does not keep it alive.
        /// Controller may become null once the controller is collected.
        /// </summary>
        private WeakReferenceValue<DebuggerController> debuggerController = new();

        private bool isDebugEnabled = true;

        /// <summary>
        /// Gets or sets a value indicating that color debug images must be used
        /// (as opposed to dimmed images).
        /// </summary>
        public virtual bool UseColorImages { get; set; } = true;

        /// <summary>
        /// Initializes a new instance of the <see cref="DebuggerControlToolbar"/> class.
        /// </summary>
        public DebuggerControlToolbar()
        {
            // The order of these calls sets the order of the buttons on the toolbar. Each stored
            // id is used later to enable, show or relabel its button.
            ButtonIdStartDebug = AddButtonStartDebug();
            ButtonIdStartNoDebug = AddButtonStartNoDebug();
            ButtonIdCompile = AddButtonCompile();
            AddSeparator();
            ButtonIdBreakAll = AddButtonBreakAll();
            ButtonIdStopDebugging = AddButtonStopDebugging();
            AddSeparator();
            ButtonIdStepInto = AddButtonStepInto();
            ButtonIdStepOver = AddButtonStepOver();
            ButtonIdStepOut = AddButtonStepOut();
            ButtonIdEvaluate = AddButtonEvaluate();
            ButtonIdRunToCursor = AddButtonRunToCursor();

            // Buttons show only their images. The captions serve as tool names and short help.
            TextVisible = false;
        }

        /// <summary>
        /// Gets or sets debugger controller.
        /// </summary>
        public virtual DebuggerController? Controller
        {
            get
            {
                return debuggerController.Value;
            }

            set
            {
                // The old controller's handlers are removed before the reference is replaced. Once
                // replaced, they can no longer be reached.
                if (Controller == value)
                    return;
                if (Controller is not null)
                {
                    Controller.UpdateDebugButtonsEnabled -= OnUpdateDebugButtonsEnabled;
                    Controller.UpdateDebugButtonsVisible -= OnUpdateDebugButtonsVisible;
                }

                debuggerController.Value = value;
                if (Controller is not null)
                {
                    Controller.UpdateDebugButtonsEnabled += OnUpdateDebugButtonsEnabled;
                    Controller.UpdateDebugButtonsVisible += OnUpdateDebugButtonsVisible;
                }

                // Both refreshes run right away, so the buttons match the new controller, or the
                // null state, without waiting for an event.
                OnUpdateDebugButtonsVisible(debuggerController, EventArgs.Empty);
                OnUpdateDebugButtonsEnabled(debuggerController, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets or sets whether debugging commands must be available in UI.
        /// </summary>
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
                // Turning debugging off only disables buttons. It does not hide them.
                OnUpdateDebugButtonsEnabled(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Gets allowed debugger commands. This value is taken from
        /// <see cref="Controller"/>.<see cref="DebuggerController.AllowedDebuggerCommands"/>
        /// property and is used to determine whether button is actually shown.
        /// </summary>
        [Browsable(false)]
        public virtual AllowedDebuggerCommands AllowedDebuggerCommands
        {
            get
            {
                // With no controller, the default command set decides visibility.
                return Controller?.AllowedDebuggerCommands
                    ?? DebuggerConsts.DefaultAllowedDebuggerCommands;
            }
        }

        /// <summary>
        /// Gets a unique identifier assigned to a Start debugging button.
        /// </summary>
        public ObjectUniqueId ButtonIdStartDebug { get; internal set; }

        /// <summary>
        /// Gets a unique identifier assigned to Start without debugging button.
        /// </summary>
        public ObjectUniqueId ButtonIdStartNoDebug { get; internal set; }

        /// <summary>
        /// Gets a unique identifier assigned to a button used to compile a program.
        /// </summary>
        public ObjectUniqueId ButtonIdCompile { get; internal set; }

        /// <summary>
        /// Gets a unique identifier assigned to Break All button.
        /// </summary>
        public ObjectUniqueId ButtonIdBreakAll { get; internal set; }

        /// <summary>
        /// Gets a unique identifier assigned to Stop debugging button.
        /// </summary>
        public ObjectUniqueId ButtonIdStopDebugging { get; internal set; }

        /// <summary>
        /// Gets a unique identifier assigned to Step Into button.
        /// </summary>
        public ObjectUniqueId ButtonIdStepInto { get; internal set; }

        /// <summary>
        /// Gets a unique identifier assigned to Step Over button.
        /// </summary>
        public ObjectUniqueId ButtonIdStepOver { get; internal set; }

        /// <summary>
        /// Gets a unique identifier assigned to Step Out button.
        /// </summary>
        public ObjectUniqueId ButtonIdStepOut { get; internal set; }

        /// <summary>
        /// Gets a unique identifier assigned to Evaluate button.
        /// </summary>
        public ObjectUniqueId ButtonIdEvaluate { get; internal set; }

        /// <summary>
        /// Gets a unique identifier assigned to Run to Cursor button.
        /// </summary>
        public ObjectUniqueId ButtonIdRunToCursor { get; internal set; }

        /// <summary>
        /// Create new debug button.
        /// </summary>
        public virtual ObjectUniqueId AddButton(
            string text,
            string resName,
            UIKeys keys,
            Action action,
            LightDarkColor? color = null)
        {
            var caption = text;
            // The tool name is the caption with underscores removed, so mnemonic markers do not
            // end up in the name.
            var toolName = caption.RemoveUnderscore();

            MonoSvgImage? image = null;

            // An empty resource name gives a button with no image, as for Run to Cursor.
            if (!string.IsNullOrEmpty(resName))
            {
                image = new(ResPrefix + resName);
                // Only the black parts of the SVG are recolored. When color is null, the override
                // is applied with null.
                if (UseColorImages)
                    image.SetColorOverride(KnownSvgColor.Black, color);
            }

            var id = AddSpeedBtn(
                caption,
                image,
                toolName,
                (s, e) =>
                {
                    // The action is queued as an idle task and not run inside the click handler.
                    // The command runs after the click has been processed.
                    App.AddIdleTask(action);
                });

            SetToolShortcut(id, keys);

            return id;
        }

        /// <summary>
        /// Adds a 'start' button to UI.
        /// </summary>
        public virtual ObjectUniqueId AddButtonStartDebug()
        {
            return AddButton(
                StringConsts.DebuggerStart,
                "debug-run.svg",
                UIKeys.F5,
                () => Controller?.StartDebug(),
                DebugMenu.StartButtonColor);
        }

        /// <summary>
        /// Adds a 'start with no debugging' button to UI.
        /// </summary>
        public ObjectUniqueId AddButtonStartNoDebug()
        {
            return AddButton(
                StringConsts.StartWithoutDebugging,
                "debug-run-nodebug.svg",
                UIKeys.Control | UIKeys.F5,
                () => Controller?.StartWithoutDebug(),
                DebugMenu.StartButtonColor);
        }

        /// <summary>
        /// Add a button used to compile a program.
        /// </summary>
        public ObjectUniqueId AddButtonCompile()
        {
            return AddButton(
                StringConsts.DebuggerCompile,
                "debug-compile.svg",
                UIKeys.F6,
                () => Controller?.Compile(),
                DebugMenu.StartButtonColor);
        }

        /// <summary>
        /// Add 'break all' button.
        /// </summary>
        public ObjectUniqueId AddButtonBreakAll()
        {
            return AddButton(
                StringConsts.DebuggerBreak,
                "debug-break-all.svg",
                UIKeys.Control | UIKeys.Alt | UIKeys.Pause,
                () => Controller?.DebugBreak());
        }

        /// <summary>
        /// Add 'stop debugging' button.
        /// </summary>
        public ObjectUniqueId AddButtonStopDebugging()
        {
            return AddButton(
                StringConsts.DebuggerStop,
                "debug-stop.svg",
                UIKeys.Shift | UIKeys.F5,
                () => Controller?.StopDebug(),
                DebugMenu.StopButtonColor);
        }

        /// <summary>
        /// Add 'step into' button.
        /// </summary>
        public ObjectUniqueId AddButtonStepInto()
        {
            return AddButton(
                StringConsts.DebuggerStepInto,
                "debug-step-in.svg",
                UIKeys.F11,
                () => Controller?.StepInto(),
                DebugMenu.StepIntoButtonColor);
        }

        /// <summary>
        /// Add 'step over' button.
        /// </summary>
        public ObjectUniqueId AddButtonStepOver()
        {
            return AddButton(
                StringConsts.DebuggerStepOver,
                "debug-step-over.svg",
                UIKeys.F10,
                () => Controller?.StepOver(),
                DebugMenu.StepOverButtonColor);
        }

        /// <summary>
        /// Add 'step out' button.
        /// </summary>
        public ObjectUniqueId AddButtonStepOut()
        {
            return AddButton(
                StringConsts.DebuggerStepOut,
                "debug-step-out.svg",
                UIKeys.Shift | UIKeys.F11,
                () => Controller?.StepOut(),
                DebugMenu.StepOutButtonColor);
        }

        /// <summary>
        /// Add 'evaluate' button.
        /// </summary>
        public ObjectUniqueId AddButtonEvaluate()
        {
            return AddButton(
                StringConsts.DebuggerEvaluate,
                "evaluate.svg",
                UIKeys.Shift | UIKeys.F9,
                () => Controller?.EvalExpression(),
                LightDarkColors.Blue);
        }

        /// <summary>
        /// Add 'run to cursor' button.
        /// </summary>
        public ObjectUniqueId AddButtonRunToCursor()
        {
            return AddButton(
                StringConsts.RunToCursor,
                string.Empty,
                UIKeys.Control | UIKeys.F10,
                () => Controller?.RunToCursor(),
                LightDarkColors.Blue);
        }

        /// <summary>
        /// Loads text from resource.
        /// </summary>
        public void Localize()
        {
            LoadFromResource();
        }

        /// <summary>
        /// Reacts to the <see cref="DebuggerController.UpdateDebugButtonsEnabled"/>
        /// event.
        /// </summary>
        public virtual void UpdateDebugButtonsEnabled()
        {
            BaseObject.Invoke(() =>
            {
                // Every button needs both IsDebugEnabled and the controller's Can* check. With no
                // controller, every button is disabled.
                var canRun = IsDebugEnabled
                    && Controller?.CanStartDebug == true;
                SetToolEnabled(ButtonIdStartDebug, canRun);
                // The hint switches between Start and Continue with the debugger state. A later
                // call to Localize resets it to the Start text.
                SetToolShortHelp(ButtonIdStartDebug, Controller?.StartDebugMenuText);

                canRun = IsDebugEnabled
                    && Controller?.CanStartWithoutDebug == true;
                SetToolEnabled(ButtonIdStartNoDebug, canRun);

                canRun = IsDebugEnabled
                    && Controller?.CanCompile == true;
                SetToolEnabled(ButtonIdCompile, canRun);

                var canStop = IsDebugEnabled
                    && Controller?.CanStop == true;
                SetToolEnabled(ButtonIdStopDebugging, canStop);

                bool canBreak = IsDebugEnabled
                    && Controller?.CanBreak == true;
                SetToolEnabled(ButtonIdBreakAll, canBreak);

                bool canStepInto = IsDebugEnabled
                    && Controller?.CanStepInto == true;
                SetToolEnabled(ButtonIdStepInto, canStepInto);

                bool canStepOver = IsDebugEnabled
                    && Controller?.CanStepOver == true;
                SetToolEnabled(ButtonIdStepOver, canStepOver);

                bool canStepOut = IsDebugEnabled
                    && Controller?.CanStepOut == true;
                SetToolEnabled(ButtonIdStepOut, canStepOut);

                bool canEval = IsDebugEnabled
                    && Controller?.CanEvaluate == true;
                SetToolEnabled(ButtonIdEvaluate, canEval);

                bool canRunToCursor = IsDebugEnabled
                    && Controller?.CanRunToCursor == true;
                SetToolEnabled(ButtonIdRunToCursor, canRunToCursor);
            });
        }

        /// <summary>
        /// Reacts to the <see cref="DebuggerController.UpdateDebugButtonsVisible"/>
        /// event.
        /// </summary>
        public virtual void UpdateDebugButtonsVisible()
        {
            BaseObject.Invoke(() =>
            {
                // Visibility depends only on the allowed-command flags, never on the debugger
                // state. Hidden buttons can still be enabled.
                bool start = (AllowedDebuggerCommands & AllowedDebuggerCommands.Start) != 0;
                SetToolVisible(ButtonIdStartDebug, start);

                bool startWithoutDebug = (AllowedDebuggerCommands & AllowedDebuggerCommands.StartWithoutDebug) != 0;
                SetToolVisible(ButtonIdStartNoDebug, startWithoutDebug);

                bool compile = (AllowedDebuggerCommands & AllowedDebuggerCommands.Compile) != 0;
                SetToolVisible(ButtonIdCompile, compile);

                bool stop = (AllowedDebuggerCommands & AllowedDebuggerCommands.Stop) != 0;
                SetToolVisible(ButtonIdStopDebugging, stop);

                // Controls the visibility of the Break All button.
                bool breakAll = (AllowedDebuggerCommands & AllowedDebuggerCommands.Break) != 0;
                SetToolVisible(ButtonIdBreakAll, breakAll);

                bool evaluate = (AllowedDebuggerCommands & AllowedDebuggerCommands.Evaluate) != 0;
                SetToolVisible(ButtonIdEvaluate, evaluate);

                bool runToCursor = (AllowedDebuggerCommands & AllowedDebuggerCommands.RunToCursor) != 0;
                SetToolVisible(ButtonIdRunToCursor, runToCursor);

                bool stepInto = (AllowedDebuggerCommands & AllowedDebuggerCommands.StepInto) != 0;
                SetToolVisible(ButtonIdStepInto, stepInto);

                bool stepOver = (AllowedDebuggerCommands & AllowedDebuggerCommands.StepOver) != 0;
                SetToolVisible(ButtonIdStepOver, stepOver);

                bool stepOut = (AllowedDebuggerCommands & AllowedDebuggerCommands.StepOut) != 0;
                SetToolVisible(ButtonIdStepOut, stepOut);
            });
        }

        /// <summary>
        /// Handles the UpdateDebugButtonsVisible event.
        /// </summary>
        protected void OnUpdateDebugButtonsVisible(object? sender, EventArgs e)
        {
            UpdateDebugButtonsVisible();
        }

        /// <summary>
        /// Handles the UpdateDebugButtonsEnabled event.
        /// </summary>
        protected void OnUpdateDebugButtonsEnabled(object? sender, EventArgs e)
        {
            UpdateDebugButtonsEnabled();
        }

        private void LoadFromResource()
        {
            // Restores every button's hint text to its default string, including the Start
            // button's hint, which UpdateDebugButtonsEnabled may have set to Continue.
            SetToolShortHelp(ButtonIdStartDebug, StringConsts.DebuggerStart);
            SetToolShortHelp(ButtonIdStartNoDebug, StringConsts.StartWithoutDebugging);
            SetToolShortHelp(ButtonIdCompile, StringConsts.DebuggerCompile);
            SetToolShortHelp(ButtonIdStopDebugging, StringConsts.DebuggerStop);
            SetToolShortHelp(ButtonIdStepInto, StringConsts.DebuggerStepInto);
            SetToolShortHelp(ButtonIdStepOver, StringConsts.DebuggerStepOver);
            SetToolShortHelp(ButtonIdStepOut, StringConsts.DebuggerStepOut);
            SetToolShortHelp(ButtonIdEvaluate, StringConsts.DebuggerEvaluate);
            SetToolShortHelp(ButtonIdRunToCursor, StringConsts.RunToCursor);
            SetToolShortHelp(ButtonIdBreakAll, StringConsts.DebuggerBreak);
        }
    }
}
