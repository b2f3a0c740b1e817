using System.Collections.Generic;
using Veldevik.Scripter.Debugger.ExpressionEvaluation.CodeCompletion;
using MitaVo;

namespace Veldevik.Scripter.Debugger.UI.MitaVo
{
    /// <summary>
    /// Represents expression combo box.
    /// </summary>
    public interface IExpressionComboBox : IControl
    {
        /// <summary>
        /// Gets the starting selection position.
        /// </summary>
        int TextSelectionStart { get; }

        /// <summary>
        /// Selects all text in combo box.
        /// </summary>
        void SelectAllText();

        /// <summary>
        /// Selects the text in combo box starting on the specified selection field and having the specified length.
        /// </summary>
        /// <param name="start">The starting position of the selection.</param>
        /// <param name="length">The length of the selection.</param>
        void SelectTextRange(int start, int length);

        /// <summary>
        /// Sets suggestions for expression combo box.
        /// </summary>
        /// <param name="items">The suggestion items.</param>
        void SetItems(IEnumerable<Symbol> items);
    }
}
