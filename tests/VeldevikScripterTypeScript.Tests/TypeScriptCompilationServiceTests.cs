using Veldevik.Common.TypeScript;
using Veldevik.Scripter.TypeScript;
using static Veldevik.Scripter.TypeScript.TypeScriptCompilationService.Result;

namespace VeldevikScripterTypeScript.Tests;

public class TypeScriptCompilationServiceTests
{
    [V8Fact]
    public void CompilesFileToJsAndMapThenIsUpToDateUntilSupportCodeChanges()
    {
        var dir = Directory.CreateTempSubdirectory().FullName;
        var file = Path.Combine(dir, "main.ts");
        File.WriteAllText(file, "function twice(x: number) { return 2 * x; }\n");
        var source = new ScriptSource { ScriptFile = file, Files = { file } };
        using var run = new ScriptRun();
        using var project = new TypeScriptMiniProject();
        using var service = new TypeScriptCompilationService(project, run);
        var output = Path.Combine(dir, "out");
        // Compiles the same source with the given support code and returns only the result value.
        ResultValue Compile(string support) => service.Compile(
            source, project.HostItemsConfiguration, new SystemSupportCode("support.ts", support), output, false).Value;

        Assert.Equal(ResultValue.Success, Compile("var version = 1;"));
        Assert.Contains("function twice(x)", File.ReadAllText(Path.Combine(output, "main.js")));
        // The source map is written next to the JavaScript file.
        Assert.Contains("\"mappings\"", File.ReadAllText(Path.Combine(output, "main.js.map")));
        // Unchanged source and support code give UpToDate without rebuilding, while a change to
        // the support code alone forces a new Success.
        Assert.Equal(ResultValue.UpToDate, Compile("var version = 1;"));
        Assert.Equal(ResultValue.Success, Compile("var version = 2;"));
    }
}
