/*
 * Shows the results of evaluating debugger expressions in a tree view and fills it asynchronously.
 * EvaluateExpressionsAsync evaluates the root expressions one after another.
 * EvaluateRecursivelyAsync rebuilds a node's children and re-evaluates and re-expands any child
 * whose path is in a set of remembered expanded paths. Every evaluation goes through
 * PerformEvaluationTransaction, which first cancels a running one, then sets the in-progress flag
 * and a fresh cancellation source, and calls onStateChanged at start and end. Expanding a node
 * that holds the placeholder child cancels the native expand, evaluates its children lazily, then
 * expands it. Expand and collapse events rebuild the remembered paths.
 */
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Veldevik.Drawing;
using Veldevik.Scripter.Debugger.ExpressionEvaluation;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Represents controller that handles evaluating expressions in UI control by using
    /// <see cref="StdTreeView"/>.
    /// </summary>
    public class EvaluationResultsTreeController : DisposableObject
    {
        /// <summary>
        /// Invoked when a transaction starts and ends, and twice during cancellation, so the caller
        /// can refresh buttons from IsEvaluationInProgress and IsCancellationRequested.
        /// </summary>
        private readonly Action onStateChanged;
        private readonly IExpressionEvaluator evaluator;
        private StdTreeView? treeView;
        /// <summary>
        /// Volatile because CancelEvaluationAsync polls it in a loop while the transaction's
        /// finally block clears it; the root-expression loop also reads it to stop early.
        /// </summary>
        private volatile bool evaluationInProgress;
        /// <summary>
        /// Replaced with a new source at the start of each transaction and passed to the dispose
        /// utility by reference in its finally block.
        /// </summary>
        private CancellationTokenSource? cancellationTokenSource;
        /// <summary>
        /// Paths of currently expanded nodes, rebuilt as a new set after every expand or collapse.
        /// When a preserving evaluation receives this set, EvaluateRecursivelyAsync removes each
        /// path as it matches it.
        /// </summary>
        private HashSet<string> expandedNodePaths = new HashSet<string>();
        private IScriptDebuggerBase debugger;

        /// <summary>
        /// Initializes a new instance of the <see cref="EvaluationResultsTreeController"/> class.
        /// </summary>
        /// <param name="debugger">Debugger.</param>
        /// <param name="treeView">Tree view of the bonded evaluation panel.</param>
        /// <param name="onStateChanged">
        /// Delegate called when controller's state is changed. For example, a controller might set button
        /// status and references based on controller state.
        /// </param>
        public EvaluationResultsTreeController(
            IScriptDebuggerBase debugger,
            StdTreeView treeView,
            Action onStateChanged)
        {
            this.debugger = debugger;
            evaluator = debugger.ExpressionEvaluator;
            this.treeView = treeView;
            this.onStateChanged = onStateChanged;

            // BeforeExpand performs lazy child evaluation; the After handlers keep
            // expandedNodePaths in step with the tree.
            treeView.BeforeExpand += TreeView_BeforeExpand;
            treeView.AfterExpand += TreeView_AfterExpand;
            treeView.AfterCollapse += TreeView_AfterCollapse;
            // A scale factor above 1 selects the large image set, and the background selects the
            // dark or light variant.
            treeView.ImageList = EvaluationResultsTreeImages.GetImages(
                treeView.IsDarkBackground,
                treeView.ScaleFactor > 1);
        }

        /// <summary>
        /// Gets a value indicating whether evaluation is in progress.
        /// </summary>
        public bool IsEvaluationInProgress => evaluationInProgress;

        /// <summary>
        /// Gets a value indicating whether evaluation cancellation requested.
        /// </summary>
        public bool IsCancellationRequested => cancellationTokenSource?.IsCancellationRequested == true;

        internal CancellationTokenSource CancellationTokenSource
        {
            get
            {
                // Creates a source on demand when none exists, so reading Token never hits null;
                // inside a transaction it returns the source PerformEvaluationTransaction created.
                cancellationTokenSource ??= new();
                return cancellationTokenSource;
            }
        }

        /// <summary>
        /// Gets the evaluation result from a tree node.
        /// </summary>
        /// <param name="node"><see cref="StdTreeView"/> node.</param>
        /// <returns></returns>
        public EvaluationResult? GetResultFromNode(TreeViewItem node)
        {
            return EvaluationResultsTreeHelper.GetResultFromNode(node);
        }

        /// <summary>
        /// Sets expression value asynchronously and returns the evaluation result.
        /// </summary>
        /// <param name="leftSideExpression">Expression whose value is set.</param>
        /// <param name="rightSideExpression">Expression of the new value.</param>
        /// <returns></returns>
        public async Task<EvaluationResult> SetExpressionValueAsync(string leftSideExpression, string rightSideExpression)
        {
            return await evaluator.SetExpressionValueAsync(leftSideExpression, rightSideExpression);
        }

        /// <summary>
        /// Suspends the commands that should not be executed while evaluating.
        /// </summary>
        /// <returns>A value that will be passed to the <see cref="ResumeCommandsAfterEvaluating"/>.</returns>
        public virtual ScriptDebuggerBase.SuspendCommandResult? SuspendCommandsBeforeEvaluating()
        {
            // Suspends only when the panel flag is set and the debugger is a ScriptDebuggerBase;
            // the null result otherwise is treated by ResumeCommandsAfterEvaluating as nothing to
            // resume.
            if (BaseEvaluationPanel.SuspendCommandsBeforeEvaluatingCalled)
                return (debugger as ScriptDebuggerBase)
                    ?.SuspendCommands(
                        ScriptDebuggerBase.SuspendedCommandsWhenEvaluating);
            return null;
        }

        /// <summary>
        /// Resumes the commands after evaluation.
        /// </summary>
        /// <param name="id">
        /// The value returned by the <see cref="SuspendCommandsBeforeEvaluating"/>
        /// method.
        /// </param>
        public virtual void ResumeCommandsAfterEvaluating(ScriptDebuggerBase.SuspendCommandResult? id)
        {
            // Null means SuspendCommandsBeforeEvaluating suspended nothing.
            if (id == null)
                return;
            (debugger as ScriptDebuggerBase)?.ResumeSuspendedCommands(id);
        }

        /// <summary>
        /// Determines whether it is possible to execute the specified debugger command.
        /// </summary>
        /// <param name="command">Command to check.</param>
        /// <returns></returns>
        public virtual bool CanExecuteCommand(DebuggerCommandKind command)
        {
            // Debuggers that are not ScriptDebuggerBase yield false, so no command is allowed for
            // them.
            return (debugger as ScriptDebuggerBase)?.CanExecuteCommand(command) == true;
        }

        /// <summary>
        /// Evaluates the specified expressions, putting the results into tree view of the bonded
        /// <see cref="BaseEvaluationPanel"/>.
        /// </summary>
        /// <param name="exprList">Expressions to evaluate.</param>
        /// <param name="options">Evaluation options.</param>
        public async Task EvaluateExpressionsAsync(
            IEnumerable<string> exprList,
            EvaluationResultsTreeControllerOptions options)
        {
            if (treeView == null)
                return;

            // Materialized once so the local function iterates a fixed snapshot and the empty case
            // can be detected.
            string?[] rootExpressions = exprList.ToArray();
            if (rootExpressions.Length == 0)
            {
                // An empty list just clears the tree without starting a transaction or cancelling
                // a running one.
                treeView.RootItem.Clear();
                return;
            }

            // Evaluates the expressions in order and awaits each one. Once evaluationInProgress
            // turns false it stops and returns what it has; for example, if the flag drops after
            // the second of three expressions, two results come back.
            async Task<IEnumerable<EvaluationResult>> Results()
            {
                List<EvaluationResult> results = new();
                foreach (string? expr in rootExpressions)
                {
                    if (!evaluationInProgress)
                        break;
                    results.Add(await evaluator.EvaluateExpressionAsync(expr, CancellationTokenSource.Token));
                }

                return results;
            }

            try
            {
                bool preserveExpandedNodes = (options & EvaluationResultsTreeControllerOptions.PreserveExpandedNodes)
                                             != 0;

                // Shows the in-progress placeholder at once, before PerformEvaluationTransaction
                // may wait to cancel an earlier run.
                EvaluationResultsTreeHelper.ClearAndAddEvaluationInProgressNode(treeView.RootItem);
                // Passing a new empty set means no child is re-expanded. The stored set makes
                // previously expanded nodes be evaluated and expanded again.
                await PerformEvaluationTransaction(
                    () => EvaluateRecursivelyAsync(
                        Results,
                        treeView.RootItem,
                        preserveExpandedNodes ? expandedNodePaths : new HashSet<string>(),
                        true));
            }
            catch (OperationCanceledException)
            {
                // A cancelled root evaluation empties the whole tree, so the placeholder does not
                // stay behind.
                treeView.Clear();
            }
        }

        /// <summary>
        /// Cancels the evaluation.
        /// </summary>
        /// <returns></returns>
        public async Task CancelEvaluationAsync()
        {
            if (!IsEvaluationInProgress)
                return;

            ScriptDebuggerBase? baseDebugger = debugger as ScriptDebuggerBase;

            // Continue commands stay suspended while the running evaluation winds down and are
            // resumed in the finally block.
            ScriptDebuggerBase.SuspendCommandResult? suspendedId = baseDebugger?.SuspendCommands(
                ScriptDebuggerBase.ContinueCommands);

            try
            {
                cancellationTokenSource?.Cancel();
                onStateChanged();
                // Polls every 10 ms until PerformEvaluationTransaction's finally block clears the
                // flag.
                while (IsEvaluationInProgress)
                    await Task.Delay(10);
            }
            finally
            {
                baseDebugger?.ResumeSuspendedCommands(suspendedId);
                onStateChanged();
            }
        }

        /// <summary>
        /// Dispose resourses.
        /// </summary>
        protected override void DisposeManaged()
        {
            // The null check lets dispose run more than once. Setting treeView to null makes later
            // EvaluateExpressionsAsync calls return at once.
            if (treeView != null)
            {
                treeView.BeforeExpand -= TreeView_BeforeExpand;
                treeView.AfterExpand -= TreeView_AfterExpand;
                treeView.AfterCollapse -= TreeView_AfterCollapse;
                treeView = null;
            }
        }

        private IEnumerable<string> GetExpandedNodePaths()
        {
            if (treeView == null) return Array.Empty<string>();
            List<string> result = new List<string>();
            GetExpandedNodePathsRecursive(treeView.RootItem.Items, result);
            return result;
        }

        private void GetExpandedNodePathsRecursive(IEnumerable<TreeViewItem> nodes, List<string> result)
        {
            foreach (var node in nodes)
            {
                // Only expanded nodes are descended into, so expanded nodes under a collapsed
                // ancestor are not recorded.
                if (node.IsExpanded)
                {
                    string? path = EvaluationResultsTreeHelper.GetNodePath(node);
                    // Nodes whose path is null, because their Tag holds no result, are skipped.
                    if (path is not null) result.Add(path);
                    GetExpandedNodePathsRecursive(node.Items, result);
                }
            }
        }

        private void UpdateExpandedNodePaths()
        {
            IEnumerable<string> expandedNodePaths = GetExpandedNodePaths();
            this.expandedNodePaths = new HashSet<string>(expandedNodePaths);
        }

        /// <summary>
        /// An async void event handler: e.Cancel is set before the first await, so the tree sees
        /// the cancellation synchronously.
        /// </summary>
        private async void TreeView_BeforeExpand(object? sender, TreeViewCancelEventArgs e)
        {
            TreeViewItem? node = e.Item;

            // Only a node whose sole child is the marker placeholder is evaluated here; other
            // expands proceed normally.
            if (EvaluationResultsTreeHelper.IsNodeToBeEvaluatedOnExpand(node))
            {
                // Stops the native expand because the children are not yet real. The later
                // node.Expand call runs this handler again, but by then the placeholder is gone
                // and the check fails.
                e.Cancel = true;

                try
                {
                    await PerformEvaluationTransaction(async () =>
                    {
                        await EvaluateRecursivelyAsync(
                            () =>
                            {
                                // The expression is taken from the node's stored result; a node
                                // without a result passes a null expression to the evaluator.
                                string? expr = EvaluationResultsTreeHelper.GetResultFromNode(node)?.Expression;
                                return evaluator.EvaluateChildrenAsync(expr, CancellationTokenSource.Token);
                            },
                            node,
                            new HashSet<string>(),
                            false);
                    });
                    node.Expand();
                }
                catch (OperationCanceledException)
                {
                    // Puts the placeholder back after cancellation so a later expand retries the
                    // evaluation.
                    EvaluationResultsTreeHelper.MakeNodeToBeEvaluatedOnExpand(node);
                }
            }
        }

        private void TreeView_AfterCollapse(object? sender, TreeViewEventArgs e)
        {
            UpdateExpandedNodePaths();
        }

        private void TreeView_AfterExpand(object? sender, TreeViewEventArgs e)
        {
            UpdateExpandedNodePaths();
        }

        /// <summary>
        /// Shows a placeholder under resultRoot, awaits the results, then replaces the children. It
        /// collects the children whose path is in the set and then evaluates and expands each of
        /// them in turn. Example: with the set {"A", "A&lt;#&gt;B"}, child A matches and is removed
        /// from the set; the recursion into A then matches B.
        /// </summary>
        private async Task EvaluateRecursivelyAsync(
            Func<Task<IEnumerable<EvaluationResult>>> getResults,
            TreeViewItem resultRoot,
            HashSet<string> expandedNodePaths,
            bool isRootNode)
        {
            EvaluationResultsTreeHelper.ClearAndAddEvaluationInProgressNode(resultRoot);
            IEnumerable<EvaluationResult>? evalResults = await getResults();
            resultRoot.Clear();

            List<TreeViewItem> expandedNodes = new();

            foreach (EvaluationResult? evalResult in evalResults)
            {
                // isRootNode labels nodes with the full expression for the top level and with the
                // member name below it.
                TreeViewItem resultNode = EvaluationResultsTreeHelper.MakeResultNode(evalResult, isRootNode);
                resultRoot.Add(resultNode);

                if (EvaluationResultsTreeHelper.GetNodePath(resultNode) is string path &&
                    expandedNodePaths.Contains(path))
                {
                    expandedNodes.Add(resultNode);
                    // Removing the matched path means each path is re-expanded at most once per
                    // run.
                    expandedNodePaths.Remove(path);
                }
            }

            foreach (TreeViewItem childNode in expandedNodes)
            {
                // Children are awaited one at a time, so they share the same set and cancellation
                // token in order.
                await EvaluateRecursivelyAsync(
                    () =>
                    {
                        EvaluationResult? expr = EvaluationResultsTreeHelper.GetResultFromNode(childNode);
                        return evaluator.EvaluateChildrenAsync(expr?.Expression, CancellationTokenSource.Token);
                    },
                    childNode,
                    expandedNodePaths,
                    false);
                // Expanding after the children are filled finds no placeholder, so BeforeExpand
                // lets it through.
                childNode.Expand();
            }
        }

        private async Task PerformEvaluationTransaction(Func<Task> action)
        {
            // A new request first cancels the running evaluation and waits until it has fully
            // ended.
            if (evaluationInProgress)
                await CancelEvaluationAsync();
            evaluationInProgress = true;
            cancellationTokenSource = new CancellationTokenSource();
            onStateChanged();

            try
            {
                await action();
            }
            finally
            {
                // Runs on success, failure or cancellation, which is the condition
                // CancelEvaluationAsync's polling loop waits for.
                evaluationInProgress = false;
                Veldevik.Common.Utilities.Dispose(ref cancellationTokenSource);
                onStateChanged();
            }
        }
    }
}
