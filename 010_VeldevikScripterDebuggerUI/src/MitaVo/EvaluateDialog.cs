/*
 * A dialog that evaluates debugger expressions and shows the results in a tree. The text in the
 * expression box is passed to an EvaluationResultsTreeController, which is created when Debugger
 * is assigned and disposed when Debugger is set to null; without a debugger, evaluation does
 * nothing. The controller calls back into UpdateControlsState, which disables the input controls
 * while an evaluation runs and, once it ends, applies the focus and selection request stored in
 * expressionBoxState. Selecting a result copies its expression back into the box, the context menu
 * offers Set value on value nodes when the debugger supports it, and Add Watch raises WatchAdded
 * for subscribers.
 */
using System;
using System.Threading.Tasks;

using Veldevik.Common;
using Veldevik.Scripter.Debugger.ExpressionEvaluation;
using MitaVo;

#nullable disable

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    public partial class EvaluateDialog : DialogWindow
    {
        /// <summary>
        /// Flags may be combined: Focused | Selected (value 3) asks for the text to be both
        /// selected and focused once the evaluation finishes.
        /// </summary>
        [Flags]
        public enum ExpressionBoxState
        {
            None = 0,
            Focused = 1,
            Selected = 2,
        }

        /// <summary>
        /// Only the two static instances exist because the constructor is private; a null argument
        /// to the dialog constructor falls back to Enabled.
        /// </summary>
        public class CodeCompletionOptions
        {
            public static readonly CodeCompletionOptions Disabled = new CodeCompletionOptions(false);

            public static readonly CodeCompletionOptions Enabled = new CodeCompletionOptions(true);

            private CodeCompletionOptions(bool codeCompletionEnabled)
            {
                CodeCompletionEnabled = codeCompletionEnabled;
            }

            public bool CodeCompletionEnabled { get; private set; }
        }

        /// <summary>
        /// Id returned by the toolbar when its text item is added, with empty text at first.
        /// </summary>
        private readonly ObjectUniqueId labelIdStatus;

        private readonly CodeCompletionOptions codeCompletionOptions;

        private readonly StackPanel EvaluatePanel = new StackPanel()
        {
            VerticalAlignment = VerticalAlignment.Top,
            Layout = LayoutStyle.Row,
        };

        private readonly StdButton EvaluateButton = new StdButton()
        {
            Text = "Evaluate",
            HorizontalAlignment = HorizontalAlignment.Right,
        };

        private readonly StdButton AddWatchButton = new StdButton()
        {
            Text = "Add Watch",
            HorizontalAlignment = HorizontalAlignment.Right,
        };

        private readonly StdTreeView ResultsTreeView = new StdTreeView()
        {
            HasBorder = true,
        };

        private readonly StdButton CloseButton = new StdButton()
        {
            Text = "Close",
            HorizontalAlignment = HorizontalAlignment.Right,
        };

        private readonly StackPanel ToolBarPanel = new StackPanel()
        {
            VerticalAlignment = VerticalAlignment.Top,
            Layout = LayoutStyle.Row,
        };

        private readonly ToolBar toolBar = new ToolBar()
        {
            TextVisible = true,
            ItemSize = 32,
            VerticalAlignment = VerticalAlignment.Bottom,
        };

        private readonly ContextMenuStrip contextMenu = new ContextMenuStrip();

        private readonly MenuItem SetValueMenuItem = new MenuItem();

        private readonly IExpressionComboBox ExpressionComboBox;

        private IScriptDebuggerBase debugger;

        private string expression = string.Empty;

        /// <summary>
        /// Pending focus and selection request; set when an evaluation starts and cleared only once
        /// the controls are re-enabled.
        /// </summary>
        private ExpressionBoxState expressionBoxState;

        private EvaluationResultsTreeController treeController;

        /// <summary>
        /// Backing delegate for WatchAdded; whether it has subscribers decides if Add Watch can be
        /// enabled.
        /// </summary>
        private EventHandler<WatchAddedEventArgs> watchAdded;

        public EvaluateDialog(CodeCompletionOptions codeCompletionOptions = default)
        {
            var expressionComboBox = new ExpressionTextBox();
            ExpressionComboBox = expressionComboBox;
            expressionComboBox.HorizontalAlignment = HorizontalAlignment.Fill;

            MinWidth = 500;
            Layout = LayoutStyle.Column;
            MinChildMargin = 5;
            EvaluatePanel.MinChildMargin = 5;

            EvaluatePanel.Parent = this;

            expressionComboBox.Parent = EvaluatePanel;
            EvaluateButton.Parent = EvaluatePanel;
            AddWatchButton.Parent = EvaluatePanel;
            // Stays disabled until the first WatchAdded handler is attached.
            AddWatchButton.Enabled = false;

            ResultsTreeView.Margin = (10, 10, 10, 5);
            ResultsTreeView.VerticalAlignment = VerticalAlignment.Fill;
            ResultsTreeView.Parent = this;

            ToolBarPanel.Parent = this;
            ToolBarPanel.Margin = 5;
            CloseButton.Parent = ToolBarPanel;
            toolBar.Parent = ToolBarPanel;

            labelIdStatus = toolBar.AddText(string.Empty);

            ResultsTreeView.ContextMenuStrip = contextMenu;
            contextMenu.Opening += ResultsTreeView_ContextMenuOpening;

            ResultsTreeView.ContextMenuStrip.Add(SetValueMenuItem);

            Load += EvaluateDialog_Load;
            Closing += EvaluateDialog_Closing;
            ResultsTreeView.SelectionChanged += ResultsTreeView_SelectionChanged;
            SetValueMenuItem.Click += SetValueMenuItem_Click;
            expressionComboBox.TextChanged += ExpressionTextBox_TextChanged;
            EvaluateButton.Click += EvaluateButton_Click;
            AddWatchButton.Click += AddWatchButton_Click;
            CloseButton.Click += CloseButton_Click;
            this.codeCompletionOptions = codeCompletionOptions ?? CodeCompletionOptions.Enabled;
            // Gives the three buttons the same suggested width, that of the widest one.
            Group(EvaluateButton, AddWatchButton, CloseButton).SuggestedWidthToMax();
            StartLocation = global::MitaVo.WindowStartLocation.CenterParent;

            ActiveControl = expressionComboBox;
        }

        public event EventHandler<WatchAddedEventArgs> WatchAdded
        {
            add
            {
                watchAdded += value;
                // Removing handlers does not disable the button here; the next UpdateControlsState
                // call checks again whether any handler remains.
                AddWatchButton.Enabled = true;
            }

            remove
            {
                watchAdded -= value;
            }
        }

        public IScriptDebuggerBase Debugger
        {
            get
            {
                return debugger;
            }

            set
            {
                // Assigning the same debugger again is ignored, so the existing controller and its
                // results stay in place.
                if (debugger != value)
                {
                    debugger = value;
                    if (debugger != null)
                    {
                        treeController = new EvaluationResultsTreeController(debugger!, ResultsTreeView, UpdateControlsState);
                    }
                    else
                    {
                        BaseObject.SafeDispose(ref treeController);
                    }
                }
            }
        }

        public bool EvaluateCurrentException { get; set; }

        public string Expression
        {
            get
            {
                return expression;
            }

            set
            {
                // Only the backing field and the box are set here; typing does not update the
                // field, so this getter returns the last assigned value, while
                // GetInitialExpression returns the current box text.
                if (expression != value)
                {
                    expression = value;
                    this.ExpressionComboBox.Text = expression;
                    this.ExpressionComboBox.SelectAllText();
                }
            }
        }

        public string GetInitialExpression()
        {
            return this.ExpressionComboBox.Text;
        }

        public Task EvaluateCurrentExpressionAsync()
        {
            // Focus is requested afterwards only if the box has focus now, so a call from
            // elsewhere does not pull focus into the dialog.
            var state = this.ExpressionComboBox.CanFocus && this.ExpressionComboBox.Focused ?
                ExpressionBoxState.Focused : ExpressionBoxState.None;

            return EvaluateCurrentExpressionAsync(state);
        }

        public void Localize()
        {
            LoadFromResource();
        }

        protected Task EvaluateCurrentExpressionAsync(ExpressionBoxState state)
        {
            // Blank or whitespace-only text returns at once, leaving any pending focus request
            // unchanged.
            if (string.IsNullOrWhiteSpace(this.ExpressionComboBox.Text))
                return Task.CompletedTask;
            expressionBoxState = state;
            // The current text is sent as a one-element batch; with no controller, a completed
            // task is returned.
            return treeController?.EvaluateExpressionsAsync(
                new[] { this.ExpressionComboBox.Text }, EvaluationResultsTreeControllerOptions.None) ?? Task.CompletedTask;
        }

        private void EvaluateDialog_Load(object sender, System.EventArgs e)
        {
            LoadFromResource();

            ExpressionComboBox.SetFocusIfPossible();

            // When asked to evaluate the current exception, "$exception" is placed in the box and
            // evaluated at once, with focus and selection restored afterwards; the task is not
            // awaited.
            if (EvaluateCurrentException)
            {
                this.ExpressionComboBox.Text = "$exception";
                EvaluateCurrentExpressionAsync(ExpressionBoxState.Focused | ExpressionBoxState.Selected);
            }
        }

        /// <summary>
        /// Because this handler is async void, it returns at the await, so closing continues while
        /// the running evaluation is being cancelled.
        /// </summary>
        private async void EvaluateDialog_Closing(object sender, WindowClosingEventArgs e)
        {
            if (treeController != null && treeController.IsEvaluationInProgress)
            {
                await treeController.CancelEvaluationAsync();
            }
        }

        private void AddWatchButton_Click(object sender, System.EventArgs e)
        {
            watchAdded?.Invoke(this, new WatchAddedEventArgs()
            {
                Expression = this.ExpressionComboBox.Text,
            });
        }

        private void UpdateControlsState()
        {
            UpdateControlsState(expressionBoxState);
        }

        private void UpdateControlsState(ExpressionBoxState state)
        {
            if (treeController == null)
                return;
            BaseObject.Invoke(() =>
            {
                // isEnabled holds whether an evaluation is still running; while it is true, the
                // box, Evaluate and Close are all disabled.
                bool isEnabled = treeController.IsEvaluationInProgress;
                EvaluateButton.IsEnabled = !isEnabled &&
                    !string.IsNullOrWhiteSpace(this.ExpressionComboBox.Text);
                // Add Watch needs Evaluate to be possible and at least one WatchAdded subscriber.
                AddWatchButton.IsEnabled = EvaluateButton.IsEnabled && watchAdded is not null;

                ExpressionComboBox.Enabled = !isEnabled;
                CloseButton.IsEnabled = !isEnabled;

                if (!isEnabled)
                {
                    // Setting selection
                    if ((state & ExpressionBoxState.Selected) != 0)
                        ExpressionComboBox.SelectAllText();

                    // Setting focus
                    if ((state & ExpressionBoxState.Focused) != 0)
                    {
                        if (ExpressionComboBox.CanFocus)
                            ExpressionComboBox.SetFocusIfPossible();
                    }

                    // The request is cleared only here, so the callback at the start of an
                    // evaluation leaves it in place and the callback at the end applies it. For
                    // example, Evaluate sets Focused | Selected, the in-progress callback skips
                    // this block, and the final callback selects all text, focuses the box and
                    // resets the state to None.
                    expressionBoxState = ExpressionBoxState.None;
                }
            });
        }

        private async void CancelEvaluationButton_Click(object sender, EventArgs e)
        {
            await (treeController?.CancelEvaluationAsync() ?? Task.CompletedTask);
        }

        private void EvaluateButton_Click(object sender, EventArgs e)
        {
            EvaluateCurrentExpressionAsync(ExpressionBoxState.Focused | ExpressionBoxState.Selected);
        }

        private void ExpressionTextBox_TextChanged(object sender, System.EventArgs e)
        {
            // None only refreshes which controls are enabled; when no evaluation is running, it
            // also clears any pending request.
            UpdateControlsState(ExpressionBoxState.None);
        }

        private void ResultsTreeView_SelectionChanged(object sender, System.EventArgs e)
        {
            TreeViewItem? node = ResultsTreeView.SelectedItem;

            if (node != null)
            {
                // Nodes the controller does not map to a result leave the box text unchanged.
                var result = treeController?.GetResultFromNode(node);

                if (result != null)
                {
                    ExpressionComboBox.Text = result.Expression;
                }
            }
        }

        private void LoadFromResource()
        {
            this.Title = StringConsts.EvaluateDlgCaption;
            EvaluateButton.Text = StringConsts.EvaluateCaptionEvaluateDlg;
            AddWatchButton.Text = StringConsts.AddWatchCaptionEvaluateDlg;
            CloseButton.Text = StringConsts.CloseCaptionEvaluateDlg;
        }

        private void ResultsTreeView_ContextMenuOpening(object sender, EventArgs e)
        {
            // Uses the node under the mouse rather than the selected node, since a right-click may
            // not change the selection.
            var node = ResultsTreeView.GetNodeAtMouseCursor();
            DebuggerCapabilities capabilities = this.Debugger?.Capabilities ??
                DebuggerCapabilities.None;
            // Set value is offered only on value results and only when the debugger reports
            // SupportsSetValue; with no debugger, the capabilities are None and the item stays
            // disabled.
            SetValueMenuItem.IsEnabled = node?.Tag is ValueEvaluationResult &&
                (capabilities & DebuggerCapabilities.SupportsSetValue) != 0;
            // Stored on the menu so the click handler acts on the node where the menu was opened.
            contextMenu.Tag = node;
        }

        private void SetValueMenuItem_Click(object sender, EventArgs e)
        {
            if (treeController == null)
                return;
            // The cast gives null when the menu opened over empty space.
            SetValueHelper.ShowSetValueDialog(contextMenu.Tag as TreeViewItem, this, treeController);
        }

        private void CloseButton_Click(object sender, EventArgs e)
        {
            // Close ends the dialog with the Cancel result.
            ModalResult = ModalResult.Cancel;
        }
    }
}
