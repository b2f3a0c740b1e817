using System;
using System.Collections.Generic;

namespace Veldevik.Syntax.Lexer
{
    /// <summary>
    /// The list of a scheme's styles.
    /// </summary>
    public interface ILexStyles : IList<ILexStyle>
    {
        /// <summary>
        /// Finds the style with the given name, or returns null.
        /// </summary>
        ILexStyle FindLexStyle(string name);

        /// <summary>
        /// Starts a batch of changes; batches nest.
        /// </summary>
        void BeginUpdate();

        /// <summary>
        /// Ends a batch of changes; the last one raises <see cref="Changed"/>.
        /// </summary>
        void EndUpdate();

        /// <summary>
        /// Occurs when a batch of changes ends.
        /// </summary>
        event EventHandler Changed;
    }
}
