using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Veldevik.Editor
{
    /// <summary>
    /// Prints the text of a <see cref="SyntaxEdit"/> through a <see cref="PrintDocument"/>.
    /// </summary>
    public class Printing
    {
        private readonly SyntaxEdit owner;
        /// <summary>
        /// Next line to print; it carries over between pages and BeginPrint resets it, so each
        /// print or preview starts at the top.
        /// </summary>
        private int line;

        public Printing(SyntaxEdit owner)
        {
            this.owner = owner;
            Document.BeginPrint += (s, e) => line = 0;
            Document.PrintPage += PrintPage;
        }

        public PrintDocument Document { get; } = new PrintDocument();

        public void Print()
        {
            Document.DocumentName = owner.Source.FileName;
            Document.Print();
        }

        public DialogResult ExecutePrintPreviewDialog()
        {
            using (var dialog = new PrintPreviewDialog { Document = Document })
                return dialog.ShowDialog(owner);
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            float height = owner.Font.GetHeight(e.Graphics);
            float y = e.MarginBounds.Top;
            // A line prints only if it fits above the bottom margin; otherwise it starts the next
            // page.
            for (; line < owner.Lines.Count && y + height <= e.MarginBounds.Bottom; line++, y += height)
                e.Graphics.DrawString(owner.Lines[line], owner.Font, Brushes.Black, e.MarginBounds.Left, y);
            e.HasMorePages = line < owner.Lines.Count;
        }
    }
}
