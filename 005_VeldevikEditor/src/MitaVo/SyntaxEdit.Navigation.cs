using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Veldevik.Common;
using Veldevik.Editor.TextSource.MitaVo;
using Veldevik.Syntax;

namespace Veldevik.Editor.MitaVo;

/// <summary>
/// The editor finding a symbol by its text: its declaration is its first whole-word occurrence,
/// its references are all of them.
/// </summary>
public partial class SyntaxEdit
{
    public Task<SymbolLocation?> FindDeclarationAsync() => Task.FromResult(FindDeclaration());

    /// <summary>
    /// Gets where the word at the caret first occurs; null when the caret is on no word.
    /// </summary>
    public SymbolLocation? FindDeclaration()
    {
        string word = GetWordAt(Position);
        var at = word.Length == 0 ? null : EditUtilities.FindText(this, word, WordSearch, null, true);
        return at is { } p ? new(FileName, p.Y, p.X) : null;
    }

    /// <summary>
    /// Moves the caret to the declaration of the word at the caret.
    /// </summary>
    public virtual void JumpToDeclaration()
    {
        if (FindDeclaration() is { } location)
        {
            Position = new(location.Column, location.Line);
            MakeVisible(Position, true);
        }
    }

    /// <summary>
    /// Adds each occurrence of the word at the position to the list, with 1-based points; returns the list's count.
    /// </summary>
    public Task<int> FindReferencesAsync(Point position, IRangeList references)
    {
        string word = GetWordAt(position);
        for (int y = 0; word.Length > 0 && y < Lines.Count; y++)
        {
            foreach (Match m in EditUtilities.GetExpression(word, WordSearch).Matches(Lines[y]))
                references.Add(new FileRange(new(m.Index + 1, y + 1), new(m.Index + m.Length + 1, y + 1), FileName, Lines[y]));
        }

        return Task.FromResult(references.Count);
    }

    /// <summary>
    /// The editor knows no types, so it finds no implementations; returns the list's count.
    /// </summary>
    public Task<int> FindImplementationsAsync(Point position, IRangeList references) => Task.FromResult(references.Count);

    private const SearchOptions WordSearch = SearchOptions.WholeWordsOnly | SearchOptions.CaseSensitive;
}
