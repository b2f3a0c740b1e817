namespace Veldevik.Syntax.CodeCompletion
{
    /// <see cref="IListMember"/>
    public class ListMember : IListMember
    {
        public string Name { get; set; }

        public string InsertText { get; set; }

        public int ImageIndex { get; set; } = -1;
    }
}
