/*
 * Shows local variables in the inherited evaluation tree and adds an Add to Watch entry to its
 * context menu. The entry is enabled only while a non-empty SelectedWatch exists, and that state
 * is rechecked each time the menu opens. Clicking the entry raises AddToWatchClick with the
 * selected expression for a listener to act on.
 */
using System;

using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    public class LocalsPanel : BaseEvaluationPanel, IDebuggerLocalsPanel
    {
        private readonly MenuItem addToWatchMenuItem = new MenuItem();

        public LocalsPanel()
        {
            ResultsTreeView.ContextMenu.Opening += (s, e) =>
            {
                addToWatchMenuItem.Enabled = CanRunAddToWatch;
            };

            // Passes the tree's existing menu, so the items are appended to it rather than to a
            // fresh menu.
            ResultsTreeView.ContextMenu = CreateContextMenu(ResultsTreeView.ContextMenu);

            addToWatchMenuItem.Click += (s, e) =>
            {
                RunAddToWatchCommand();
            };

            Localize();
        }

        public event EventHandler<AddToWatchClickEventArgs>? AddToWatchClick;

        /// <summary>
        /// Reads the current selection each time, so the result changes as the user selects other
        /// rows.
        /// </summary>
        public virtual bool CanRunAddToWatch => !string.IsNullOrEmpty(SelectedWatch);

        public override void Localize()
        {
            addToWatchMenuItem.Text = Veldevik.Common.StringConsts.AddToWatchCaption;
            base.Localize();
        }

        public virtual void RunAddToWatchCommand()
        {
            var expression = SelectedWatch;
            // A null or empty selection raises no event.
            if (expression == null || expression.Length == 0)
                return;

            AddToWatchClick?.Invoke(this, new AddToWatchClickEventArgs { Expression = expression });
        }

        public virtual ContextMenuStrip CreateContextMenu(ContextMenuStrip? contextMenu = null)
        {
            contextMenu ??= new ContextMenuStrip();
            // Removing before adding keeps a single subscription, even when this method runs again
            // on the same menu.
            contextMenu.Opening -= OnContextMenuOpening;
            contextMenu.Opening += OnContextMenuOpening;

            // The order of these Add calls is the order the items appear in the menu.
            contextMenu.Add(CopyMenuItem);
            contextMenu.Add(CopyValueMenuItem);
            contextMenu.Add(addToWatchMenuItem);
            contextMenu.Add(SetValueSeparator);
            contextMenu.Add(SetValueMenuItem);

            return contextMenu;
        }

        public override string GetPanelTitle()
        {
            return Veldevik.Common.StringConsts.LocalsPanelCaption;
        }

        void OnContextMenuOpening(object? sender, System.ComponentModel.CancelEventArgs e)
        {
            addToWatchMenuItem.Enabled = CanRunAddToWatch;
        }
    }
}
