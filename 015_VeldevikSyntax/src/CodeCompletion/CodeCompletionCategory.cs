namespace Veldevik.Syntax.CodeCompletion
{
    /// <summary>
    /// A category of completion items, with the image it shows.
    /// </summary>
    public class CodeCompletionCategory
    {
        public CodeCompletionCategory(string id, string name, string description, int? imageIndex, object tag)
        {
            Id = id;
            Name = name;
            Description = description;
            ImageIndex = imageIndex;
            Tag = tag;
        }

        public string Id { get; }

        public string Name { get; }

        public string Description { get; }

        public int? ImageIndex { get; }

        public object Tag { get; }
    }
}
