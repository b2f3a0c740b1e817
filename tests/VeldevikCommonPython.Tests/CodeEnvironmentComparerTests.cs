using Veldevik.Common;
using Veldevik.Common.Python;
using Xunit;

public class CodeEnvironmentComparerTests
{
    private record Item(string Name, object? Obj) : IScriptGlobalItem;

    /// <summary>
    /// An environment of one item, named itemName, with the given imports and System.
    /// </summary>
    private static CodeEnvironment Create(string itemName, params string[] imports) =>
        new(new[] { new Item(itemName, 1) }, null, imports, new[] { "System" });

    [Fact]
    public void EqualEnvironmentsHashAlikeWhateverTheCaseOfItemNames()
    {
        var a = Create("app", "os");
        var b = Create("APP", "os");

        Assert.True(CodeEnvironmentComparer.Default.Equals(a, b));
        Assert.Equal(CodeEnvironmentComparer.Default.GetHashCode(a), CodeEnvironmentComparer.Default.GetHashCode(b));
        // Equal and hashing alike, so a hash set keeps only one of the two.
        Assert.Single(new HashSet<ICodeEnvironment>(new[] { a, b }, CodeEnvironmentComparer.Default));
    }

    [Theory]
    [InlineData("other", "os")]
    [InlineData("app", "sys")]
    public void DifferentItemsOrImportsAreNotEqual(string itemName, string import)
    {
        // Changes the item name or the import, one at a time.
        Assert.False(CodeEnvironmentComparer.Default.Equals(Create("app", "os"), Create(itemName, import)));
    }
}
