using System.Drawing;
using System.Globalization;
using Veldevik.Common.Python;
using Xunit;

public class PythonResourceManagerTests
{
    /// <summary>
    /// A plain object: ApplyResources sets the properties named by entries
    /// "button1.&lt;property&gt;".
    /// </summary>
    public class Button
    {
        public string? Text { get; set; }

        public Size Size { get; set; }

        public byte[]? Tag { get; set; }
    }

    /// <summary>
    /// Values are written as they are, so they must hold no XML markup characters.
    /// </summary>
    private static string WriteResX(string path, params (string Name, string? Type, string Value)[] entries)
    {
        var data = string.Concat(entries.Select(e =>
            $"<data name=\"{e.Name}\"{(e.Type == null ? "" : $" type=\"{e.Type}\"")}><value>{e.Value}</value></data>"));
        File.WriteAllText(path, $"<?xml version=\"1.0\" encoding=\"utf-8\"?><root>{data}</root>");
        return path;
    }

    [Fact]
    public void AppliesTheResXBesideTheScriptPerCulture()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var script = Path.Combine(folder, "Form1.py");
        File.WriteAllText(script, "");
        WriteResX(Path.Combine(folder, "Form1.resx"),
            ("button1.Text", null, "Hello"),
            ("button1.Size", "System.Drawing.Size, System.Drawing", "75, 23"));
        WriteResX(Path.Combine(folder, "Form1.de.resx"), ("button1.Text", null, "Hallo"));

        // Form1.resx is found beside the script Form1.py, though the name given is Form1_Designer.
        var manager = new PythonResourceManager("Form1_Designer", new ScriptContext(new[] { script }));

        Assert.Equal("Hello", manager.GetObject("button1.Text"));
        var button = new Button();
        manager.ApplyResources(button, "button1", CultureInfo.InvariantCulture);
        Assert.Equal(("Hello", new Size(75, 23)), (button.Text, button.Size));

        var german = new Button();
        manager.ApplyResources(german, "button1", new CultureInfo("de-DE"));
        // de-DE takes the text from Form1.de.resx and the size, which that file lacks, from
        // Form1.resx.
        Assert.Equal(("Hallo", new Size(75, 23)), (german.Text, german.Size));
    }

    [Fact]
    public void AppliesABase64ByteArrayBesideTheOtherEntries()
    {
        var folder = Directory.CreateTempSubdirectory().FullName;
        var script = Path.Combine(folder, "Form1.py");
        File.WriteAllText(script, "");
        // The whitespace around the Base64 value must be dropped: AQID is the bytes 1, 2, 3.
        File.WriteAllText(Path.ChangeExtension(script, ".resx"), """
            <root>
              <data name="button1.Text"><value>Hello</value></data>
              <data name="button1.Tag" type="System.Byte[], mscorlib" mimetype="application/x-microsoft.net.object.bytearray.base64">
                <value>
                  AQID
                </value>
              </data>
            </root>
            """);

        var manager = new PythonResourceManager("Form1", new ScriptContext(new[] { script }));

        var button = new Button();
        manager.ApplyResources(button, "button1", CultureInfo.InvariantCulture);
        Assert.Equal("Hello", button.Text);
        Assert.Equal(new byte[] { 1, 2, 3 }, button.Tag);
    }

    [Fact]
    public void NoResXBesideTheScriptGivesNoObjects()
    {
        // With no resx at this path, lookups give null.
        var manager = new PythonResourceManager("Form2", new ScriptContext(new[] { "/nowhere/Form2.py" }));

        Assert.Null(manager.GetObject("button1.Text"));
    }
}
