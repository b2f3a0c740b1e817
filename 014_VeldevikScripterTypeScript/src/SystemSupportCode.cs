namespace Veldevik.Scripter.TypeScript
{
    /// <summary>
    /// Code that is compiled and run before the script, written to the output folder as <see cref="DocumentName"/>.
    /// </summary>
    public class SystemSupportCode
    {
        public SystemSupportCode(string documentName, string code)
        {
            DocumentName = documentName;
            Code = code;
        }

        public string DocumentName { get; }

        public string Code { get; }
    }
}
