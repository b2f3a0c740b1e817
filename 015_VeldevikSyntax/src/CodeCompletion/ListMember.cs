namespace Veldevik.Syntax.CodeCompletion
{
    /// <see cref="IListMember"/>
    public class ListMember : CodeCompletionProviderNamedItem
    {
    }
}
