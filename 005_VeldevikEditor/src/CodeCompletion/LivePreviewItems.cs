/*
 * Defines a code-completion item that holds a name, description, shortcut text, shortcut key and
 * event handler. Its Action method raises that handler with the item as sender and the given point
 * wrapped in LivePreviewItemEventArgs. The provider class adds no members of its own.
 */
using System;
using System.Drawing;

using MitaVo;
using Veldevik.Syntax;
using Veldevik.Syntax.CodeCompletion;

namespace Veldevik.Editor.CodeCompletion
{
    /// <summary>
    /// Live preview of <see cref="BaseEdit"/> item.
    /// </summary>
    public class LivePreviewItem : CodeCompletionProviderNamedItem,
        ICodeCompletionProviderItemWithShortcut
    {
        private string name;
        private string description;
        /// <summary>
        /// May be null; Action then does nothing.
        /// </summary>
        private EventHandler handler;

        /// <summary>
        /// Display text for the shortcut, kept apart from the key value in shortcut.
        /// </summary>
        private string shortcutKeys;
        private Keys shortcut;

        public LivePreviewItem(
            string name,
            string description,
            string shortcutKeys,
            Keys shortcut,
            EventHandler handler)
        {
            this.name = name;
            this.description = description;
            this.shortcutKeys = shortcutKeys;
            this.shortcut = shortcut;
            this.handler = handler;
        }

        public override string Name
        {
            get => name;
        }

        public override string Description
        {
            get => description;
        }

        /// <summary>
        /// Virtual, so a derived item can show different shortcut text while Shortcut keeps the
        /// stored key.
        /// </summary>
        public virtual string ShortcutKeys
        {
            get => shortcutKeys;
        }

        public Keys Shortcut => shortcut;

        public void Action(Point position)
        {
            // The position arrives as a parameter and is wrapped in new event args on every call;
            // nothing about it is stored on the item.
            handler?.Invoke(this, new LivePreviewItemEventArgs(position));
        }
    }

    /// <summary>
    /// Provides <see cref="LivePreviewItem"/> instances as a provider.
    /// </summary>
    public class LivePreviewItems : CodeCompletionProvider
    {
    }

    public class LivePreviewItemEventArgs : EventArgs
    {
        public LivePreviewItemEventArgs(Point position)
        {
            Position = position;
        }

        public Point Position { get; }
    }
}
