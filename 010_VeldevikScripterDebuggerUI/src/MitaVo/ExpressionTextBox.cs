/*
 * Lets a plain text box stand in for the expression combo box. Selection calls map onto the text
 * box, and the list of suggested items is ignored.
 */
using System.Collections.Generic;

using Veldevik.Scripter.Debugger.ExpressionEvaluation.CodeCompletion;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    internal class ExpressionTextBox : global::MitaVo.TextBox, IExpressionComboBox
    {
        int IExpressionComboBox.TextSelectionStart => SelectionStart;

        void IExpressionComboBox.SelectAllText() => SelectAll();

        /// <summary>
        /// SetSelection takes an end rather than a length, so start 2 with length 3 selects from 2
        /// to 5.
        /// </summary>
        void IExpressionComboBox.SelectTextRange(int start, int length) => SetSelection(start, start + length);

        void IExpressionComboBox.SetItems(IEnumerable<Symbol> items)
        {
        }
    }
}
