using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;

using Veldevik.Common;
using Veldevik.Common.MitaVo;
using Veldevik.Drawing;
using Veldevik.Editor;
using Veldevik.Editor.MitaVo;
using Veldevik.Editor.TextSource.MitaVo;
using Veldevik.Scripter.Debugger;
using Veldevik.Scripter.Debugger.ExpressionEvaluation;
using Veldevik.Scripter.Debugger.UI.MitaVo;
using Veldevik.Syntax;
using Veldevik.Syntax.CodeCompletion;
using Veldevik.Syntax.Lexer;
using MitaVo;

using Range = Veldevik.Common.Range;
using StringConsts = Veldevik.Common.StringConsts;
using SD = System.Drawing;

namespace Veldevik.Scripter.Integration.MitaVo
{
    /// <summary>
    /// Code editor with debug functionality.
    /// </summary>
    [DesignerCategory("Code")]
    public class DebugCodeEdit : SyntaxEdit
    {
        /// <summary>
        /// Identifies the trace bookmark image.
        /// </summary>
        public const int TraceBookmarkImageIndex = 11;

        /// <summary>
        /// Identifies the stack bookmark image.
        /// </summary>
        public const int StackBookmarkImageIndex = 12;

        /// <summary>
        /// Identifies the disabled bookmark image.
        /// </summary>
        public const int DisabledBookmarkImageIndex = 14;

        /// <summary>
        /// Identifies a style to highlight text at which a debugger stops.
        /// </summary>
        public const int TraceStyleIndex = 0;

        /// <summary>
        /// Identifies a style to highlight a breakpoint.
        /// </summary>
        public const int BreakpointStyleIndex = 1;

        /// <summary>
        /// Identifies a style to highlight a current line selected in the call stack.
        /// </summary>
        public const int StackStyleIndex = 2;

        /// <summary>
        /// Identifies a style to highlight a breakpoint if it is disabled.
        /// </summary>
        public const int BreakpointDisabledStyleIndex = 3;

        /// <summary>
        /// Gets or sets whether outlining is allowed.
        /// </summary>
        public static bool DefaultAllowOutlining = true;

        /// <summary>
        /// Allowed actions.
        /// </summary>
        public static DebugEditAllowedActions DefaultAllowedActions = DebugEditAllowedActions.BreakpointToggle |
            DebugEditAllowedActions.SetNextStatement | DebugEditAllowedActions.GotoDefinition |
            DebugEditAllowedActions.FindAllReferences | DebugEditAllowedActions.FindAllImplementations;

        bool isQuickInfo = false;
        string quickInfoExpression = string.Empty;
        bool isParserNeeded = true;
        IScriptDebuggerBase debugger;
        ToolStripMenuItem miToggleBreakpoint;
        ToolStripMenuItem miSetNextStatement;
        ToolStripMenuItem miGotoDefinition;
        ToolStripMenuItem miFindReferences;
        ToolStripMenuItem miFindImplementations;

        static DebugCodeEdit()
        {
            // Every output panel created after this type loads uses a syntax editor for its text
            // box.
            OutputPanel.CreateOutputTextBox = () =>
            {
                return new OutputSyntaxEdit();
            };

            Parsers = new Dictionary<string, Type>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DebugCodeEdit"/> class.
        /// </summary>
        public DebugCodeEdit()
        {
            DebugIdentifier = nameof(DebugCodeEdit);

            Transparent = true;
            Scrolling.Options |= ScrollingOptions.ShowScrollAnnotations;

            Outlining.AllowOutlining = DefaultAllowOutlining;
            AllowedActions = DefaultAllowedActions;

            Gutter.Click += OnGutterClick;
            Gutter.Options |= GutterOptions.ShowBreakpoints;
            Gutter.Options &= ~GutterOptions.ShowLineState;

            // Styles are added in the order of the StyleIndex constants. LineStyles[i] must match
            // TraceStyleIndex, BreakpointStyleIndex, StackStyleIndex and
            // BreakpointDisabledStyleIndex.
            LineStyles.Add(new EditLineStyle(this)
            {
                Name = "trace",
                BackColor = Color.Black,
                ForeColor = Color.FromArgb(255, 241, 129),
                ImageIndex = StackBookmarkImageIndex,
            });
            LineStyles.Add(new EditLineStyle(this)
            {
                Name = "breakpoint",
                BackColor = Color.White,
                ForeColor = Color.FromArgb(171, 97, 107),
                ImageIndex = TraceBookmarkImageIndex,
            });
            LineStyles.Add(new EditLineStyle(this)
            {
                Name = "stack",
                BackColor = Color.Black,
                ForeColor = Color.LightGreen,
                ImageIndex = StackBookmarkImageIndex,
            });
            LineStyles.Add(new EditLineStyle(this)
            {
                Name = "breakpointdisabled",
                BackColor = Color.Black,
                ForeColor = Color.FromArgb(222, 192, 197),
                PenColor = Color.FromArgb(171, 97, 107),
                ImageIndex = DisabledBookmarkImageIndex,
            });

            // Only trace and breakpoint styles get scrollbar markers, 2 wide, coloured like their
            // text.
            Scrolling.Annotations.SetLineStyleAnnotationAppearance(
                TraceStyleIndex,
                new ScrollBarAnnotationTypeAppearance(
                    ScrollBarAnnotationHorizontalAlignment.Right,
                    ScrollBarAnnotationVerticalAlignment.Top,
                    LineStyles[TraceStyleIndex].ForeColor,
                    2));

            Scrolling.Annotations.SetLineStyleAnnotationAppearance(
                BreakpointStyleIndex,
                new ScrollBarAnnotationTypeAppearance(
                    ScrollBarAnnotationHorizontalAlignment.Right,
                    ScrollBarAnnotationVerticalAlignment.Top,
                    LineStyles[BreakpointStyleIndex].ForeColor,
                    2));
        }

        /// <inheritdoc/>
        [DefaultValue(true)]
        public virtual bool DataTipsEnabled { get; set; } = true;

        /// <summary>
        /// Occurs when a breakpoint is toggled.
        /// </summary>
        public event EventHandler? BreakpointToggle;

        /// <summary>
        /// Occurs when Set Next Statement is requested.
        /// </summary>
        public event EventHandler? SetNextStatement;

        /// <summary>
        /// Occurs when Goto Definition is requested.
        /// </summary>
        public event EventHandler? GotoDefinition;

        /// <summary>
        /// Occurs when Find All References is requested.
        /// </summary>
        public event EventHandler? FindAllReferences;

        /// <summary>
        /// Occurs when Find All Implementations is requested.
        /// </summary>
        public event EventHandler? FindAllImplementations;

        /// <summary>
        /// Occurs when adding an expression to the watch list is requested.
        /// </summary>
        public event EventHandler<AddToWatchClickEventArgs>? AddToWatchClick;

        /// <summary>
        /// Gets the list of parsers that can be used to parse specific file extensions.
        /// </summary>
        /// <remarks>
        /// Property key is a file extension including a starting dot.
        /// </remarks>
        public static IDictionary<string, Type> Parsers { get; private set; }

        /// <summary>
        /// Gets or sets the function to create a parser.
        /// </summary>
        public static CreateParserFunc? CreateParserFunc { get; set; }

        /// <inheritdoc/>
        public override Color ForegroundColor
        {
            get
            {
                return base.ForegroundColor;
            }

            set
            {
                base.ForegroundColor = value;
            }
        }

        /// <inheritdoc/>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }

            set
            {
                base.ForeColor = value;
            }
        }

        /// <summary>
        /// Gets or sets the source file name.
        /// </summary>
        public virtual string FileName
        {
            get
            {
                if (Source is null)
                    return string.Empty;

                return Source.FileName;
            }

            set
            {
                // An unchanged name returns early to avoid a needless parser rebuild. With no
                // Source the name cannot be stored, and the setter does nothing.
                if (FileName == value)
                    return;

                if (Source is not null)
                {
                    Source.FileName = value;
                    UpdateParser();
                }
            }
        }

        /// <summary>
        /// Gets or sets whether text could not be loaded by the <see cref="LoadFileOrShowErrorInText(string)"/> method.
        /// </summary>
        public virtual bool LoadFailed { get; set; }

        /// <summary>
        /// Gets or sets whether parser is needed.
        /// </summary>
        public virtual bool IsParserNeeded
        {
            get
            {
                return isParserNeeded;
            }

            set
            {
                if (isParserNeeded == value)
                    return;

                isParserNeeded = value;
            }
        }

        /// <inheritdoc/>
        public override ITextSource? Source
        {
            get
            {
                return base.Source;
            }

            set
            {
                var oldValue = base.Source;

                // The parser is released only when the internal text source is being swapped for a
                // different one. Reassigning the same source keeps the current lexer.
                if (oldValue == InnerTextSource && oldValue != value)
                {
                    ReleaseParser();
                }

                base.Source = value;

                // A parser is created only when none is present. An external source that already
                // carries a lexer keeps it.
                if (Lexer is null && value is not null)
                    UpdateParser();
            }
        }

        /// <summary>
        /// Gets or sets the script debugger.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IScriptDebuggerBase? Debugger
        {
            get
            {
                return debugger;
            }

            set
            {
                if (debugger == value)
                    return;

                var oldValue = debugger;
                debugger = value;

                OnDebuggerChanged(oldValue, debugger);
            }
        }

        /// <summary>
        /// Gets or sets actions that can be requested by a user.
        /// </summary>
        public virtual DebugEditAllowedActions AllowedActions { get; set; }

        /// <summary>
        /// Loads a file from <paramref name="url"/> or displays an error message in text
        /// if file can't be loaded by calling
        /// <see cref="ResourceLoader.StreamFromUrlOrDefault(string, System.Func{Stream}?)"/> method.
        /// </summary>
        /// <remarks>
        /// This method sets the <see cref="LoadFailed"/> and <see cref="IsParserNeeded"/> properties.
        /// </remarks>
        /// <param name="url">A file url.</param>
        public virtual void LoadFileOrShowErrorInText(string url)
        {
            var source = Source;

            if (source is null)
                return;

            // The old text, bookmarks and styles are cleared first, so a failed load never leaves
            // stale markers on the error text.
            source.Text = string.Empty;
            source.BookMarks.Clear();
            source.LineStyles.Clear();

            // A missing or unreadable resource puts an error message in the text instead of
            // throwing. Parsing is turned off so the message is not highlighted as code.
            Stream? stream = ResourceLoader.StreamFromUrlOrDefault(url, null);

            if (stream is null || !source.LoadStream(stream))
            {
                source.Text = string.Format(StringConsts.ErrorLoadingTextTemplate, url);
                IsParserNeeded = false;
                LoadFailed = true;

                return;
            }

            IsParserNeeded = true;
            LoadFailed = false;
        }

        /// <summary>
        /// Updates highlighting.
        /// </summary>
        /// <param name="executionPos">Current execution position.</param>
        public virtual void ExecutionStopped(ExecutionPosition executionPos)
        {
            // Execution positions are one-based. A negative start line means there is no location
            // to show.
            if (executionPos == null || executionPos.StartLine < 0)
                return;

            // A single line with both columns at 0 has no column information, so the whole line is
            // styled.
            if (executionPos.StartLine == executionPos.EndLine &&
                executionPos.StartColumn == 0 && executionPos.EndColumn == 0)
            {
                Source!.LineStyles.SetLineStyle(executionPos.StartLine - 1, 1, TraceStyleIndex);
            }
            else
            {
                // The start column is converted to zero-based, while the end column is kept as is
                // and acts as an exclusive end. For example, columns 5 to 12 on line 3 become the
                // range (4,2)-(12,2).
                var range = new Range(
                    executionPos.StartColumn - 1,
                    executionPos.StartLine - 1,
                    executionPos.EndColumn,
                    executionPos.EndLine - 1);
                Source!.LineStyles.SetLineStyle(range, 1, TraceStyleIndex);
            }

            // Only the row is made visible, centred. Line 0 or below is clamped to the first row.
            MakeVisible(new SD.Point(0, Math.Max(0, executionPos.Line - 1)), true);
        }

        /// <inheritdoc/>
        public override void MakeVisible(SD.Point position, bool centerLine)
        {
            base.MakeVisible(position, centerLine);
        }

        /// <summary>
        /// Switches displayed stack frame.
        /// </summary>
        /// <param name="stackFrame">The selected stack frame.</param>
        /// <param name="executionPos">Current execution position.</param>
        public virtual void SwitchStackFrame(StackFrame stackFrame, ExecutionPosition executionPos)
        {
            if (executionPos == null)
                return;

            // A missing frame or a frame without a line is mapped to -1. It is then rejected
            // together with line 0.
            var line = stackFrame != null ? (stackFrame.Line.HasValue ? stackFrame.Line.Value : -1) : -1;

            if (line <= 0)
                return;

            // The frame at the current stop point is already shown by the trace style. Only deeper
            // frames, Index above 0, get the stack style there, and the line is not selected.
            if(string.Compare(executionPos.File, stackFrame?.File ?? string.Empty) == 0 &&
                line == executionPos.StartLine)
            {
                if(stackFrame?.Index > 0)
                {
                    Source!.LineStyles.SetLineStyle(line - 1, 2, StackStyleIndex);
                }

                Position = new SD.Point(0, line - 1);
                MakeVisible(Position);
            }
            else
            {
                // A frame in another position is marked with the stack style, its line is
                // selected, and it is centred in view.
                Source!.LineStyles.SetLineStyle(line - 1, 2, StackStyleIndex);

                Position = new SD.Point(0, line - 1);
                Selection.SelectLine();

                MakeVisible(new SD.Point(0, line - 1), true);
            }
        }

        /// <summary>
        /// Clears stack frame highlighting.
        /// </summary>
        /// <param name="stackFrame">The stack frame.</param>
        public virtual void ClearStackFrame(StackFrame stackFrame)
        {
            var line = stackFrame != null ? (stackFrame.Line.HasValue ? stackFrame.Line.Value : -1) : -1;

            if (line <= 0)
                return;

            // Only the stack style is removed. Trace and breakpoint styles on the same line stay.
            Source!.LineStyles.RemoveLineStyle(line - 1, StackStyleIndex);
            Selection.Clear();
        }

        /// <summary>
        /// Clears debug execution point highlighting.
        /// </summary>
        /// <param name="executionPos">Current execution position.</param>
        public virtual void ClearDebugStyles(ExecutionPosition executionPos)
        {
            // After disposal or without a debugger there is nothing to clear, and Source may
            // already be gone.
            if (debugger is null || DisposingOrDisposed)
                return;

            if(executionPos == null || executionPos.StartLine < 0)
                return;

            Source?.LineStyles.RemoveLineStyle(executionPos.StartLine - 1, TraceStyleIndex);
        }

        /// <summary>
        /// Called when breakpoint state was changed.
        /// </summary>
        /// <param name="breakpoint">Changed breakpoint.</param>
        public virtual void BreakpointStateChanged(Breakpoint breakpoint)
        {
            // Both breakpoint styles are removed first, so that the line ends up with exactly one,
            // chosen by Enabled.
            Source!.LineStyles.RemoveLineStyle(breakpoint.LineNumber - 1, BreakpointStyleIndex);
            Source!.LineStyles.RemoveLineStyle(breakpoint.LineNumber - 1, BreakpointDisabledStyleIndex);

            Source!.LineStyles.SetLineStyle(
                breakpoint.LineNumber - 1,
                breakpoint.Enabled ? BreakpointStyleIndex : BreakpointDisabledStyleIndex);
        }

        /// <summary>
        /// Called when breakpoint is deleted.
        /// </summary>
        /// <param name="breakpoint">Deleted breakpoint.</param>
        public virtual void BreakpointDeleted(Breakpoint breakpoint)
        {
            // Inside a BeginUpdate block (a relocation or a batch removal) the styles are left for
            // the caller to rebuild when the collection raises Changed.
            if (Debugger is not null && Debugger.Breakpoints.UpdateCount > 0)
                return;

            Source!.LineStyles.RemoveLineStyle(breakpoint.LineNumber - 1, BreakpointStyleIndex);
            Source!.LineStyles.RemoveLineStyle(breakpoint.LineNumber - 1, BreakpointDisabledStyleIndex);
        }

        /// <summary>
        /// Updates breakpoint visualization.
        /// </summary>
        public void UpdateBreakpoints()
        {
            // The matches are copied with ToList because removing styles while enumerating
            // LineStyles directly would change the collection under the loop.
            foreach (var item in Source!.LineStyles.Where(x => x.Index == BreakpointStyleIndex || x.Index == BreakpointDisabledStyleIndex).ToList())
            {
                Source.LineStyles.RemoveLineStyle(item.Line, item.Index);
            }

            if (Debugger is null)
                return;

            // Here the file name comparison is case-sensitive, unlike the edit-tracking methods,
            // which ignore case.
            foreach (var item in Debugger.Breakpoints.Breakpoints
                .Where(x => string.Compare(FileName, x.FilePath) == 0).ToList())
            {
                IRange? statement = null;

                if (debugger is not null && (debugger.Capabilities & DebuggerCapabilities.HighlightInstr) != 0)
                {
                    // When the debugger highlights whole instructions, the style covers the active
                    // statement and not the full line.
                    statement = (Lexer as ISyntaxParser)?.GetActiveStatementAt(new SD.Point(0, item.LineNumber - 1));
                }

                int styleIndex = item.Enabled ? BreakpointStyleIndex : BreakpointDisabledStyleIndex;

                // An empty or absent statement range falls back to styling the whole line.
                if (statement is not null && !statement.IsEmpty)
                {
                    Source.LineStyles.SetLineStyle(statement, -1, styleIndex);
                }
                else
                {
                    Source.LineStyles.SetLineStyle(item.LineNumber - 1, styleIndex);
                }
            }
        }

        /// <summary>
        /// Localizes strings.
        /// </summary>
        public void Localize()
        {
            LoadFromResource();
        }

        /// <inheritdoc/>
        public override void JumpToDeclaration()
        {
            if (GotoDefinition is not null)
            {
                GotoDefinition(this, EventArgs.Empty);
            }
            else
            {
                base.JumpToDeclaration();
            }
        }

        /// <inheritdoc/>
        public override void ApplyTheme(IVisualTheme theme)
        {
            base.ApplyTheme(theme);
        }

        /// <summary>
        /// Loads file.
        /// </summary>
        /// <param name="fileName">File name.</param>
        public void LoadFile(string fileName)
        {
            // Setting FileName first rebuilds the parser for the new extension before the text is
            // loaded. Prepare then parses the loaded lines.
            FileName = fileName;

            Source!.Lines.LoadFile(fileName);

            if (Lexer is ISyntaxParser parser)
            {
                parser.Prepare(fileName, Lines, PrepareReason.Text);
            }
        }

        /// <summary>
        /// Updates breakpoints after text was changed or after new line was inserted.
        /// </summary>
        /// <param name="deltaY">A number of line which text was moved.</param>
        protected virtual void BreakpointsChanged(int deltaY)
        {
            if (Debugger is null)
                return;

            var breakpoints = Debugger.Breakpoints.Breakpoints
              .Where(breakpoint => string.Compare(breakpoint.FilePath, FileName, ignoreCase: true) == 0)
              .ToArray();

            if (breakpoints.Length == 0)
                return;

            bool breakpointsAffected = false;

            // This first pass only checks whether any breakpoint would move. When nothing is
            // affected, no BeginUpdate/EndUpdate cycle or remove/add churn happens.
            foreach (var item in breakpoints)
            {
                var pos = GetBreakpointPosition(item);

                // The last argument is false, so UpdatePos only reports and adjusts the local copy
                // of pos. The real breakpoint is changed in the second loop.
                if (Range.UpdatePos(Position.X, Position.Y, 0, deltaY, ref pos, false))
                {
                    breakpointsAffected = true;
                    break;
                }
            }

            if (!breakpointsAffected)
            {
                return;
            }

            // The updates are batched so that BreakpointDeleted ignores the removals while
            // UpdateCount is above zero. Without this, the line styles would be stripped in the
            // middle of a move.
            Debugger.Breakpoints.BeginUpdate();

            try
            {
                foreach (var item in breakpoints)
                {
                    var pos = GetBreakpointPosition(item);

                    // Only breakpoints that the edit actually shifted are moved. Each one is
                    // removed and re-added at its new zero-based row plus one. For example, a
                    // breakpoint on line 10 with three lines inserted above it is re-added on line
                    // 13.
                    if (Range.UpdatePos(Position.X, Position.Y, 0, deltaY, ref pos, false))
                    {
                        Debugger.Breakpoints.RemoveBreakpoint(item);
                        Debugger.Breakpoints.AddBreakpoint(item.FilePath, pos.Y + 1).Enabled = item.Enabled;
                    }
                }
            }
            finally
            {
                Debugger.Breakpoints.EndUpdate();
            }
        }

        /// <summary>
        /// Updates breakpoints after text was deleted.
        /// </summary>
        /// <param name="rect">A rectangle that is deleted.</param>
        protected virtual void BreakpointsDeleted(SD.Rectangle rect)
        {
            if (Debugger is null)
                return;

            // The rectangle is zero-based while LineNumber is one-based, hence the minus one.
            // Bottom is exclusive, so a deletion covering rows 4 to 6 removes breakpoints on lines
            // 5 and 6 only.
            var breakpoints = Debugger.Breakpoints.Breakpoints
                .Where(breakpoint => breakpoint.LineNumber - 1 >= rect.Top
                && breakpoint.LineNumber - 1 < rect.Bottom
                && string.Compare(breakpoint.FilePath, FileName, ignoreCase: true) == 0)
                .ToArray();

            if (!breakpoints.Any())
                return;

            Debugger.Breakpoints.BeginUpdate();

            try
            {
                foreach (var item in breakpoints)
                {
                    Debugger.Breakpoints.RemoveBreakpoint(item);
                }
            }
            finally
            {
                Debugger.Breakpoints.EndUpdate();
            }
        }

        /// <inheritdoc/>
        protected override void PositionChanged(UpdateReason reason, int deltaX, int deltaY)
        {
            // The base moves the line styles first, so the markers that are redrawn from the moved
            // breakpoints (on the collection's Changed) are not moved a second time.
            base.PositionChanged(reason, deltaX, deltaY);

            // Only vertical shifts can move breakpoints to other lines. Horizontal-only edits skip
            // the breakpoint work.
            if (deltaY != 0)
            {
                BreakpointsChanged(deltaY);
            }
        }

        /// <inheritdoc/>
        protected override void BlockDeleting(SD.Rectangle rect)
        {
            // Breakpoints inside the deleted block are removed before the base deletes the text,
            // while the rectangle still matches the old line numbers.
            BreakpointsDeleted(rect);
            base.BlockDeleting(rect);
        }

        /// <summary>
        /// Called when debugger is changed.
        /// </summary>
        /// <param name="oldVal">An old debugger value.</param>
        /// <param name="newVal">A new debugger value.</param>
        protected virtual void OnDebuggerChanged(IScriptDebuggerBase? oldVal, IScriptDebuggerBase? newVal)
        {
        }

        /// <inheritdoc/>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            // F9 is handled after the base so that the editor's own key processing runs first.
            // This duplicates the menu shortcut.
            if (e.KeyCode == Keys.F9)
            {
                DoToggleBreakpoint(this, new EventArgs());
            }
        }

        /// <inheritdoc/>
        protected override void InitDefaultMenu()
        {
            base.InitDefaultMenu();

            miToggleBreakpoint = new ToolStripMenuItem(StringConsts.ToggleBreakpoint, null, DoToggleBreakpoint);
            miSetNextStatement = new ToolStripMenuItem(StringConsts.SetNextStatement, null, DoSetNextStatement);
            miGotoDefinition = new ToolStripMenuItem(StringConsts.GotoDefinition, null, DoGotoDefinition);
            miFindReferences = new ToolStripMenuItem(StringConsts.FindReferences, null, DoFindReferences);
            miFindImplementations = new ToolStripMenuItem(StringConsts.FindImplementations, null, DoFindImplementations);

            miGotoDefinition.Name = "cmiGotoDefinition";
            miFindReferences.Name = "cmiFindReferences";
            miFindImplementations.Name = "cmiFindImplementations";

            miToggleBreakpoint.ShortcutKeys = Keys.F9;
            miGotoDefinition.ShortcutKeys = Keys.F12;
            miFindReferences.ShortcutKeys = Keys.Shift | Keys.F12;
            miFindImplementations.ShortcutKeys = Keys.Control | Keys.Shift | Keys.F12;

            DefaultMenu.Add("-");
            DefaultMenu.Items.Add(miToggleBreakpoint);
            DefaultMenu.Items.Add(miSetNextStatement);
            DefaultMenu.Items.Add(miGotoDefinition);
            DefaultMenu.Items.Add(miFindReferences);
            DefaultMenu.Items.Add(miFindImplementations);

            DefaultMenu.Opening += OnDefaultMenuOpened;

            LoadFromResource();
        }

        /// <summary>
        /// Releases <see cref="SyntaxEdit.Lexer"/>.
        /// </summary>
        protected virtual void ReleaseParser()
        {
            // The lexer is detached before it is disposed, so the editor never holds a disposed
            // lexer.
            var lexerDisposable = Lexer as IDisposable;

            Lexer = null;

            if (lexerDisposable is null)
                return;

            lexerDisposable.Dispose();
        }

        /// <summary>
        /// Creates <see cref="SyntaxEdit.Lexer"/>.
        /// </summary>
        protected virtual void UpdateParser()
        {
            ReleaseParser();

            // The extension is lowercased, so keys in Parsers must be lowercase with a leading
            // dot, for example ".cs".
            var fileExt = Path.GetExtension(FileName).ToLower();

            if (IsParserNeeded)
            {
                // XML and RESX files always get the built-in XML parser, and Parsers is not
                // consulted for them.
                if (fileExt == ".xml" || fileExt == ".resx")
                {
                    Lexer = new XmlParser();
                }
                else
                {
                    if (Parsers is not null &&
                        Parsers.TryGetValue(fileExt, out var type))
                    {
                        if (CreateParserFunc is not null)
                        {
                            // CreateParserFunc, when set, replaces reflection-based creation.
                            // Otherwise the registered type needs a public parameterless
                            // constructor, and a type that is not an ILexer gives a null lexer.
                            Lexer = CreateParserFunc(type);
                        }
                        else
                            Lexer = Activator.CreateInstance(type) as ILexer;
                    }
                }
            }
            else
                Lexer = null;

            if (Lexer is ISyntaxParser parser)
                parser.FileName = FileName;

            if (Gutter is not null)
            {
                // The line-state gutter column is shown only when the parser cannot supply code
                // actions. A missing parser counts as no support.
                if ((Lexer as ISyntaxParser)?.SupportsCodeActions() != true)
                {
                    Gutter.Options |= GutterOptions.ShowLineState;
                }
                else
                {
                    Gutter.Options &= ~GutterOptions.ShowLineState;
                }
            }
        }

        /// <summary>
        /// Called when "Set Next Statement" menu item is pressed.
        /// </summary>
        protected virtual void DoSetNextStatement(object? sender, EventArgs e)
        {
            SetNextStatement?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called when "Goto Definition" menu item is pressed.
        /// </summary>
        protected virtual void DoGotoDefinition(object? sender, EventArgs e)
        {
            GotoDefinition?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called when "Find All References" menu item is pressed.
        /// </summary>
        protected virtual void DoFindReferences(object? sender, EventArgs e)
        {
            FindAllReferences?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called when "Find All Implementations" menu item is pressed.
        /// </summary>
        protected virtual void DoFindImplementations(object? sender, EventArgs e)
        {
            FindAllImplementations?.Invoke(this, EventArgs.Empty);
        }

        /// <inheritdoc/>
        protected override void UpdateMenu()
        {
            base.UpdateMenu();

            if (miToggleBreakpoint is not null)
                miToggleBreakpoint.Enabled = Debugger is not null;
            if(miSetNextStatement is not null)
                miSetNextStatement.Enabled = Debugger is not null &&
                    Debugger.State == DebuggerState.Break;
        }

        /// <summary>
        /// Called when toggle breakpoint is requested.
        /// </summary>
        protected virtual void DoToggleBreakpoint(object? sender, EventArgs e)
        {
            // The key and menu toggle removes an existing breakpoint even when the caret is on a
            // later line of the same statement.
            ToggleBreakpoint(removeIfExists: true);
            BreakpointToggle?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Toggles breakpoint.
        /// </summary>
        protected virtual void ToggleBreakpoint(bool removeIfExists)
        {
            if (Debugger is null)
                return;

            int line = Position.Y + 1;
            string file = Source!.FileName;

            // This comparison is exact and case-sensitive on the path, and both lines are
            // one-based.
            var breakpoint = Debugger.Breakpoints.Breakpoints.FirstOrDefault(x => x.FilePath == file && x.LineNumber == line);

            if (breakpoint != null)
            {
                Debugger.Breakpoints.RemoveBreakpoint(breakpoint);

                Source!.LineStyles.RemoveLineStyle(line - 1, BreakpointStyleIndex);
                Source!.LineStyles.RemoveLineStyle(line - 1, BreakpointDisabledStyleIndex);
            }
            else
            {
                IRange? statement = null;

                // With statement highlighting, a click is snapped to the start line of the active
                // statement at the caret.
                if (debugger is not null && (debugger.Capabilities & DebuggerCapabilities.HighlightInstr) != 0)
                {
                    statement = (Lexer as ISyntaxParser)?.GetActiveStatementAt(Position);

                    if (statement is not null)
                    {
                        // An empty statement means no executable code here, so no breakpoint is
                        // added.
                        if (statement.IsEmpty)
                            return;

                        int newLine = statement.StartPoint.Y + 1;
                        if (line != newLine)
                        {
                            breakpoint = Debugger.Breakpoints.Breakpoints.FirstOrDefault(x => x.FilePath == file && x.LineNumber == newLine);
                            
                            // A breakpoint already on the statement's start line is removed only
                            // on a toggle through key or menu. A gutter click, where
                            // removeIfExists is false, leaves it in place and adds nothing.
                            if (breakpoint != null)
                            {
                                if (removeIfExists)
                                {
                                    Debugger.Breakpoints.RemoveBreakpoint(breakpoint);

                                    Source!.LineStyles.RemoveLineStyle(newLine - 1, BreakpointStyleIndex);
                                    Source!.LineStyles.RemoveLineStyle(newLine - 1, BreakpointDisabledStyleIndex);
                                }

                                return;
                            }

                            line = newLine;
                        }
                    }
                }

                Debugger.Breakpoints.AddBreakpoint(file, line);

                // The style follows the whole statement when one was found. Otherwise it covers
                // the line.
                if (statement is not null)
                    Source!.LineStyles.SetLineStyle(statement, -1, BreakpointStyleIndex);
                else
                    Source!.LineStyles.SetLineStyle(line - 1, BreakpointStyleIndex);
            }
        }

        /// <summary>
        /// Called when the gutter was clicked.
        /// </summary>
        protected virtual void OnGutterClick(object? sender, EventArgs e)
        {
            // A gutter click never removes a breakpoint that was reached through statement
            // snapping. See ToggleBreakpoint.
            ToggleBreakpoint(false);
            BreakpointToggle?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called when the default menu is being opened.
        /// </summary>
        protected virtual void OnDefaultMenuOpened(object? sender, EventArgs e)
        {
            miSetNextStatement?.SetVisible((AllowedActions & DebugEditAllowedActions.SetNextStatement) != 0);
            miFindImplementations?.SetVisible((AllowedActions & DebugEditAllowedActions.FindAllImplementations) != 0);
            miFindReferences?.SetVisible((AllowedActions & DebugEditAllowedActions.FindAllReferences) != 0);
            miGotoDefinition?.SetVisible((AllowedActions & DebugEditAllowedActions.GotoDefinition) != 0);
            miToggleBreakpoint?.SetVisible((AllowedActions & DebugEditAllowedActions.BreakpointToggle) != 0);
        }

        /// <summary>
        /// Called when add to watch is requested.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        protected virtual void OnDataTipAddWatchRequested(
            object? sender,
            AddToWatchClickEventArgs e)
        {
            AddToWatchClick?.Invoke(this, e);
        }

        /// <inheritdoc/>
        protected override bool OnNeedCompletion(CodeCompletionArgs e)
        {
            // Data tips, when enabled, replace normal quick info during a break. This branch always
            // reports the request as handled, even when nothing is evaluated.
            if(e.CompletionType == CodeCompletionType.QuickInfo && debugger is not null &&
                debugger.State == DebuggerState.Break && DataTipsEnabled)
            {
                string text;

                if (e.Provider is IQuickInfo quickInfo)
                {
                    text = quickInfo.CanEvaluateSymbol ? quickInfo.Symbol : string.Empty;
                }
                else
                    text = string.Empty;

                // The same expression is not evaluated again while its result is pending or still
                // shown. quickInfoExpression is reset once the tip is displayed or the evaluation
                // gives no value.
                if (!string.IsNullOrEmpty(text) && quickInfoExpression != text &&
                    debugger.IsStarted)
                {
                    isQuickInfo = e.Notify;
                    quickInfoExpression = text;
                    Evaluate(text);
                    e.Handled = true;
                }
                else
                {
                    // With nothing to evaluate, the timer is stopped so that quick info is not
                    // requested again for the same spot.
                    DisableCodeCompletionTimer();
                }
                
                return true;
            }

            return base.OnNeedCompletion(e);
        }

        /// <summary>
        /// This returns a zero-based position of a breakpoint. When the debugger highlights whole
        /// statements, X is taken from the start of the breakpoint style, so a shift from an edit
        /// is measured against the statement start and not column 0.
        /// </summary>
        SD.Point GetBreakpointPosition(Breakpoint breakpoint)
        {
            var pos = new SD.Point(0, breakpoint.LineNumber - 1);

            if (debugger is not null && (debugger.Capabilities & DebuggerCapabilities.HighlightInstr) != 0)
            {
                var breakpointStyle = Source!.LineStyles.GetLineStyle(pos.Y, BreakpointStyleIndex)?.Range;

                if (breakpointStyle is not null)
                {
                    // A style range that starts on an earlier row is ignored, and the column stays
                    // 0.
                    if (breakpointStyle.StartPoint.Y == pos.Y)
                    {
                        pos.X = breakpointStyle.StartPoint.X;
                    }
                }
            }

            return pos;
        }

        /// <summary>
        /// This is async void, so every failure is caught inside. A failed or non-value evaluation
        /// shows no tip and no longer holds its expression as pending.
        /// </summary>
        async void Evaluate(string text)
        {
            ExpressionEvaluationResult result;

            try
            {
                if (debugger is null)
                    return;

                // ConfigureAwait(true) resumes on the captured context. UI access still goes
                // through BaseObject.Invoke below.
                var evaluateResult = await debugger.ExpressionEvaluator.EvaluateExpressionAsync(text).ConfigureAwait(true)
                    as ValueEvaluationResult;

                if (evaluateResult is null)
                {
                    if (quickInfoExpression == text)
                        quickInfoExpression = string.Empty;
                    return;
                }

                result = new ExpressionEvaluationResult()
                {
                    Expression = text,
                    Result = new ExpressionEvaluationResultItem()
                    {

                    },
                };

                result.Result.Expression = text;
                result.Result.Value = evaluateResult.ValueString;
            }
            catch(Exception)
            {
                if (quickInfoExpression == text)
                    quickInfoExpression = string.Empty;
                return;
            }

            if (isQuickInfo)
            {
                BaseObject.Invoke(() =>
                {
                    // A result is dropped if the hover has since moved to another expression. Only
                    // the latest request shows a tip.
                    if (result.Result is not null && result.Expression == quickInfoExpression)
                    {
                        string value = result.Result.Value;
                        isQuickInfo = false;

                        IListMembers provider = new ListMembers();
                        provider.AddListMember().Name = $"{result.Expression} = {value}";

                        quickInfoExpression = string.Empty;

                        CodeCompletionArgs args = new()
                        {
                            Provider = (ICodeCompletionProvider)provider,
                            NeedShow = true,
                        };
                        // The base implementation is called directly, so the override does not
                        // intercept this tip and start another evaluation.
                        base.OnNeedCompletion(args);
                    }
                });
            }
        }

        void LoadFromResource()
        {
            miToggleBreakpoint?.SetText(StringConsts.ToggleBreakpoint);
            miSetNextStatement?.SetText(StringConsts.SetNextStatement);
            miGotoDefinition?.SetText(StringConsts.GotoDefinition);
            miFindReferences?.SetText(StringConsts.FindReferences);
            miFindImplementations?.SetText(StringConsts.FindImplementations);
        }
    }


}
