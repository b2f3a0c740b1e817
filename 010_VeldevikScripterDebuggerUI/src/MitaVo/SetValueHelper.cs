/*
 * Edits the value of an evaluated variable from the results tree. The node's tag supplies the
 * expression and its current value, which prefill a shared edit dialog. On confirmation, the
 * assignment runs as a background action under a busy cursor. The node is then replaced on the UI
 * thread, and an error result is also reported in a message box at idle time.
 */
using Veldevik.Common.MitaVo;
using Veldevik.Scripter.Debugger.ExpressionEvaluation;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    internal static class SetValueHelper
    {
        /// <summary>
        /// One dialog instance is shared by every call. It is created on first use and kept for
        /// later calls.
        /// </summary>
        private static EditValueDialog? dialog;

        public static void ShowSetValueDialog(TreeViewItem node, Window ownerWindow, EvaluationResultsTreeController treeController)
        {
            ValueEvaluationResult? value = node?.Tag as ValueEvaluationResult;
            // A null node, or a node whose tag is not a value result, is ignored.
            if (value is null)
                return;

            string resultExpression = value.Expression;
            dialog ??= new EditValueDialog();
            dialog.LeftSideExpression = resultExpression;
            dialog.RightSideExpression = value.ValueString;
            dialog.ShowDialogAsync(ownerWindow, dlgResult =>
            {
                if (!dlgResult)
                    return;

                string rightSideExpression = dialog.RightSideExpression!;

                App.AddBackgroundAction(() =>
                {
                    EvaluationResult? result = null;
                    BaseObject.Invoke(App.BeginBusyCursor);
                    try
                    {
                        // Blocking on Result happens inside the background action, not on the UI
                        // thread. The finally block ends the busy cursor even if the assignment
                        // throws.
                        result = treeController.SetExpressionValueAsync(resultExpression, rightSideExpression).Result;
                    }
                    finally
                    {
                        BaseObject.Invoke(App.EndBusyCursor);
                    }

                    // A null result leaves the node unchanged.
                    if (node != null && result != null)
                    {
                        BaseObject.Invoke(() =>
                        {
                            // The window may have closed while the assignment ran.
                            if (ownerWindow.DisposingOrDisposed)
                                return;

                            node.Owner?.BeginUpdate();
                            try
                            {
                                // An error result also replaces the node, so the row shows the
                                // failure as well as the message box below.
                                EvaluationResultsTreeHelper.ChangeResultNode(node, result, node.Parent == null);
                            }
                            finally
                            {
                                node.Owner?.EndUpdate();
                            }
                        });
                    }

                    if (result is ErrorEvaluationResult errorResult)
                    {
                        App.AddIdleTask(() =>
                        {
                            if (ownerWindow.DisposingOrDisposed)
                                return;

                            MessageBoxHandler.Show(
                                ownerWindow,
                                string.Format(Common.StringConsts.EvaluateExpressionError, errorResult.Expression, errorResult.ErrorMessage),
                                Common.StringConsts.EvaluateExpressionError,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
                        });
                    }
                });
            });
        }
    }
}
