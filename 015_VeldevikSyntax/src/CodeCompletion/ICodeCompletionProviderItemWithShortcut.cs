namespace Veldevik.Syntax.CodeCompletion
{
    /// <summary>
    /// A completion item that also runs from a shortcut.
    /// </summary>
    public interface ICodeCompletionProviderItemWithShortcut
    {
        string ShortcutKeys { get; }
    }
}
