/*
 * Borderless, read-only multiline text box used as the default output view. Add appends one line
 * and moves to the end of the text, while SetText replaces everything and clears the selection.
 */
using System;
using Veldevik.Drawing;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    public class OutputTextBox : MultilineTextBox, IOutputTextBox
    {
        public bool ScrollToEndOnSizeChanged { get; set; } = true;

        public OutputTextBox()
        {
            HasBorder = false;
            ReadOnly = true;
            AllowDefaultContextMenu = false;
        }

        public bool HasText
        {
            get
            {
                return !IsEmpty;
            }
        }

        public void SetText(string s)
        {
            Text = s;
            SelectionLength = 0;
        }

        public void Add(string s)
        {
            // Adds exactly one line break per call, so each line the controller passes in ends up
            // on its own row.
            AppendText(s + Environment.NewLine);
            MoveToEndOfText();
        }

        public void GoToBegin()
        {
            MoveToBeginOfText();
        }
    }
}
