using System.Windows.Forms;

namespace Veldevik.Editor
{
    /// <summary>
    /// Asks for the number of the line to go to.
    /// </summary>
    public class GotoLineDialog : Form
    {
        private readonly NumericUpDown lineNumber = new NumericUpDown { Name = "lineNumber", Minimum = 1, Width = 200 };

        public GotoLineDialog()
        {
            var ok = new Button { Name = "ok", Text = StringConsts.OKCaption, DialogResult = DialogResult.OK };
            var cancel = new Button { Text = StringConsts.CancelCaption, DialogResult = DialogResult.Cancel };
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
            panel.Controls.AddRange(new Control[] { lineNumber, ok, cancel });
            Controls.Add(panel);
            AcceptButton = ok;
            CancelButton = cancel;
            Text = StringConsts.DlgGotoCaption;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = ShowInTaskbar = false;
            ClientSize = new System.Drawing.Size(220, 70);
        }

        /// <summary>
        /// Shows the dialog for a text of <paramref name="lines"/> lines starting at the 0-based
        /// <paramref name="line"/>, which receives the chosen line when the result is OK.
        /// </summary>
        public DialogResult Execute(object owner, int lines, ref int line)
        {
            lineNumber.Maximum = lines;
            lineNumber.Value = line + 1;
            DialogResult result = ShowDialog(owner as IWin32Window);
            if (result == DialogResult.OK)
                line = (int)lineNumber.Value - 1;
            return result;
        }
    }
}
