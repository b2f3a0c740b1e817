/*
 * A settable record of one undo step: operation kind, update reason, update count, flags, an
 * optional payload and a point. Each property is virtual over a plain field, so derived types can
 * override any of them. UndoList counts such entries as undoable unless the operation is Navigate
 * and Data is null.
 */
using System.Drawing;

namespace Veldevik.Editor.TextSource.MitaVo
{
    /// <summary>
    /// Describes a data undo action.
    /// </summary>
    public class UndoData : IUndoData
    {
        private UndoOperation operation;
        private UpdateReason reason;
        private int updateCount;
        private UndoFlags undoFlag;
        private object? data;
        /// <summary>
        /// Fully qualified, although System.Drawing is already imported; it defaults to (0, 0).
        /// </summary>
        private System.Drawing.Point position;

        /// <summary>
        /// Initializes a new instance of the <see cref="UndoData"/> class.
        /// </summary>
        public UndoData(UndoOperation operation, object? data)
        {
            Operation = operation;
            Data = data;
            // Reason starts as Other; UpdateCount, UndoFlag and Position keep their default values
            // until set.
            Reason = UpdateReason.Other;
        }

        public virtual UndoOperation Operation
        {
            get
            {
                return operation;
            }

            set
            {
                operation = value;
            }
        }

        public virtual UpdateReason Reason
        {
            get
            {
                return reason;
            }

            set
            {
                reason = value;
            }
        }

        public virtual int UpdateCount
        {
            get
            {
                return updateCount;
            }

            set
            {
                updateCount = value;
            }
        }

        public virtual UndoFlags UndoFlag
        {
            get
            {
                return undoFlag;
            }

            set
            {
                undoFlag = value;
            }
        }

        /// <summary>
        /// A null Data value on a Navigate entry makes UndoList leave that entry out of UndoCount.
        /// </summary>
        public virtual object? Data
        {
            get
            {
                return data;
            }

            set
            {
                data = value;
            }
        }

        public virtual System.Drawing.Point Position
        {
            get
            {
                return position;
            }

            set
            {
                position = value;
            }
        }
    }
}
