using System;
using System.Collections.Generic;
using System.Linq;

namespace Veldevik.Syntax.Lexer
{
    /// <see cref="ILexStyles"/>
    public class LexStyles : List<ILexStyle>, ILexStyles
    {
        /// <summary>
        /// The depth of nested BeginUpdate calls; Changed is raised only when it comes back to
        /// zero.
        /// </summary>
        private int updateCount;

        public LexStyles()
        {
        }

        /// <summary>
        /// The styles of the given scheme.
        /// </summary>
        public LexStyles(ILexScheme scheme)
        {
            Scheme = scheme;
        }

        /// <see cref="ILexStyles.Changed"/>
        public event EventHandler Changed;

        /// <summary>
        /// The scheme given at construction; null from the parameterless constructor, which
        /// LexScheme uses.
        /// </summary>
        public ILexScheme Scheme { get; }

        /// <see cref="ILexStyles.FindLexStyle"/>
        public ILexStyle FindLexStyle(string name)
        {
            // Names compare ordinally, by case; of equal names the first wins.
            return this.FirstOrDefault(x => x.Name == name);
        }

        /// <see cref="ILexStyles.BeginUpdate"/>
        public void BeginUpdate() => updateCount++;

        /// <see cref="ILexStyles.EndUpdate"/>
        public void EndUpdate()
        {
            if (--updateCount == 0)
                Changed?.Invoke(this, EventArgs.Empty);
        }
    }
}
