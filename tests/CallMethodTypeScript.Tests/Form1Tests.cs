using CallMethod.TypeScript;
using MitaVo;
using Veldevik.Editor.MitaVo;
using VeldevikScripterTypeScript.Tests;

namespace CallMethodTypeScript.Tests;

public class Form1Tests
{
    /// <summary>
    /// Puts the script and the comma-separated arguments in, clicks the form's one button, and
    /// returns the label's text.
    /// </summary>
    private static string Call(string script, string arguments)
    {
        using var form = new Form1();
        new Application().Run(form);
        form.Controls.OfType<SyntaxEdit>().Single().Text = script;
        form.Controls.OfType<TextBox>().Single().Text = arguments;
        form.Controls.OfType<Button>().Single().PerformClick();
        return form.Controls.OfType<Label>().Single().Text;
    }

    [V8Fact]
    public void ButtonCallsScriptFunctionWithArguments() =>
        Assert.Equal("Ann: 42", Call("function Method(name: string, a: number, b: number) { return name + ': ' + a * b; }", "Ann, 6, 7"));

    [V8Fact]
    public void CompileErrorIsShownWithItsLine() =>
        Assert.Equal(
            "Property 'length' does not exist on type 'number'. (line 2)",
            Call("function Method(a: number) {\n    return a.length;\n}", "1"));

    [V8Fact]
    public void ScriptErrorIsShown() =>
        Assert.Equal("Error: no argument", Call("function Method() {\n    throw new Error('no argument');\n}", ""));
}
