using System.Reflection;
using Veldevik.Syntax.CodeCompletion;
using Xunit;

public class NetTypesTests
{
    [Fact]
    public void AddsLooksUpListsAndRemovesAnAssembly()
    {
        Assembly assembly = typeof(Enumerable).Assembly;
        // The System.Core facade forwards the LINQ types of the assembly.
        Assembly facade = Assembly.Load("System.Core");
        // The facade is added alongside the real assembly. A null assembly list in lookups
        // searches every added assembly.
        NetTypes.AddAssembly(assembly);
        NetTypes.AddAssembly(facade);
        Assert.Same(typeof(Enumerable), NetTypes.GetTypeByName("System.Linq.Enumerable", null, true));
        // An open generic type is named with empty angle brackets.
        Assert.Same(typeof(IGrouping<,>), NetTypes.GetTypeByName("System.Linq.IGrouping<>", [assembly], true));
        Assert.Contains("System.Linq", NetTypes.GetNamespaces([assembly]));
        Assert.Contains(typeof(Enumerable), NetTypes.GetTypes(assembly));
        // Extension methods are looked up by the extended type's name with its arity.
        Assert.Single(NetTypes.GetExtensionMethods("IEnumerable`1"), m => m.Name == "ToList");

        NetTypes.RemoveAssembly(assembly);
        NetTypes.RemoveAssembly(facade);
        // Once both are removed, no lookup finds anything from them.
        Assert.Null(NetTypes.GetTypeByName("System.Linq.Enumerable", null, true));
        Assert.Empty(NetTypes.GetNamespaces([assembly]));
        Assert.Empty(NetTypes.GetTypes(assembly));
        Assert.Empty(NetTypes.GetExtensionMethods("IEnumerable`1"));
    }
}
