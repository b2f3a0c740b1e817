using System.Drawing;
using System.Xml;
using System.Xml.Schema;
using Veldevik.Syntax;
using Veldevik.Syntax.CodeCompletion;
using Xunit;

public class XmlRepositoryTests
{
    [Fact]
    public void ListsCompletionsForAPositionWithTheWordToReplace()
    {
        var parser = new XmlParser();
        parser.Prepare(null, new Lines("<order>\n  <note>ur</note>\n</order>"));
        var schemas = new XmlSchemaSet();
        schemas.Add(null, XmlReader.Create(new StringReader(OrderSchema.Xsd)));
        schemas.Compile();
        using var repository = new XmlRepository(true, parser.SyntaxTree) { Schemas = schemas };
        var e = new CodeCompletionArgs();
        // X is the column and Y the line, so this is just past "ur" in the note.
        var position = new Point(10, 1);
        repository.CodeCompletion(parser.Strings[1], position, e, parser.GetNodeAt(position));
        Assert.Equal(["urgent", "later"], ((IListMembers)e.Provider).Select(m => m.Name));
        // Start and end span the word already typed, so a chosen value replaces "ur" rather than
        // being added after it.
        Assert.Equal(new Point(8, 1), e.StartPosition);
        Assert.Equal(new Point(10, 1), e.EndPosition);
    }
}
