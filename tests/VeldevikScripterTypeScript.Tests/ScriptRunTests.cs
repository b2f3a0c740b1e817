using Veldevik.Common.TypeScript.HostObjects;
using Veldevik.Scripter;
using Veldevik.Scripter.TypeScript;

namespace VeldevikScripterTypeScript.Tests;

public class ScriptRunTests
{
    [V8Fact]
    public void CompileErrorIsReportedWithCodeAndZeroBasedPosition()
    {
        using var run = new ScriptRun { ScriptText = "var a = 1;\nvar s: string = 5;\n" };
        ScriptCompilationDiagnostic[] errors = null!;
        run.ScriptError += (s, e) => errors = e.Errors;

        Assert.False(run.Compile());

        var error = Assert.Single(errors);
        Assert.Equal(("2322", 1, 4, ScriptCompilationDiagnosticKind.Error), (error.Code, error.Line, error.Column, error.Kind));
        Assert.Equal(Path.Combine(run.OutputDirectory, "ScriptCode.ts"), error.FileName);
        Assert.False(run.Compiled);
    }

    [V8Fact]
    public void CallFunctionReturnsItsValue()
    {
        using var run = new ScriptRun { ScriptText = "function add(a: number, b: number) { return a + b; }" };
        var compiled = false;
        run.ScriptCompiled += (s, e) => compiled = true;

        Assert.Equal(5, Convert.ToInt32(run.CallFunction("add", 2, 3)));
        Assert.True(compiled);

        // A changed script is compiled again before it runs.
        run.ScriptText = "function add(a: number, b: number) { return a * b; }";
        Assert.Equal(6, Convert.ToInt32(run.CallFunction("add", 2, 3)));
    }

    [V8Fact]
    public void ScriptUsesConfiguredHostObject()
    {
        using var run = new ScriptRun
        {
            ScriptText = "/// <reference path=\"clr.d.ts\" />\nfunction greet(name: string) { return greeter.Greet(name); }",
        };
        run.HostItemsConfiguration.AddObject("greeter", new Greeter(), HostItemOptions.GenerateDescriptions);

        Assert.Equal("Hello, Ann", run.CallFunction("greet", "Ann"));
    }

    [V8Fact]
    public void ScriptSeesTypesOfSystemAssembliesAndOfEveryAssemblyItem()
    {
        static object Types(Action<HostItemsConfiguration> add, string values = "System.Math, System.Uri, System.Console")
        {
            using var run = new ScriptRun { ScriptText = $"declare var System: any;\nfunction types() {{ return [{values}].map(x => typeof x).join(); }}" };
            add(run.HostItemsConfiguration);
            return run.CallFunction("types");
        }

        Assert.True(new HostItemsConfiguration().AddSystemAssemblies().AssemblyWasAdded("core", typeof(object).Assembly));
        Assert.Equal("function,function,function", Types(x => x.AddSystemAssemblies()));
        Assert.Equal("undefined,function,function", Types(x => x.AddAssembly("a1", typeof(Uri).Assembly).AddAssembly("a2", typeof(Console).Assembly)));

        // Types of one assembly whose names differ only in generic arity all get in.
        const string generics = "System.Threading.Tasks.Task.CompletedTask, System.Func(System.Int32, System.Int32), System.Action(System.Int32)";
        Assert.Equal("object,function,function", Types(x => x.AddSystemAssemblies(), generics));
        Assert.Equal("object,function,function", Types(x => x.AddAssembly("corelib", typeof(object).Assembly), generics));
    }

    public class Greeter
    {
        public string Greet(string name) => "Hello, " + name;
    }
}
