using System;
using System.Windows.Forms;

namespace Veldevik.Editor
{
    /// <summary>
    /// The Find and Replace dialog of a <see cref="SyntaxEdit"/>.
    /// </summary>
    public class SearchDialog : Form
    {
        private readonly TextBox findText = new TextBox { Name = "findText", Width = 200 };
        private readonly TextBox replaceText = new TextBox { Name = "replaceText", Width = 200 };
        private readonly Label replaceLabel = new Label { Text = "Replace with:", AutoSize = true };
        private readonly CheckBox matchCase = new CheckBox { Name = "matchCase", Text = "Match case", AutoSize = true };
        private readonly Button replaceButton = new Button { Name = "replace", Text = "Replace" };
        private readonly Button replaceAllButton = new Button { Name = "replaceAll", Text = "Replace All" };
        /// <summary>
        /// Set by every Execute; the buttons act on the latest search.
        /// </summary>
        private ISearch search;

        public SearchDialog()
        {
            var findNext = new Button { Name = "findNext", Text = "Find Next" };
            var close = new Button { Name = "close", Text = "Close", DialogResult = DialogResult.Cancel };
            findNext.Click += (s, e) => search.Find(findText.Text, matchCase.Checked);
            replaceButton.Click += (s, e) => search.Replace(findText.Text, replaceText.Text, matchCase.Checked, false);
            replaceAllButton.Click += (s, e) => search.Replace(findText.Text, replaceText.Text, matchCase.Checked, true);
            // Close hides rather than disposes, so the same instance can be shown again.
            close.Click += (s, e) => Hide();
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoSize = true };
            panel.Controls.AddRange(new Control[]
            {
                new Label { Text = "Find what:", AutoSize = true }, findText, replaceLabel, replaceText,
                matchCase, findNext, replaceButton, replaceAllButton, close,
            });
            Controls.Add(panel);
            // Enter runs Find Next and Esc runs Close.
            AcceptButton = findNext;
            CancelButton = close;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(240, 260);
        }

        /// <summary>
        /// Shows the dialog for the search, with the replace fields when <paramref name="isReplace"/> is set.
        /// </summary>
        public DialogResult Execute(ISearch search, bool isModal = true, bool isReplace = false)
        {
            this.search = search;
            Text = isReplace ? StringConsts.DlgReplaceCaption : StringConsts.DlgSearchCaption;
            // Flow layout skips hidden controls, leaving no gaps in plain search.
            replaceLabel.Visible = replaceText.Visible = replaceButton.Visible = replaceAllButton.Visible = isReplace;
            if (isModal)
                return ShowDialog(search as IWin32Window);
            // A modeless dialog already shown just takes the new search and caption.
            if (!Visible)
                Show(search as IWin32Window);
            return DialogResult.None;
        }

        /// <summary>
        /// Closing a dialog shown without a modal loop only hides it, so that it can be shown again.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // Only the user's close of a modeless dialog is turned into Hide; other reasons close
            // it.
            if (!Modal && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }

            // The base call still raises FormClosing, with Cancel already set.
            base.OnFormClosing(e);
        }
    }
}
