using System.Drawing;
using Veldevik.Syntax;
using Veldevik.Syntax.CodeCompletion;
using Veldevik.Syntax.Parsers.Advanced;
using Xunit;

public class XmlParserWithSchemaTests
{
    // Lines 0 and 1 are the declaration and the open tag that names the schema; the body starts
    // on line 2.
    static XmlParserWithSchema Parse(string body)
    {
        // The schema is written next to doc.xml, because the document names it by a relative
        // location.
        File.WriteAllText(Path.Combine(AppContext.BaseDirectory, "order.xsd"), OrderSchema.Xsd);
        var parser = new XmlParserWithSchema();
        parser.Prepare(Path.Combine(AppContext.BaseDirectory, "doc.xml"), new Lines("<?xml version=\"1.0\"?>\n" +
            "<order xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xsi:noNamespaceSchemaLocation=\"order.xsd\">\n" +
            body + "\n</order>"));
        return parser;
    }

    [Fact]
    public void ReportsWellFormednessAndSchemaErrorsWithTheirRanges()
    {
        var errors = new List<ISyntaxError>();
        // The xml:lang attribute is accepted even though the schema does not declare it.
        Parse("  <item kind=\"small\"/>\n  <note xml:lang=\"en\">urgent</note>").GetSyntaxErrors(errors);
        Assert.Empty(errors);

        // GetSyntaxErrors appends to the list, so the errors of both following parses are
        // collected in order.
        Parse("  <item kind=\"huge\"/>\n  <bogus/>\n  <item>").GetSyntaxErrors(errors);
        Parse("  <item kind=\"large\"/>\n  <item kind=\"large\"/>").GetSyntaxErrors(errors);
        // Each error is reduced to its first three words and its range, where X is the column and
        // Y the line.
        Assert.Equal(
            ["Closing tag '</item>' (3, 4)-(7, 4)", "The 'kind' attribute (8, 2)-(12, 2)", "The element 'order' (3, 3)-(8, 3)", "There is a (3, 3)-(7, 3)"],
            errors.Select(x => $"{string.Join(" ", x.Description.Split(' ').Take(3))} ({x.Range.StartPoint.X}, {x.Range.StartPoint.Y})-({x.Range.EndPoint.X}, {x.Range.EndPoint.Y})"));
    }

    /// <summary>
    /// X is the column just past the typed character. In the count case, the attribute already
    /// present is left out of the list.
    /// </summary>
    [Theory]
    [InlineData("  <item/>\n  <", 3, 3, '<', "item note <!-- <![CDATA[")]
    [InlineData("  <item count=\"1\" />", 2, 18, ' ', "kind")]
    [InlineData("  <item ", 2, 8, ' ', "count kind")]
    [InlineData("  <item kind=\"\"/>", 2, 14, '"', "small large")]
    [InlineData("  <item>", 2, 8, '>', "|</item>")]
    [InlineData("  <item/", 2, 8, '/', "|>")]
    public void CompletesWhatTheSchemaAllowsAndClosesTags(string body, int line, int x, char keyChar, string expected)
    {
        var parser = Parse(body);
        var e = new CodeCompletionArgs { KeyChar = keyChar };
        parser.CodeCompletion(parser.Strings[line], null, new Point(x, line), e);
        Assert.True(e.NeedShow);
        Assert.Equal(expected, string.Join(" ", ((IListMembers)e.Provider).Select(m => m.Name)));
    }

    [Fact]
    public void SmartIndentOutdentsAClosingTag()
    {
        var parser = Parse("  <item>\n  </item>\n  <note>");
        Assert.Equal([1, 1, 1, 0], Enumerable.Range(2, 4).Select(i => parser.GetSmartIndent(i, true)));
    }
}
