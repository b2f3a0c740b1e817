/*
 * Hosts the debugger's output view: a toolbar with a title, an optional filter picture, two sticky
 * toggle buttons and a more-actions button, above an output text box with a copy and clear-all
 * context menu. Text reaches it from four sources: debugger log messages, Console output
 * redirected through the nested ConsoleWriter, trace events when enabled, and direct Write calls.
 * Every source hands its text to an OutputTextBoxController, which queues it, keeps the debug and
 * general histories and decides what the box shows. The toggle buttons flip the controller's
 * filters and mirror them as sticky state. The static defaults are read only in the constructor,
 * so they must be set before a panel is built.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using Veldevik.Drawing;
using MitaVo;
using MitaVo.Localization;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    public class OutputPanel : Panel, IDebuggerOutputPanel
    {
        /// <summary>
        /// Factory for the output view. Its result is used only if it is a Control, otherwise a new
        /// OutputTextBox is built. The OutputTextBox property then casts the same object to
        /// IOutputTextBox, so a factory result must be both.
        /// </summary>
        public static Func<IOutputTextBox>? CreateOutputTextBox = null;

        /// <summary>
        /// Gets or sets default value of <see cref="ShowTraceMessages"/>.
        /// </summary>
        public static bool DefaultShowTraceMessages = false;

        /// <summary>
        /// Gets or sets default value of <see cref="LongTapForContextMenu"/>
        /// </summary>
        public static bool DefaultLongTapForContextMenu = true;

        /// <summary>
        /// Gets or sets default value of <see cref="AddFilterImage"/>.
        /// </summary>
        public static bool DefaultAddFilterImage = true;

        private readonly ObjectUniqueId titleId;
        /// <summary>
        /// Null when DefaultAddFilterImage was false at construction, because then no picture is
        /// added.
        /// </summary>
        private readonly ObjectUniqueId? filterImageId;
        private readonly ObjectUniqueId buttonIdDebugger;
        private readonly ObjectUniqueId buttonIdGeneral;
        private readonly ObjectUniqueId buttonIdMoreActions;
        private readonly ToolBar toolBar = new ToolBar() { TextVisible = true, ItemSize = 32 };
        private readonly Control outputControl;
        private readonly ContextMenuStrip contextMenu = new ContextMenuStrip();
        private readonly MenuItem cmiCopy = new MenuItem();
        private readonly MenuItem cmiClearAll = new MenuItem();
        /// <summary>
        /// Owns the queued text and the per-kind message histories. It wraps the same object that
        /// outputControl holds.
        /// </summary>
        private readonly OutputTextBoxController controller;
        /// <summary>
        /// The writer that Console output is redirected to while this panel exists.
        /// </summary>
        private readonly ConsoleWriter consoleOut;

        /// <summary>
        /// Runs once, before the first panel is created or any static member is used, so the trace
        /// listener is bound before any panel can subscribe to trace events.
        /// </summary>
        static OutputPanel()
        {
            // Bind TraceListener at startup
            DebugUtilities.BindTraceListener();
        }

        public OutputPanel()
        {
            // A null factory, a null result or a non-Control result all fall back to the built-in
            // OutputTextBox.
            outputControl = (CreateOutputTextBox?.Invoke() as Control) ?? new OutputTextBox();
            // Created after outputControl because the OutputTextBox property casts that field.
            controller = new OutputTextBoxController(OutputTextBox);

            Layout = LayoutStyle.Vertical;
            toolBar.Padding = 1;
            toolBar.SetVisibleBorders(false, false, false, true);

            titleId = toolBar.AddText(CommonStrings.Default.NotebookTabTitleOutput);
            if (DefaultAddFilterImage)
                filterImageId = toolBar.AddPicture(KnownSvgImages.ImgFilter);

            buttonIdDebugger = toolBar.AddStickyBtn(Common.StringConsts.DebugCaption, onClick: OnDebugButtonClick);
            buttonIdGeneral = toolBar.AddStickyBtn(Common.StringConsts.GeneralCaption, onClick: OnGeneralButtonClick);
            buttonIdMoreActions = ControlUtils.CreateMoreActionsButton(toolBar, contextMenu).UniqueId;

            // Both controller filters start out true, so both buttons start pressed. Later clicks
            // keep this mirror in step.
            toolBar.SetToolSticky(buttonIdGeneral, controller.ShowGeneralMessages);
            toolBar.SetToolSticky(buttonIdDebugger, controller.ShowDebugMessages);
            toolBar.Parent = this;

            // Fill makes the output take all the space left under the toolbar in the vertical
            // layout.
            outputControl.VerticalAlignment = VerticalAlignment.Fill;
            outputControl.Parent = this;
            // The same menu object was passed to the more-actions button above. Copy and clear-all
            // are added to it once, here.
            outputControl.ContextMenuStrip = contextMenu;
            outputControl.ContextMenuStrip.Add(cmiCopy);
            outputControl.ContextMenuStrip.Add(cmiClearAll);

            cmiCopy.Click += OnCopyMenuItemClick;
            cmiClearAll.Click += ClearAllMenuItem_Click;
            contextMenu.Opening += OnMenuOpening;

            // Console.SetOut is process-wide. Each new panel redirects Console to its own writer,
            // so the most recently created panel receives Console writes.
            consoleOut = new ConsoleWriter();
            consoleOut.WriteEvent += OnDebuggerConsoleMessageReceived;
            System.Console.SetOut(consoleOut);

            // Sets the menu captions, which were still empty, and rewrites the two button
            // captions. Localize repeats this later.
            LoadFromResource();
            // Trace subscription is decided once, here. Turning DefaultShowTraceMessages on later
            // affects only panels created afterwards.
            if (DefaultShowTraceMessages)
            {
                DebugUtilities.TraceWrite += OnTraceWrite;
                DebugUtilities.TraceWriteLine += OnTraceWriteLine;
            }

            if (DefaultLongTapForContextMenu)
            {
                ControlUtils.EnableContextMenuOnLongTap(outputControl);
            }
        }

        public ToolBar ToolBar
        {
            get
            {
                return toolBar;
            }
        }

        public ObjectUniqueId? ImageIdFilter
        {
            get
            {
                return filterImageId;
            }
        }

        public ObjectUniqueId ButtonIdTitle
        {
            get
            {
                return titleId;
            }
        }

        public ObjectUniqueId ButtonIdMoreActions
        {
            get
            {
                return buttonIdMoreActions;
            }
        }

        public ObjectUniqueId ButtonIdDebugger
        {
            get
            {
                return buttonIdDebugger;
            }
        }

        public ObjectUniqueId ButtonIdGeneral
        {
            get
            {
                return buttonIdGeneral;
            }
        }

        IScriptDebuggerBase? debugger;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IScriptDebuggerBase? Debugger
        {
            get
            {
                return debugger;
            }

            set
            {
                // Assigning the same instance again is skipped, so handlers are never attached
                // twice. Null detaches the old debugger without attaching a new one.
                if (debugger != value)
                {
                    if (debugger != null)
                        debugger.LogMessageReceived -= OnDebuggerLogMessageReceived;
                    debugger = value;
                    if (debugger != null)
                        debugger.LogMessageReceived += OnDebuggerLogMessageReceived;
                }
            }
        }

        public IOutputTextBox OutputTextBox
        {
            get
            {
                // Throws InvalidCastException if the factory produced a Control that is not an
                // IOutputTextBox.
                return (IOutputTextBox)outputControl;
            }
        }

        public Control OutputControl
        {
            get
            {
                return outputControl;
            }
        }

        [Browsable(false)]
        public string? SelectedMessage
        {
            get
            {
                return OutputTextBox.SelectedText;
            }
        }

        public virtual void Clear()
        {
            controller.Clear();
        }

        public void GoToBegin()
        {
            controller.GoToBegin();
        }

        public void SetDebugger(IScriptDebuggerBase? debugger)
        {
            Debugger = debugger;
        }

        /// <summary>
        /// Marshals the call through Invoke and uses the controller's waiting path, which processes
        /// the queue through Invoke rather than scheduling a background action.
        /// </summary>
        public virtual void WriteLineAndWait(string text, OutputMessageKind kind = OutputMessageKind.Debug)
        {
            Invoke(() =>
            {
                controller.WriteLineAndWait(text, kind);
            });
        }

        public virtual void WriteLine(string text, OutputMessageKind kind = OutputMessageKind.Debug)
        {
            Invoke(() =>
            {
                controller.WriteLine(text, kind);
            });
        }

        /// <summary>
        /// The new item goes into the shared context menu after copy and clear-all.
        /// </summary>
        public void AddContextMenuAction(string title, Action action)
        {
            OutputControl.ContextMenuStrip.Add(title, action);
        }

        public virtual void Localize()
        {
            LoadFromResource();
        }

        /// <summary>
        /// Goes through App.AddBackgroundInvokeAction instead of Invoke. A null trace line becomes
        /// an empty string plus a line break, which the controller drops, so nothing visible is
        /// added.
        /// </summary>
        protected virtual void OnTraceWriteLine(string s)
        {
            App.AddBackgroundInvokeAction(() =>
            {
                controller.WriteLine(s ?? string.Empty, OutputMessageKind.Debug);
            });
        }

        /// <summary>
        /// Partial text. Fragments drained together are joined before being split into lines.
        /// Fragments drained in separate passes each become their own line.
        /// </summary>
        protected virtual void OnTraceWrite(string s)
        {
            App.AddBackgroundInvokeAction(() =>
            {
                controller.Write(s ?? string.Empty, OutputMessageKind.Debug);
            });
        }

        /// <summary>
        /// Unsubscribing from the static trace events, the console writer and the debugger keeps
        /// this disposed panel from being held alive and written to; Console output stays
        /// redirected to the writer, which then drops it.
        /// </summary>
        protected override void DisposeManaged()
        {
            DebugUtilities.TraceWrite -= OnTraceWrite;
            DebugUtilities.TraceWriteLine -= OnTraceWriteLine;
            consoleOut.WriteEvent -= OnDebuggerConsoleMessageReceived;
            if (debugger != null)
                debugger.LogMessageReceived -= OnDebuggerLogMessageReceived;
            base.DisposeManaged();
        }

        /// <summary>
        /// Each debugger log message is written as a line; the controller drops empty pieces, so a
        /// message that already ends with a line break adds no blank line.
        /// </summary>
        protected virtual void OnDebuggerLogMessageReceived(object? sender, LogMessageReceivedEventArgs e)
        {
            Invoke(() =>
            {
                controller.WriteLine(e.Message, OutputMessageKind.Debug);
            });
        }

        /// <summary>
        /// Console text is always filed as Debug, so it hides when the Debug button is off.
        /// </summary>
        protected virtual void OnDebuggerConsoleMessageReceived(object? sender, ConsoleWriterEventArgs e)
        {
            Invoke(() =>
            {
                controller.Write(e.Value, OutputMessageKind.Debug);
            });
        }

        protected virtual void OnDebugButtonClick(object? sender, EventArgs e)
        {
            // Setting the property makes the controller rebuild the whole box from its histories.
            // The sticky state is then synced to the new value.
            controller.ShowDebugMessages = !controller.ShowDebugMessages;
            toolBar.SetToolSticky(buttonIdDebugger, controller.ShowDebugMessages);
        }

        protected virtual void OnGeneralButtonClick(object? sender, EventArgs e)
        {
            controller.ShowGeneralMessages = !controller.ShowGeneralMessages;
            toolBar.SetToolSticky(buttonIdGeneral, controller.ShowGeneralMessages);
        }

        protected virtual void OnCopyMenuItemClick(object? sender, EventArgs e)
        {
            string? s = SelectedMessage;
            // Copying is skipped for a null or empty selection, so the clipboard keeps its
            // previous contents.
            if (!string.IsNullOrEmpty(s))
            {
                Clipboard.SetText(s);
            }
        }

        protected virtual void ClearAllMenuItem_Click(object? sender, EventArgs e)
        {
            Clear();
        }

        protected virtual void OnMenuOpening(object? sender, CancelEventArgs e)
        {
            // Enabled states are recomputed each time the menu opens, so they reflect the
            // selection and text at that moment.
            bool hasSelectedMessage = !string.IsNullOrEmpty(SelectedMessage);
            cmiCopy.Enabled = hasSelectedMessage;
            cmiClearAll.Enabled = OutputTextBox.HasText;
        }

        /// <summary>
        /// Menu captions and the two button captions are re-read from string constants here. The
        /// title set in the constructor is not touched.
        /// </summary>
        private void LoadFromResource()
        {
            cmiCopy.Text = Common.StringConsts.CopyCaption;
            cmiClearAll.Text = Common.StringConsts.ClearAllCaption;
            toolBar.SetToolText(buttonIdDebugger, Common.StringConsts.DebugCaption);
            toolBar.SetToolText(buttonIdGeneral, Common.StringConsts.GeneralCaption);
        }

        public class ConsoleWriterEventArgs : EventArgs
        {
            public ConsoleWriterEventArgs(string value)
            {
                Value = value;
            }

            public string Value { get; private set; }
        }

        /// <summary>
        /// Raises WriteEvent for each char-array write with exactly the slice
        /// buffer[index..index+count], then calls the base implementation.
        /// </summary>
        public class ConsoleWriter : TextWriter
        {
            public event EventHandler<ConsoleWriterEventArgs> WriteEvent;

            public override Encoding Encoding
            {
                get
                {
                    // Reports UTF-8 as the writer's encoding.
                    return Encoding.UTF8;
                }
            }

            public override void Write(char[] buffer, int index, int count)
            {
                WriteEvent?.Invoke(this, new ConsoleWriterEventArgs(new string(buffer, index, count)));
                base.Write(buffer, index, count);
            }
        }
    }
}
