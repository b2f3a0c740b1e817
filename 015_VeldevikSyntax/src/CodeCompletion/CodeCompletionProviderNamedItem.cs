namespace Veldevik.Syntax.CodeCompletion
{
    /// <summary>
    /// A named item of a code completion provider.
    /// </summary>
    public class CodeCompletionProviderNamedItem : IListMember
    {
        public virtual string Name { get; set; }

        public virtual string Description { get; set; }

        public string InsertText { get; set; }

        public int ImageIndex { get; set; } = -1;

        public CodeCompletionCategory Category { get; set; }
    }
}
