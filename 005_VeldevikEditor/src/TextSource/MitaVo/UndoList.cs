/*
 * Keeps a list of undo entries with a running count of the entries that matter for undo, which is
 * every entry except Navigate entries whose Data is null. Add, RemoveAt and Clear adjust that
 * count one step at a time. Update recounts from scratch, and EndUpdate calls it when the nesting
 * counter returns to zero. DisableUpdate and EnableUpdate change the same counter, but
 * EnableUpdate never recounts.
 */
using System.Collections.Generic;
using System.Linq;

namespace Veldevik.Editor.TextSource.MitaVo
{
    /// <summary>
    /// Add, RemoveAt and Clear hide the List members rather than override them, so calls made
    /// through a List reference, or through methods such as Insert, leave UndoCount unchanged until
    /// Update runs.
    /// </summary>
    public class UndoList : List<IUndoData>, IUndoList
    {
        private int updateCount;
        private int undoCount;

        public virtual int UpdateCount
        {
            get
            {
                return updateCount;
            }
        }

        public virtual int BeginUpdate()
        {
            this.updateCount++;
            return this.updateCount;
        }

        public virtual int EndUpdate()
        {
            this.updateCount--;
            // Example: BeginUpdate twice gives 2, the first EndUpdate gives 1 with no recount, the
            // second gives 0 and recounts.
            if (this.updateCount == 0)
            {
                Update();
            }

            return this.updateCount;
        }

        public virtual int DisableUpdate()
        {
            this.updateCount++;
            return this.updateCount;
        }

        public virtual int EnableUpdate()
        {
            // Unlike EndUpdate, reaching zero here does not call Update.
            this.updateCount--;
            return this.updateCount;
        }

        public void Update()
        {
            this.undoCount = 0;
            foreach (IUndoData data in this)
            {
                // Example: entries Insert, Navigate with null Data, and Navigate with data give a
                // count of 2.
                if (data.Operation != UndoOperation.Navigate || data.Data != null)
                {
                    this.undoCount++;
                }
            }
        }

        public int UndoCount
        {
            get
            {
                return this.undoCount;
            }
        }

        /// <summary>
        /// Removes all items from collection.
        /// </summary>
        public void Clear()
        {
            base.Clear();
            this.undoCount = 0;
        }

        public void Add(IUndoData item)
        {
            base.Add(item);
            if (item.Operation != UndoOperation.Navigate || item.Data != null)
            {
                this.undoCount++;
            }
        }

        public void RemoveAt(int index)
        {
            // Read before removal so the same rule decides whether the count drops; an invalid
            // index throws here from the indexer.
            IUndoData item = base[index];
            if (item.Operation != UndoOperation.Navigate || item.Data != null)
            {
                this.undoCount--;
            }

            base.RemoveAt(index);
        }
    }
}
