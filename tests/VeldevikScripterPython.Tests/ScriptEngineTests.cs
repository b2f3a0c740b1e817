using System.Diagnostics;
using System.Reflection;
using Python.Runtime;
using Veldevik.Common.Python;
using Veldevik.Scripter;
using Veldevik.Scripter.Python;
using Xunit;

// pythonnet starts CPython once per process: every test is in this one class, so they run one after another.
public class ScriptEngineTests
{
    /// <summary>
    /// Each script gets its own temporary directory, so tests never overwrite one another's file.
    /// </summary>
    private static string WriteScript(string text)
    {
        var path = Path.Combine(Directory.CreateTempSubdirectory().FullName, "script.py");
        File.WriteAllText(path, text);
        return path;
    }

    // The test assembly's entry point: "nosite" sets the flag before the runtime starts, which
    // only a process of its own can do, and prints whether the site module was imported.
    private static void Main(string[] args)
    {
        if (args is ["nosite"])
        {
            ScriptEngine.SetNoSiteFlag();
            var engine = new ScriptRun().Engine;
            Console.Write(engine.Execute("'site' in __import__('sys').modules", engine.CreateScope(), RunFlagType.Eval));
        }
    }

    [Fact]
    public void NoSiteFlagSetBeforeTheRuntimeStartsLeavesTheSiteModuleOut()
    {
        // The test assembly is started again as its own process with "nosite", so the flag is set
        // before that process's runtime starts. Console.Write adds no newline, so the output must
        // be exactly "False".
        using var child = Process.Start(new ProcessStartInfo("dotnet", [typeof(ScriptEngineTests).Assembly.Location, "nosite"]) { RedirectStandardOutput = true })!;

        Assert.Equal("False", child.StandardOutput.ReadToEnd());
    }

    [Fact]
    public void UnknownKeywordSetsAPythonTypeErrorAndDropsTheMethod()
    {
        ScriptEngine.InitializeRuntime();
        using (Py.GIL())
        {
            // The handler takes the chosen method by ref and sets it to null when a keyword
            // matches no parameter.
            MethodBase found = typeof(Math).GetMethod("Abs", [typeof(int)])!;
            var arguments = new Dictionary<string, PyObject> { ["value"] = 1.ToPython(), ["bogus"] = 2.ToPython() };

            ScriptEngine.CoerceBindHandler(arguments, [found], ref found);

            Assert.Null(found);
            // FetchCurrentRaw is not public, so reflection is used to read the Python error the
            // handler left pending.
            var error = (PythonException)typeof(PythonException).GetMethod("FetchCurrentRaw", BindingFlags.Static | BindingFlags.NonPublic)!.Invoke(null, null)!;
            Assert.Equal(("TypeError", "Invalid parameter name: bogus"), (error.Type.Name, error.Message));
        }
    }

    [Fact]
    public void StartsThisMachinesPython()
    {
        ScriptEngine.InitializeRuntime();

        Assert.True(ScriptEngine.IsRuntimeInitialized());
        var version = ScriptEngine.PythonVersion;
        // The sysconfig VERSION value is major.minor, and it must match the runtime that was
        // actually started.
        Assert.Equal(CodeEnvironment.GetPythonConfigVar("VERSION"), $"{version.Major}.{version.Minor}");
    }

    [Fact]
    public void CodeRunsInSeparateScopes()
    {
        var engine = new ScriptRun().Engine;
        var first = engine.CreateScope();
        var second = engine.CreateScope();

        engine.ExecuteCode("x = 41", null, first);

        Assert.Equal("42", engine.Execute("x + 1", first, RunFlagType.Eval).ToString());
        Assert.Throws<PythonException>(() => engine.Execute("x", second, RunFlagType.Eval));
    }

    [Fact]
    public void RunsAFileInAScope()
    {
        var engine = new ScriptRun().Engine;
        var scope = engine.CreateScope();

        engine.ExecuteFile(WriteScript("y = 6 * 7"), scope);

        Assert.Equal("42", engine.Execute("y", scope, RunFlagType.Eval).ToString());
    }

    [Fact]
    public void ScriptRunShowsOutputAndResultInAFreshScopeEachRun()
    {
        // The script counts its runs through its globals. Getting "run 1" both times proves each
        // run starts in a fresh scope, and a single ScriptCompiled proves the unchanged file is
        // compiled only once.
        var run = new ScriptRun { FileName = WriteScript("n = globals().get('n', 0) + 1\nprint('run', n)\nresult = n * 10") };
        var compiled = 0;
        run.ScriptCompiled += (_, _) => compiled++;

        for (int i = 0; i < 2; i++)
        {
            Assert.True(run.Run());
            Assert.Equal(("run 1\n", "10"), (run.Output, run.Result));
        }
        Assert.Equal(1, compiled);
    }

    [Fact]
    public void SyntaxErrorComesBackAsDiagnosticWithItsLine()
    {
        var run = new ScriptRun { Text = "a = 1\nb = (2 +\nc = 3\n" };
        ScriptCompilationDiagnostic[] errors = null;
        run.ScriptError += (_, e) => errors = e.Errors;

        Assert.False(run.Compile());

        Assert.False(run.Compiled);
        var error = Assert.Single(errors);
        // Lines are zero-based, so 1 is the second line, where the parenthesis is left open.
        Assert.Equal((ScriptCompilationDiagnosticKind.Error, 1), (error.Kind, error.Line));
        Assert.StartsWith("SyntaxError: ", error.Message);
    }

    [Theory]
    [InlineData("print('before')\ndef f():\n    return 1 / 0\nf()\n", 2, "ZeroDivisionError: division by zero")]
    [InlineData("print('before')\nimport json\njson.loads('[')\n", 2, "JSONDecodeError: Expecting value: line 1 column 2 (char 1)")]
    public void RuntimeErrorComesBackAsErrorAtTheScriptsLine(string text, int line, string message)
    {
        var run = new ScriptRun { Text = text };
        ScriptCompilationDiagnostic[] errors = null;
        run.ScriptError += (_, e) => errors = e.Errors;

        Assert.False(run.Run());

        // The reported line is the script's own line, 2, even when the exception is raised inside
        // the json module.
        Assert.Equal((line, message), (errors[0].Line, errors[0].Message));
        // Output printed before the failure is kept.
        Assert.Equal("before\n", run.Output);
        // After a failed run, new text compiles and runs normally.
        run.Text = "print('after')";
        Assert.True(run.Run());
        Assert.Equal("after\n", run.Output);
    }

    [Fact]
    public void RunsAFileInASeparateProcess()
    {
        var path = WriteScript("import sys\nsys.exit(int(sys.argv[1]) + 1)");

        // The argument reaches the script as argv[1], and the exit code comes back: 7 + 1 = 8.
        Assert.Equal(8, new ScriptRun().Engine.RunFileInProcess(path, new object[] { 7 }, true));
    }

    [Fact]
    public void ListsInstalledPackages()
    {
        var pip = ScriptEngine.GetInstalledPackages().FirstOrDefault(p => p.Name == "pip");

        Assert.Matches(@"^\d+\.", pip.VersionAsString);
    }

    [Fact]
    public void VirtualEnvironmentReplacesTheSitePackages()
    {
        var venv = Directory.CreateTempSubdirectory().FullName;
        var version = ScriptEngine.PythonVersion;
        // A virtual environment lays packages out as lib/pythonX.Y/site-packages. The dist-info
        // folder's METADATA supplies the name and version that package listing reports.
        var info = Path.Combine(venv, "lib", $"python{version.Major}.{version.Minor}", "site-packages", "demo-1.2.dist-info");
        Directory.CreateDirectory(info);
        File.WriteAllText(Path.Combine(info, "METADATA"), "Name: demo\nVersion: 1.2\n");
        var engine = new ScriptRun().Engine;
        var scope = engine.CreateScope();
        // The runtime is shared by the whole process, so sys.path and sys.prefix are saved here
        // and restored in finally, leaving later tests the original environment.
        engine.ExecuteCode("import sys\nsaved = sys.path[:], sys.prefix", null, scope);
        try
        {
            ScriptEngine.SetVirtualEnvironment(venv);

            Assert.Equal(venv, engine.Execute("sys.prefix", scope, RunFlagType.Eval));
            Assert.Contains("demo 1.2", ScriptEngine.GetInstalledPackages().Select(p => p.Name + " " + p.VersionAsString));
        }
        finally
        {
            engine.ExecuteCode("sys.path[:], sys.prefix = saved", null, scope);
        }
    }
}
