/*
 * A modal dialog that shows an expression and lets the user enter a new value for it. Values are
 * converted through DebuggerEvaluationUtilities in both directions: a value assigned to
 * RightSideExpression is turned into display text for the box, and the box text is turned back
 * into evaluator form when OK is clicked or when RightSideExpression is read. The OK button is
 * enabled only while the value box holds non-whitespace text, and Esc and Enter give the Cancel
 * and OK modal results. Callers set both expressions before showing the dialog and read
 * RightSideExpression after it closes.
 */
using Veldevik.Common;
using Veldevik.Drawing;
using Veldevik.Scripter.Debugger.ExpressionEvaluation;
using MitaVo;

#nullable disable

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    public partial class EditValueDialog : DialogWindow
    {
        /// <summary>
        /// Read by the instance field initializers, so a new value applies only to dialogs
        /// constructed after the change.
        /// </summary>
        public static int DefaultTextBoxMinWidth = 300;

        private readonly StackPanel ExpressionPanel = new StackPanel()
        {
            VerticalAlignment = VerticalAlignment.Top,
            Layout = LayoutStyle.Row,
            Padding = 5,
        };

        private readonly StackPanel ValuePanel = new StackPanel()
        {
            VerticalAlignment = VerticalAlignment.Top,
            Layout = LayoutStyle.Row,
            Padding = 5,
        };

        private readonly StackPanel ButtonPanel = new StackPanel()
        {
            VerticalAlignment = VerticalAlignment.Bottom,
            Layout = LayoutStyle.Row,
            Padding = 5,
        };

        private readonly Label ExpressionLabel = new Label()
        {
            Text = "Expression:",
            Margin = 5,
        };

        private readonly TextBox LeftSideExpressionTextBox = new TextBox()
        {
            Margin = 5,
            MinWidth = EditValueDialog.DefaultTextBoxMinWidth,
            HorizontalAlignment = HorizontalAlignment.Right,
        };

        private readonly Label ValueLabel = new Label()
        {
            Text = "Value:",
            Margin = 5,
        };

        private readonly TextBox RightSideExpressionTextBox = new TextBox()
        {
            Margin = 5,
            MinWidth = EditValueDialog.DefaultTextBoxMinWidth,
            HorizontalAlignment = HorizontalAlignment.Right,
        };

        private readonly StdButton OKButton = new StdButton()
        {
            Text = "OK",
            HorizontalAlignment = HorizontalAlignment.Right,
        };

        private readonly StdButton CancelButton = new StdButton()
        {
            Text = "Cancel",
            HorizontalAlignment = HorizontalAlignment.Right,
        };

        /// <summary>
        /// Holds the value in evaluator form, as last assigned through RightSideExpression; the
        /// value text box holds the display form of the same value.
        /// </summary>
        private string rightSideExpression = string.Empty;

        public EditValueDialog()
        {
            Title = "Edit value";

            MinimizeEnabled = false;
            MaximizeEnabled = false;
            HasSystemMenu = false;
            CloseEnabled = false;
            StartLocation = WindowStartLocation.CenterParent;
            Layout = LayoutStyle.Column;

            ExpressionPanel.Parent = this;

            ExpressionLabel.Parent = ExpressionPanel;
            LeftSideExpressionTextBox.Parent = ExpressionPanel;

            ValuePanel.Parent = this;

            ValueLabel.Parent = ValuePanel;
            RightSideExpressionTextBox.Parent = ValuePanel;

            ButtonPanel.Parent = this;
            OKButton.Parent = ButtonPanel;
            CancelButton.Parent = ButtonPanel;

            CancelButton.Click += CancelButton_Click;
            RightSideExpressionTextBox.TextChanged += RightSideExpressionTextBox_TextChanged;
            OKButton.Click += OKButton_Click;

            // Focus goes to the value box rather than the expression box, since the value is the
            // part the user edits.
            ActiveControl = RightSideExpressionTextBox;

            SetSizeToContent( WindowSizeToContentMode.Width | WindowSizeToContentMode.Height );

            // After the window appears, the value text is focused and fully selected, so typing
            // replaces the current value instead of appending to it.
            AfterShow += (s, e) =>
            {
                RightSideExpressionTextBox.SetFocusIfPossible();
                RightSideExpressionTextBox.SelectAll();
            };

            EscModalResult = ModalResult.Cancel;
            EnterModalResult = ModalResult.OK;
        }

        public virtual string LeftSideExpression
        {
            get
            {
                return LeftSideExpressionTextBox.Text;
            }

            set
            {
                LeftSideExpressionTextBox.Text = value;
                UpdateControlsState();
            }
        }

        public virtual string RightSideExpression
        {
            get
            {
                // Text edited and confirmed with Enter has not passed through the OK handler yet,
                // so it is converted here.
                if (RightSideExpressionTextBox.Text != (DebuggerEvaluationUtilities.EvalResultToUserString(rightSideExpression) ?? string.Empty))
                    return DebuggerEvaluationUtilities.UserStringToEvalResult(RightSideExpressionTextBox.Text) ?? string.Empty;
                // The box text still equals the display form of the stored value, so the stored
                // value is returned as is instead of being converted back from display text.
                return rightSideExpression;
            }

            set
            {
                // Stored before the box is updated, so the getter compares the box against the new
                // value rather than the previous one.
                rightSideExpression = value;

                RightSideExpressionTextBox.Text = DebuggerEvaluationUtilities.EvalResultToUserString(value) ?? string.Empty;
                UpdateControlsState();
            }
        }

        public void Localize()
        {
            LoadFromResource();
        }

        private void UpdateControlsState()
        {
            // Whitespace-only text counts as empty, so "   " leaves OK disabled.
            OKButton.IsEnabled = !string.IsNullOrWhiteSpace(RightSideExpressionTextBox.Text);
        }

        private void RightSideExpressionTextBox_TextChanged(object sender, System.EventArgs e)
        {
            UpdateControlsState();
        }

        private void CancelButton_Click(object sender, System.EventArgs e)
        {
            ModalResult = ModalResult.Cancel;
        }

        private void OKButton_Click(object sender, System.EventArgs e)
        {
            // Assigning through the property also rewrites the box with the display form of the
            // converted value, so the getter afterwards finds the two equal and returns the stored
            // value.
            RightSideExpression = DebuggerEvaluationUtilities.UserStringToEvalResult(RightSideExpressionTextBox.Text) ?? string.Empty;
            ModalResult = ModalResult.OK;
        }

        /// <summary>
        /// Replaces the built-in English captions with localized strings; it runs only when
        /// Localize is called.
        /// </summary>
        private void LoadFromResource()
        {
            Text = StringConsts.EditValueCaption;
            ExpressionLabel.Text = StringConsts.ExpressionCaptionSetValueDlg;
            ValueLabel.Text = StringConsts.ValueCaptionSetValueDlg;
            OKButton.Text = StringConsts.OKCaptionSetValueDlg;
            CancelButton.Text = StringConsts.CancelCaptionSetValueDlg;
        }
    }
}
