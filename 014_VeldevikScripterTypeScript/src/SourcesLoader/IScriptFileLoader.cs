namespace Veldevik.Scripter.TypeScript.SourcesLoader
{
    /// <summary>
    /// Reads the script files that the compiler is given.
    /// </summary>
    public interface IScriptFileLoader
    {
        string LoadScript(string fileName);
    }
}
