using System.Collections.Generic;
using System.Linq;

namespace Veldevik.Syntax.Lexer
{
    /// <see cref="ILexStyles"/>
    public class LexStyles : List<ILexStyle>, ILexStyles
    {
        /// <see cref="ILexStyles.FindLexStyle"/>
        public ILexStyle FindLexStyle(string name)
        {
            return this.FirstOrDefault(x => x.Name == name);
        }
    }
}
