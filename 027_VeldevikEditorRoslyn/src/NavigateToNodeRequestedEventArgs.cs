using System;

namespace Veldevik.Editor.Roslyn
{
    /// <summary>
    /// Carries the syntax node that the host is asked to show.
    /// </summary>
    public class NavigateToNodeRequestedEventArgs : EventArgs
    {
        public NavigateToNodeRequestedEventArgs(object node)
        {
            Node = node;
        }

        public object Node { get; }
    }
}
