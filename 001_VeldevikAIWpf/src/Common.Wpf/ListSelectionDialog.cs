using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Veldevik.Common.Wpf
{
    /// <summary>
    /// A dialog that asks the user to select an item of a list.
    /// </summary>
    public class ListSelectionDialog : Window
    {
        private readonly ListBox listBox;

        public ListSelectionDialog(IEnumerable items)
        {
            listBox = new ListBox { ItemsSource = items, Height = 250, Margin = new Thickness(5) };
            listBox.MouseDoubleClick += (s, e) =>
            {
                if (listBox.SelectedItem != null)
                    DialogResult = true;
            };
            DialogLayout.SetContent(this, listBox);
        }

        public object? SelectedItem => listBox.SelectedItem;

        /// <summary>
        /// Selects the item and scrolls it into view.
        /// </summary>
        public void SelectItem(object? item)
        {
            listBox.SelectedItem = item;
            if (item != null)
                listBox.ScrollIntoView(item);
        }

        /// <summary>
        /// Shows the dialog with the items; returns the item the user selected, or null when the
        /// dialog was cancelled or nothing was selected. <paramref name="init"/> is called before
        /// the dialog is shown.
        /// </summary>
        public static object? AskUserToSelectItem(IEnumerable items, string title, Action<ListSelectionDialog>? init)
        {
            var dialog = new ListSelectionDialog(items) { Title = title };
            init?.Invoke(dialog);
            return dialog.ShowDialog() == true ? dialog.SelectedItem : null;
        }
    }
}
