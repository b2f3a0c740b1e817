/*
 * Buffers output text in a concurrent queue and turns it into lines, kept in two histories, debug
 * and general. A line is shown only while the filter for its kind is on. Writers enqueue from any
 * thread and schedule OnTextReceived either through Invoke or as a background invoke action. That
 * method drains the queue, joins the text per kind, splits it and skips empty pieces. Changing a
 * filter rebuilds the box from the histories with debug lines first, so the original interleaving
 * of the two kinds is not kept. Clear empties the histories, the queue and the box.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    public class OutputTextBoxController : BaseObject
    {
        private readonly IOutputTextBox textBox;
        /// <summary>
        /// Filled by any thread. Each OnTextReceived run drains everything present.
        /// </summary>
        private readonly BaseConcurrentQueue<ReceivedTextItem> receivedText = new BaseConcurrentQueue<ReceivedTextItem>();
        /// <summary>
        /// Grows until Clear and is the source ReloadText rebuilds from.
        /// </summary>
        private readonly BaseBlockingCollection<string> generalMessages = new BaseBlockingCollection<string>();
        private readonly BaseBlockingCollection<string> debugMessages = new BaseBlockingCollection<string>();
        private bool showGeneral = true;
        private bool showDebug = true;

        public OutputTextBoxController(IOutputTextBox textBox)
        {
            this.textBox = textBox;
        }

        public bool ShowGeneralMessages
        {
            get
            {
                return showGeneral;
            }

            set
            {
                // An unchanged value returns early, so no rebuild happens.
                if (showGeneral == value)
                {
                    return;
                }

                showGeneral = value;
                ReloadText();
            }
        }

        public bool ShowDebugMessages
        {
            get
            {
                return showDebug;
            }

            set
            {
                if (showDebug == value)
                {
                    return;
                }

                showDebug = value;
                ReloadText();
            }
        }

        public virtual void GoToBegin()
        {
            textBox.GoToBegin();
        }

        public virtual void Clear()
        {
            debugMessages.Clear();
            generalMessages.Clear();
            receivedText.Clear();
            textBox.Clear();
        }

        public virtual void WriteLine(string text, OutputMessageKind kind)
        {
            // Appends Environment.NewLine, so a complete message's last piece is followed by an
            // empty piece that AddLines skips.
            WriteInternal(text + Environment.NewLine, kind, false);
        }

        public virtual void WriteLineAndWait(string text, OutputMessageKind kind)
        {
            WriteInternal(text + Environment.NewLine, kind, true);
        }

        public virtual void Write(string text, OutputMessageKind kind)
        {
            WriteInternal(text, kind, false);
        }

        private void OnTextReceived()
        {
            // Records every non-empty piece in the history even while its kind is hidden, so
            // turning the filter back on restores it.
            void AddLines(StringBuilder builder, BaseBlockingCollection<string> collection, bool show)
            {
                var lines = StringUtils.Split(builder.ToString(), true);
                foreach (string line in lines)
                {
                    if (line == string.Empty)
                    {
                        continue;
                    }

                    collection.Add(line);
                    if (show)
                    {
                        textBox.Add(line);
                    }
                }
            }

            // Several scheduled runs can follow a burst of writes. A later run often finds the
            // queue already emptied by an earlier one and returns here.
            if (DisposingOrDisposed || receivedText.Count == 0 || textBox == null)
            {
                return;
            }

            // A disposed box makes the run return before dequeuing, so queued items stay in the
            // queue.
            if (textBox is IDisposableObject box && box.DisposingOrDisposed)
            {
                return;
            }

            // Text is grouped by kind across the whole drain. For example, debug "a", general "x",
            // debug "b", each ending in a line break and drained together, add debug "a" and "b"
            // before general "x".
            StringBuilder debugText = new StringBuilder();
            StringBuilder generalText = new StringBuilder();
            while (receivedText.TryDequeue(out ReceivedTextItem? item))
            {
                if (item.IsDebug)
                    debugText.Append(item.Text);
                else
                    generalText.Append(item.Text);
            }

            AddLines(debugText, debugMessages, showDebug);
            AddLines(generalText, generalMessages, showGeneral);
        }

        private void WriteInternal(string text, OutputMessageKind kind, bool wait)
        {
            // Enqueuing before scheduling means the scheduled run always finds this item, unless
            // an earlier run already took it.
            receivedText.Enqueue(new ReceivedTextItem(text, kind));

            if (wait)
            {
                Invoke(OnTextReceived);
            }
            else
            {
                App.AddBackgroundInvokeAction(OnTextReceived);
            }
        }

        /// <summary>
        /// Rebuilds from the histories only. Text still in the queue is added later by its pending
        /// OnTextReceived run.
        /// </summary>
        private void ReloadText()
        {
            StringBuilder s = new StringBuilder();
            if (showDebug)
            {
                foreach (string n in debugMessages)
                {
                    s.AppendLine(n);
                }
            }

            if (showGeneral)
            {
                foreach (string n in generalMessages)
                {
                    s.AppendLine(n);
                }
            }

            textBox.SetText(s.ToString());
        }

        private class ReceivedTextItem
        {
            public string Text;
            public OutputMessageKind Kind;

            public ReceivedTextItem(string text, OutputMessageKind kind)
            {
                Text = text;
                Kind = kind;
            }

            /// <summary>
            /// Any kind other than Debug is treated as general.
            /// </summary>
            public bool IsDebug
            {
                get
                {
                    return Kind == OutputMessageKind.Debug;
                }
            }
        }
    }
}
