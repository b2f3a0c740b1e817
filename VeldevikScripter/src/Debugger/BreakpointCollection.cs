using System;
using System.Collections.Generic;
using System.Linq;

namespace Veldevik.Scripter.Debugger
{
    /// <summary>
    /// The breakpoints of a debugger. <see cref="Changed"/> follows every change, once per
    /// <see cref="BeginUpdate"/>/<see cref="EndUpdate"/> batch; <see cref="BreakpointRemoved"/> is
    /// raised for each removal, also inside a batch. Events may come from any thread.
    /// </summary>
    public class BreakpointCollection
    {
        private readonly List<Breakpoint> items = new List<Breakpoint>();
        private bool changedInUpdate;

        public event EventHandler Changed;

        public event EventHandler<BreakpointEventArgs> BreakpointStateChanged;

        public event EventHandler<BreakpointEventArgs> BreakpointRemoved;

        /// <summary>A copy, safe to enumerate while the collection changes.</summary>
        public IEnumerable<Breakpoint> Breakpoints
        {
            get
            {
                lock (items)
                    return items.ToArray();
            }
        }

        /// <summary>Greater than 0 inside a batch of changes.</summary>
        public int UpdateCount { get; private set; }

        public Breakpoint AddBreakpoint(string filePath, int lineNumber)
        {
            var breakpoint = new Breakpoint(this, filePath, lineNumber);
            lock (items)
                items.Add(breakpoint);
            OnChanged();
            return breakpoint;
        }

        /// <summary>False when the breakpoint is not in the collection.</summary>
        public bool RemoveBreakpoint(Breakpoint breakpoint)
        {
            lock (items)
            {
                if (!items.Remove(breakpoint))
                    return false;
            }

            BreakpointRemoved?.Invoke(this, new BreakpointEventArgs(breakpoint));
            OnChanged();
            return true;
        }

        public void RemoveBreakpoints(List<Breakpoint> breakpoints)
        {
            BeginUpdate();
            try
            {
                foreach (var breakpoint in breakpoints)
                    RemoveBreakpoint(breakpoint);
            }
            finally
            {
                EndUpdate();
            }
        }

        public void Clear() => RemoveBreakpoints(Breakpoints.ToList());

        public void BeginUpdate() => UpdateCount++;

        public void EndUpdate()
        {
            if (--UpdateCount == 0 && changedInUpdate)
                OnChanged();
        }

        internal void OnBreakpointStateChanged(Breakpoint breakpoint)
        {
            BreakpointStateChanged?.Invoke(this, new BreakpointEventArgs(breakpoint));
            OnChanged();
        }

        private void OnChanged()
        {
            changedInUpdate = UpdateCount > 0;
            if (!changedInUpdate)
                Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
