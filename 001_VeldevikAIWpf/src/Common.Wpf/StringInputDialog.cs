using System;
using System.Windows;
using System.Windows.Controls;

namespace Veldevik.Common.Wpf
{
    /// <summary>
    /// Options of <see cref="StringInputDialog"/>.
    /// </summary>
    public class StringInputDialogOptions
    {
        /// <summary>
        /// Gets or sets whether the text can have several lines.
        /// </summary>
        public bool IsMultiline { get; set; }
    }

    /// <summary>
    /// A dialog that asks the user for a text.
    /// </summary>
    public class StringInputDialog : Window
    {
        private readonly TextBox textBox;

        public StringInputDialog(StringInputDialogOptions options)
        {
            textBox = new TextBox
            {
                AcceptsReturn = options.IsMultiline,
                TextWrapping = options.IsMultiline ? TextWrapping.Wrap : TextWrapping.NoWrap,
                VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
                Height = options.IsMultiline ? 300 : double.NaN,
                Margin = new Thickness(5),
            };
            DialogLayout.SetContent(this, textBox);
            Loaded += (s, e) => textBox.Focus();
        }

        public string Text
        {
            get => textBox.Text;
            set => textBox.Text = value;
        }

        /// <summary>
        /// Shows the dialog with the text; returns the text the user confirmed, or null when the
        /// dialog was cancelled. <paramref name="init"/> is called before the dialog is shown.
        /// </summary>
        public static string? AskUserForText(
            Window? owner,
            string title,
            string text,
            Action<StringInputDialog>? init,
            StringInputDialogOptions? options = null)
        {
            var dialog = new StringInputDialog(options ?? new StringInputDialogOptions())
            {
                Owner = owner,
                Title = title,
                Text = text,
            };
            init?.Invoke(dialog);
            return dialog.ShowDialog() == true ? dialog.Text : null;
        }
    }
}
