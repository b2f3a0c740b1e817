using Veldevik.Syntax;
using Xunit;

public class XmlParserTests
{
    [Theory]
    [InlineData("<a></b></a>", "Unexpected closing tag '</b>'", 5, 6)]
    [InlineData("<a x='1'\n<b/></a>", "'>' expected", 1, 2)]
    [InlineData("<a><!-- </a>", "Closing tag '</a>' expected", 1, 2)]
    public void ReportsWhereTheTextIsNotWellFormed(string xml, string description, int start, int end)
    {
        var parser = new XmlParser();
        parser.Prepare(null, new Lines(xml));
        var errors = new List<ISyntaxError>();
        parser.GetSyntaxErrors(errors);
        Assert.Equal(description, errors[0].Description);
        // Only the X columns are checked. The range covers the name of the offending tag, so
        // "<a></b></a>" gives 5 to 6 for the b.
        Assert.Equal((start, end), (errors[0].Range.StartPoint.X, errors[0].Range.EndPoint.X));
    }
}
