using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;
using Veldevik.Scripter.Debugger.ExpressionEvaluation.CodeCompletion;
using Veldevik.Scripter.Debugger.Universal.ExpressionEvaluation.CodeCompletion;
using Xunit;

public class ParameterInfoRetrieverCSharpTests
{
    /// <summary>
    /// Three Max overloads, the last with an unclosed summary. Test calls Max with two arguments,
    /// Run, a method that does not exist, and Max with four arguments, which no overload takes.
    /// </summary>
    private const string Source = @"
class C
{
    static int Max(int a) => a;
    /// <summary>Returns the
    /// larger one.</summary>
    /// <param name=""b"">The second.</param>
    static int Max(int a, int b) => a;
    /// <summary>Badly formed
    static int Max(int a, int b, int c) => a;
    static void Run(string s) { }
    void Test() { Max(1, 2); Run(""x""); Missing(1); Max(1, 2, 3, 4); }
}";

    private static ParameterInfo GetAt(string marker, int offset)
    {
        var tree = CSharpSyntaxTree.ParseText(Source);
        var compilation = CSharpCompilation.Create("t", new[] { tree },
            new[] { MetadataReference.CreateFromFile(typeof(object).Assembly.Location) });
        // The position is the marker's start plus the offset. For "Max(1, 2);" an offset of 7
        // lands on the 2, the second argument, and an offset of 1 lands inside the method name.
        var position = Source.IndexOf(marker) + offset;
        var node = tree.GetRoot().FindToken(position).Parent;
        return ParameterInfoRetrieverCSharp.GetParameterInfo(compilation.GetSemanticModel(tree), node, position);
    }

    [Fact]
    public void OverloadFittingTheArgumentsIsSelectedWithItsDocumentation()
    {
        var info = GetAt("Max(1, 2);", 7);

        Assert.Equal(3, info.Symbols.Count);
        // Symbols keep declaration order, so index 1 is the two-parameter overload. The bold part
        // is the parameter under the position.
        Assert.Equal(1, info.SelectedSymbolIndex);
        Assert.Equal("int Max(int a,<b>int b</b>)",
            ParameterInfoRetrieverCSharp.GetFormattedParameterInfoSymbolString(info, info.SelectedSymbolIndex));
        var selected = info.Symbols[1];
        // The two summary lines are joined with a single space.
        Assert.Equal("Returns the larger one.", selected.Summary);
        // Parameter a has no param tag, so it gets no description rather than an empty one.
        Assert.Null(selected.Parameters[0].Description);
        Assert.Equal("<b>b:</b> The second.", selected.Parameters[1].Description);
        // A badly formed comment leaves its overload without the doc text.
        Assert.Equal("int Max(int a,<b>int b</b>,int c)", ParameterInfoRetrieverCSharp.GetFormattedParameterInfoSymbolString(info, 2));
        Assert.Null(info.Symbols[2].Summary);
    }

    [Theory]
    [InlineData("Run(\"x\")", 4, "void Run(<b>string s</b>)")]
    [InlineData("Max(1, 2, 3, 4)", 13, "int Max(int a)")]
    public void BoundSymbolOrFewestParametersWhenNoOverloadFits(string marker, int offset, string expected)
    {
        var info = GetAt(marker, offset);

        Assert.Equal(expected,
            ParameterInfoRetrieverCSharp.GetFormattedParameterInfoSymbolString(info, info.SelectedSymbolIndex));
    }

    [Theory]
    [InlineData("Missing(", 8)]
    [InlineData("Max(1, 2);", 1)]
    public void NoTooltipForAnUnknownMethodOrOutsideTheArguments(string marker, int offset)
    {
        Assert.Null(GetAt(marker, offset));
    }
}
