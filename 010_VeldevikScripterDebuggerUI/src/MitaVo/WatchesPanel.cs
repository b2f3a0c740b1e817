/*
 * Keeps an ordered list of watch expressions and shows their evaluation in the results tree
 * inherited from BaseEvaluationPanel. Expressions enter through the add dialog, through text
 * dropped while the debugger runs, or through the public AddWatch overloads. Edit and delete
 * change the list in place. Every change re-evaluates the whole list through
 * EvaluateWatchExpressions, which then selects any pending expression held in currentExpression.
 * Context-menu commands check debugger state and selection, and their enabled state is refreshed
 * each time the menu opens.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    public class WatchesPanel : BaseEvaluationPanel, IDebuggerWatchesPanel
    {
        /// <summary>
        /// Menu items are built once in the constructor and exposed read-only through the
        /// properties below.
        /// </summary>
        private readonly MenuItem clearAllMenuItem;
        private readonly MenuItem addWatchMenuItem;
        private readonly MenuItem editWatchMenuItem;
        private readonly MenuItem deleteWatchMenuItem;

        /// <summary>
        /// The source of truth for what gets evaluated. List order is evaluation order, and
        /// duplicates can occur because AddWatch(string) appends without checking.
        /// </summary>
        private readonly List<string> watches = new();
        /// <summary>
        /// One-shot selection target. SelectCurrent tries to select the matching root row and then
        /// empties this field.
        /// </summary>
        private string currentExpression = string.Empty;

        public WatchesPanel()
        {
            // These items must exist before CreateContextMenu runs, because it adds these fields
            // to the menu and they are null until this point.
            clearAllMenuItem = CreateClearAllMenuItem();

            addWatchMenuItem = CreateAddToWatchMenuItem();
            editWatchMenuItem = CreateEditWatchMenuItem();
            deleteWatchMenuItem = CreateDeleteWatchMenuItem();
            ResultsTreeView.ContextMenuStrip = CreateContextMenu(ResultsTreeView.ContextMenu);
            ResultsTreeView.KeyDown += OnWatchesTreeViewKeyDown;

            // Drag feedback offers Copy only while the debugger is started, matching the check
            // repeated at drop time.
            ResultsTreeView.DragEnter += (o, e) =>
            {
                e.Effect = DebuggerIsStarted() ? DragDropEffects.Copy : DragDropEffects.None;
            };

            ResultsTreeView.DragOver += (o, e) =>
            {
                e.Effect = DebuggerIsStarted() ? DragDropEffects.Copy : DragDropEffects.None;
            };

            ResultsTreeView.DragDrop += async (o, e) =>
            {
                if (DebuggerIsStarted())
                {
                    // Only string data is accepted. Dropping any other format yields null and is
                    // ignored.
                    var expr = e.Data.GetData(DataFormats.StringFormat) as string;
                    if (expr is not null)
                        await AddWatch(expr);
                }
            };

            ResultsTreeView.AllowDrop = true;

            // Runs last, so the captions set by Localize replace the texts given when the items
            // were created.
            Localize();
        }

        public MenuItem ClearAllMenuItem => clearAllMenuItem;

        public MenuItem AddWatchMenuItem => addWatchMenuItem;

        public MenuItem EditWatchMenuItem => editWatchMenuItem;

        public MenuItem DeleteWatchMenuItem => deleteWatchMenuItem;

        public virtual ContextMenuStrip CreateContextMenu(ContextMenuStrip? contextMenu = null)
        {
            contextMenu ??= new ContextMenuStrip();

            contextMenu.Add(CopyMenuItem);
            contextMenu.Add(CopyValueMenuItem);
            contextMenu.Add(clearAllMenuItem);
            contextMenu.Add(addWatchMenuItem);
            contextMenu.Add(editWatchMenuItem);
            contextMenu.Add(deleteWatchMenuItem);
            contextMenu.Add(SetValueSeparator);
            contextMenu.Add(SetValueMenuItem);

            return contextMenu;
        }

        /// <summary>
        /// With checkIfExists set, an expression already in the list is neither added again nor
        /// re-evaluated, but can still be selected.
        /// </summary>
        public virtual async Task AddWatch(string expression, bool checkIfExists, bool selectAdded)
        {
            if (selectAdded)
                currentExpression = expression;

            if (!checkIfExists || !watches.Contains(expression))
            {
                watches.Add(expression);

                await EvaluateWatchExpressions();
            }

            // If an expression was just added, EvaluateWatchExpressions has already selected it
            // and cleared currentExpression, so this call does nothing. It matters when the
            // expression was already listed. For example, if watches holds "x", AddWatch("x",
            // true, true) skips adding and this call selects the "x" row.
            SelectCurrent();
        }

        public virtual Command CreateClearAllCommand()
        {
            // Each Command pairs an action with its enabled check. CanClear looks at the tree
            // rows, not at the watches list.
            return new(() => { Clear(); }, () => { return CanClear(); });
        }

        public virtual MenuItem CreateClearAllMenuItem()
        {
            return new MenuItem { Text = global::MitaVo.Localization.CommonStrings.Default.ButtonClearAll, Command = CreateClearAllCommand() };
        }

        public virtual Command CreateAddToWatchCommand()
        {
            return new(() => { RunAddWatchCommand(); }, () => { return CanAddWatch(); });
        }

        public virtual MenuItem CreateAddToWatchMenuItem()
        {
            return new MenuItem { Text = Common.StringConsts.AddToWatchCaption, Command = CreateAddToWatchCommand() };
        }

        public virtual Command CreateEditWatchCommand()
        {
            return new(() => { RunEditWatchCommand(); }, () => { return CanEditWatch(); });
        }

        public virtual MenuItem CreateEditWatchMenuItem()
        {
            return new MenuItem { Text = Common.StringConsts.EditWatchCaption, Command = CreateEditWatchCommand() };
        }

        public virtual Command CreateDeleteWatchCommand()
        {
            // The lambda awaits DeleteSelectedWatch, so the removal and the re-evaluation happen
            // in sequence.
            return new(async () => { await DeleteSelectedWatch(); }, () => { return CanDeleteWatch(); });
        }

        public virtual MenuItem CreateDeleteWatchMenuItem()
        {
            return new MenuItem { Text = Common.StringConsts.DeleteWatchCaption, Command = CreateDeleteWatchCommand() };
        }

        public virtual async Task AddWatch(string expression)
        {
            // Appends even if the expression is already listed, then re-evaluates every watch, not
            // just the new one.
            watches.Add(expression);
            await EvaluateWatchExpressions();
        }

        public virtual async Task EvaluateWatchExpressions()
        {
            // Passes the live list, so every expression is evaluated again.
            await EvaluateVariables(watches);

            SelectCurrent();
        }

        public virtual bool CanClear()
        {
            return ResultsTreeView.RootItem.Items.Count > 0;
        }

        public virtual void Clear()
        {
            // Empties both the list and the tree directly, without re-evaluating.
            watches.Clear();
            ResultsTreeView.Clear();
        }

        public override void Localize()
        {
            base.Localize();
            clearAllMenuItem.Text = Common.StringConsts.ClearAllCaption;
            addWatchMenuItem.Text = Common.StringConsts.AddWatchCaption;
            editWatchMenuItem.Text = Common.StringConsts.EditWatchCaption;
            deleteWatchMenuItem.Text = Common.StringConsts.DeleteWatchCaption;
        }

        public virtual async Task DeleteSelectedWatch()
        {
            var expression = SelectedWatch;
            if (expression is null)
                return;

            // Remove drops only the first equal entry, so with duplicates one copy stays. An
            // expression missing from the list still triggers re-evaluation.
            watches.Remove(expression);
            await EvaluateWatchExpressions();
        }

        public virtual bool CanDeleteWatch() => HasSelectedWatch();

        /// <summary>
        /// Editing and deleting need a paused debugger and a non-empty selection, so both commands
        /// stay disabled while the script runs.
        /// </summary>
        public virtual bool HasSelectedWatch() => Debugger is not null
                   && Debugger.State == DebuggerState.Break
                   && !string.IsNullOrEmpty(SelectedWatch);

        public virtual bool CanEditWatch() => HasSelectedWatch();

        /// <summary>
        /// Adding needs only a paused debugger, not a selection.
        /// </summary>
        public virtual bool CanAddWatch() => Debugger is not null
                   && Debugger.State == DebuggerState.Break;

        public virtual void RunAddWatchCommand()
        {
            ShowWatchDialog(null, addWatch: true);
        }

        public virtual void RunEditWatchCommand()
        {
            ShowWatchDialog(SelectedWatch, addWatch: false);
        }

        public override string GetPanelTitle()
        {
            return Common.StringConsts.WatchesPanelCaption;
        }

        public virtual void ShowWatchDialog(string? expression, bool addWatch)
        {
            // Editing without a selected expression has nothing to change, so no dialog is shown.
            if (expression == null && !addWatch)
                return;

            var dialogParams = new TextFromUserParams
            {
                Title = Common.StringConsts.WatchDlgCaption,
                Message = Common.StringConsts.ExpressionCaptionWatchDlg,
                DefaultValue = expression,
                OnApply = async s =>
                {
                    // A null result from the dialog leaves the list unchanged.
                    if (s != null)
                    {
                        string newExpression = s;
                        if (addWatch)
                        {
                            await AddWatch(newExpression);
                        }
                        else
                        {
                            // Editing replaces the entry in place and keeps its position. If the
                            // old expression is no longer listed, ChangeWatch returns false and
                            // the unchanged list is still re-evaluated.
                            if (expression == null)
                                return;

                            ChangeWatch(expression, newExpression);
                            await EvaluateWatchExpressions();
                        }
                    }
                },
            };

            // Returns without waiting; all list changes happen later in OnApply.
            DialogFactory.GetTextFromUserAsync(dialogParams);
        }

        protected virtual void SelectCurrent()
        {
            if (!string.IsNullOrEmpty(currentExpression))
            {
                // Searches only the root rows and stops at the first whose result expression
                // matches exactly. With no TreeController, nothing matches.
                foreach (var item in ResultsTreeView.RootItem.Items)
                {
                    var r = TreeController?.GetResultFromNode(item);
                    if (r is not null && r.Expression == currentExpression)
                    {
                        ResultsTreeView.SelectedItem = item;
                        break;
                    }
                }

                // Cleared even when nothing matched, so a later evaluation does not jump to a
                // stale expression.
                currentExpression = string.Empty;
            }
        }

        protected override void OnContextMenuOpening(object? sender, System.ComponentModel.CancelEventArgs e)
        {
            base.OnContextMenuOpening(sender, e);
            // Enabled state depends on debugger state and selection at the moment the menu opens,
            // so each command's check runs again here.
            addWatchMenuItem.UpdateCommandState();
            editWatchMenuItem.UpdateCommandState();
            deleteWatchMenuItem.UpdateCommandState();

            clearAllMenuItem.UpdateCommandState();
        }

        private bool ChangeWatch(string oldExpression, string newExpression)
        {
            // IndexOf finds the first equal entry. For example, changing "b" to "c" in ["a", "b"]
            // finds index 1 and gives ["a", "c"]. A missing old expression returns false.
            var ix = watches.IndexOf(oldExpression);
            if (ix == -1)
                return false;

            watches[ix] = newExpression;
            return true;
        }

        private async void OnWatchesTreeViewKeyDown(object? sender, KeyEventArgs e)
        {
            // The Delete key calls DeleteSelectedWatch without checking CanDeleteWatch, so it also
            // works while the debugger is not paused.
            if (e.KeyCode == Keys.Delete)
                await DeleteSelectedWatch();
        }
    }
}
