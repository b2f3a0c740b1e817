using System;
using System.Windows.Controls;

namespace Veldevik.Common.Wpf.Extensions
{
    public static class ContextMenuExtensions
    {
        /// <summary>
        /// Adds a menu item that calls <paramref name="onClick"/> when clicked.
        /// </summary>
        public static MenuItem Add(this ContextMenu menu, string header, Action onClick)
        {
            var item = new MenuItem { Header = header };
            item.Click += (s, e) => onClick();
            menu.Items.Add(item);
            return item;
        }
    }
}
