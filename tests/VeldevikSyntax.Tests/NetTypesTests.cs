using System.Reflection;
using Veldevik.Syntax.CodeCompletion;
using Xunit;

public class NetTypesTests
{
    [Fact]
    public void AddsLooksUpListsAndRemovesAnAssembly()
    {
        Assembly assembly = typeof(Enumerable).Assembly;
        NetTypes.AddAssembly(assembly);
        Assert.Same(typeof(Enumerable), NetTypes.GetTypeByName("System.Linq.Enumerable", null, true));
        Assert.Same(typeof(IGrouping<,>), NetTypes.GetTypeByName("System.Linq.IGrouping<>", [assembly], true));
        Assert.Contains("System.Linq", NetTypes.GetNamespaces([assembly]));
        Assert.Contains(typeof(Enumerable), NetTypes.GetTypes(assembly));
        Assert.Contains(NetTypes.GetExtensionMethods("IEnumerable`1"), m => m.Name == "Where");

        NetTypes.RemoveAssembly(assembly);
        Assert.Null(NetTypes.GetTypeByName("System.Linq.Enumerable", null, true));
        Assert.Empty(NetTypes.GetNamespaces([assembly]));
        Assert.Empty(NetTypes.GetTypes(assembly));
    }
}
