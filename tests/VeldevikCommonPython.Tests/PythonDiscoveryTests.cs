using Veldevik.Common.Python;
using Xunit;

public class PythonDiscoveryTests
{
    [Fact]
    public void FindsThisMachinesInterpreterLibrariesAndConfig()
    {
        var pythonPath = CodeEnvironment.PythonPath;
        // Needs a Python installed on the machine running the tests.
        Assert.True(File.Exists(Path.Combine(pythonPath!, CodeEnvironment.PythonNameAndExt)));

        Assert.True(File.Exists(Path.Combine(CodeEnvironment.PythonLibPath!, "os.py")));
        Assert.True(Directory.Exists(CodeEnvironment.PythonSitePackagesPath));
        Assert.Equal(CodeEnvironment.PythonSitePackagesPath,
            PythonPathScheme.GetSchemePathValue(PythonPathValueKind.PureLib, PythonPathSchemeKind.Prefix));

        var dll = PythonPathScheme.FindPythonDll();
        // The libpython prefix is the Unix shared library's name, not the Windows one.
        Assert.StartsWith("libpython", Path.GetFileName(dll));
        Assert.True(File.Exists(dll));

        Assert.Matches(@"^3\.\d+$", CodeEnvironment.GetPythonConfigVar("VERSION"));
    }

    [Fact]
    public void RunsAScriptThatHoldsQuotesAndBackslashes()
    {
        Assert.Equal("a b", CodeEnvironment.RunPythonScriptViaApp("""print("a b")"""));
        // Python reads "\\\"" as \" and '\\' as \, so print gives \" \. The trailing # \" has to
        // reach Python unchanged.
        Assert.Equal("""\" \""", CodeEnvironment.RunPythonScriptViaApp("""print("\\\"", '\\') # \"""));
    }

    [Theory]
    [InlineData("NO_SUCH_CONFIG_VAR")]
    [InlineData("VERSION') or print('x")]
    public void UnknownOrUnsafeConfigVarGivesNull(string name)
    {
        // A name that closes a quote and adds a call must give null too, and nothing runs.
        Assert.Null(CodeEnvironment.GetPythonConfigVar(name));
    }
}
